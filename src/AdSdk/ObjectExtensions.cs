/*
 * Extension methods that let any object, or an EventTarget message, reach the EventBus singleton.
 * Every Dispatch method, whatever its name, passes the receiver to RemoveTarget, and SubscribeOnce
 * calls Unsubscribe. The subscribe and publish methods call EventSystemHelper.EnsureStarted first,
 * so the per-frame host exists before anything reaches the bus; the removal paths skip that step.
 */
using System;

namespace AdSdk {
	public static class ObjectExtensions {
		/// <summary>
		/// Passes the receiver itself, the same object the subscribe methods below hand to the bus
		/// as their last argument.
		/// </summary>
		public static void DispatchRemoval(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchToRuntime(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchBroadcast(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchPayload(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchImmediate(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchUpdate(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchSignal(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchDeferred(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchTracked(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchQueued(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchCommand(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchEnvelope(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchLogged(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchRequest(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchMessage(this object target) => EventBus.Instance.RemoveTarget(target);

		public static void DispatchResponse(this object target) => EventBus.Instance.RemoveTarget(target);

		/// <summary>
		/// The receiver is not the event: it goes to Subscribe last, after handler and priority. T
		/// limits handlers to EventTarget types, and priority is 0 when omitted.
		/// </summary>
		public static void SubscribeHandler<T>(this object target, Action<T> handler, int priority = 0) where T : EventTarget {
			EventSystemHelper.EnsureStarted();
			EventBus.Instance.Subscribe(handler, priority, target);
		}

		/// <summary>
		/// Same shape as SubscribeHandler, but routed to SubscribeSticky instead of Subscribe.
		/// </summary>
		public static void SubscribeWithPriority<T>(this object target, Action<T> handler, int priority = 0) where T : EventTarget {
			EventSystemHelper.EnsureStarted();
			EventBus.Instance.SubscribeSticky(handler, priority, target);
		}

		/// <summary>
		/// Here the receiver is the message itself, and it goes to PublishDeferred rather than to
		/// Publish, which RegisterTarget below uses.
		/// </summary>
		public static void AttachTarget<T>(this T message) where T : EventTarget {
			EventSystemHelper.EnsureStarted();
			EventBus.Instance.PublishDeferred(message);
		}

		public static void RegisterTarget<T>(this T message) where T : EventTarget {
			EventSystemHelper.EnsureStarted();
			EventBus.Instance.Publish(message);
		}

		/// <summary>
		/// Unlike the subscribe methods above, this does not call EnsureStarted; it hands the same
		/// handler and target pair to Unsubscribe.
		/// </summary>
		public static void SubscribeOnce<T>(this object target, Action<T> handler) where T : EventTarget => EventBus.Instance.Unsubscribe(handler, target);
	}
}
