/*
 * Keeps one persistent GameObject whose component calls EventBus.Instance.DrainQueue every frame.
 * The five Ensure methods share one body, which creates the host only when the static reference is
 * empty. OnDestroy clears that reference.
 */
using UnityEngine;

namespace AdSdk {
	public class EventSystemHelper : MonoBehaviour {
		private static EventSystemHelper instance;

		public static void EnsureInstance() {
			if (instance != null) return;

			var obj = new GameObject(Localization.Strings2.cwv());
			instance = obj.AddComponent<EventSystemHelper>();
			// Without this, loading a new scene would destroy the host and its Update would stop
			// draining the bus.
			DontDestroyOnLoad(obj);
		}

		public static void EnsurePresent() {
			if (instance != null) return;

			var obj = new GameObject(Localization.Strings2.cwv());
			instance = obj.AddComponent<EventSystemHelper>();
			DontDestroyOnLoad(obj);
		}

		public static void EnsureActive() {
			if (instance != null) return;

			var obj = new GameObject(Localization.Strings2.cwv());
			instance = obj.AddComponent<EventSystemHelper>();
			DontDestroyOnLoad(obj);
		}

		public static void EnsureStarted() {
			if (instance != null) return;

			var obj = new GameObject(Localization.Strings2.cwv());
			instance = obj.AddComponent<EventSystemHelper>();
			DontDestroyOnLoad(obj);
		}
		public static void EnsureAlive() {
			if (instance != null) return;

			var obj = new GameObject(Localization.Strings2.cwv());
			instance = obj.AddComponent<EventSystemHelper>();
			DontDestroyOnLoad(obj);
		}
		private void Update() {
			EventBus.Instance.DrainQueue();
		}

		private void OnDestroy() {
			// Only the registered host clears the field, so destroying another copy of the
			// component leaves the live reference intact and no second host is built.
			if (instance == this) {
				instance = null;
			}
		}
	}
}
