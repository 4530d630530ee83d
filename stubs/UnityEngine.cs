// Stand-in for the Unity engine (UnityEngine), the host program that loads this SDK. It holds only the
// members the SDK calls, and a small player loop (EngineLoop) that the example and the tests drive: a
// frame calls Awake on AddComponent, Start before the first Update, Update on live behaviours, advances
// coroutines (null = next frame, WaitForSeconds = after that much time, AsyncOperation = when done) and
// UnityTimer timers. PlayerPrefs persist to a file under Application.persistentDataPath.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace UnityEngine
{
    /// <summary>The engine's player loop, driven by the host (the example or a test).</summary>
    public static class EngineLoop
    {
        internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> Coroutines = new List<Coroutine>();
        /// <summary>Called once a frame after the behaviours (UnityTimer hooks in here).</summary>
        public static event Action FrameTicked;
        private static readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
        private static double skipped;
        private static double lastFrame;
        private static bool started;
        private static readonly object gate = new object();
        private static readonly Queue<Action> mainThread = new Queue<Action>();

        internal static double Now => clock.Elapsed.TotalSeconds + skipped;

        /// <summary>Creates the world: calls the [RuntimeInitializeOnLoadMethod] methods of the loaded assemblies once.</summary>
        public static void Start(params Assembly[] assemblies)
        {
            if (started) return;
            started = true;
            lastFrame = Now;
            var found = new List<(RuntimeInitializeLoadType, MethodInfo)>();
            foreach (var asm in assemblies.Length > 0 ? assemblies : AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                    foreach (var m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var a = m.GetCustomAttribute<RuntimeInitializeOnLoadMethodAttribute>();
                        if (a != null && m.GetParameters().Length == 0) found.Add((a.loadType, m));
                    }
            }
            foreach (var (_, m) in found.OrderBy(f => f.Item1 == RuntimeInitializeLoadType.AfterSceneLoad ? 1 : 0))
                m.Invoke(null, null);
        }

        /// <summary>Moves the engine's clocks forward without waiting, as if that much time had passed.</summary>
        public static void Skip(double seconds) => skipped += seconds;

        /// <summary>Runs an action on the main thread at the next frame (for work finished on other threads).</summary>
        public static void Post(Action action) { lock (gate) mainThread.Enqueue(action); }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            double now = Now;
            Time.deltaTime = (float)Math.Max(0, now - lastFrame);
            lastFrame = now;
            Time.frameCount++;
            while (true)
            {
                Action a;
                lock (gate) { if (mainThread.Count == 0) break; a = mainThread.Dequeue(); }
                a();
            }
            foreach (var b in Behaviours.ToArray())
            {
                if (b.destroyed) continue;
                if (!b.started) { b.started = true; b.Call("Start"); }
                if (!b.destroyed) b.Call("Update");
            }
            foreach (var c in Coroutines.ToArray())
                if (!c.done) c.Step();
            Coroutines.RemoveAll(c => c.done);
            FrameTicked?.Invoke();
        }

        /// <summary>Runs frames until the condition holds or the real-time limit passes; true when it held.</summary>
        public static bool RunUntil(Func<bool> condition, double timeoutSeconds = 10)
        {
            var limit = System.Diagnostics.Stopwatch.StartNew();
            while (!condition())
            {
                if (limit.Elapsed.TotalSeconds > timeoutSeconds) return false;
                Frame();
                System.Threading.Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Runs frames for that much engine time.</summary>
        public static void RunFor(double seconds)
        {
            double end = Now + seconds;
            RunUntil(() => Now >= end, seconds + 10);
        }

        /// <summary>Sends OnApplicationPause to every live behaviour, as the engine does when the app goes to the background.</summary>
        public static void Pause(bool paused)
        {
            foreach (var b in Behaviours.ToArray()) b.Call("OnApplicationPause", paused);
        }

        /// <summary>Sends OnApplicationQuit to every live behaviour, as the engine does before the app exits.</summary>
        public static void Quit()
        {
            foreach (var b in Behaviours.ToArray()) b.Call("OnApplicationQuit");
        }

        /// <summary>Destroys every object of the world (between tests).</summary>
        public static void Reset()
        {
            foreach (var b in Behaviours.ToArray()) Object.Destroy(b);
            Behaviours.Clear();
            Coroutines.Clear();
            GameObject.All.Clear();
            lock (gate) mainThread.Clear();
        }
    }

    public enum HideFlags { None = 0, HideAndDontSave = 61 }

    public class Object
    {
        public string name { get; set; }
        public HideFlags hideFlags { get; set; }
        internal bool destroyed;

        public static void DontDestroyOnLoad(Object target) { }

        public static void Destroy(Object obj)
        {
            if (obj == null || obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var c in go.components.ToArray()) Destroy(c);
                go.destroyed = true;
                GameObject.All.Remove(go);
                return;
            }
            obj.destroyed = true;
            if (obj is MonoBehaviour b)
            {
                EngineLoop.Behaviours.Remove(b);
                foreach (var c in EngineLoop.Coroutines.Where(c => c.owner == b)) c.done = true;
                b.Call("OnDestroy");
            }
            if (obj is Component comp) comp.gameObject?.components.Remove(comp);
        }

        public static Object FindObjectOfType(Type type)
        {
            foreach (var go in GameObject.All)
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : o == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) { this.name = name; All.Add(this); }

        public GameObject gameObject => this;

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                EngineLoop.Behaviours.Add(b);
                b.Call("Awake");
            }
            return c;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public virtual bool isDone { get; protected set; }
        public event Action<AsyncOperation> completed;
        protected void Complete() { isDone = true; completed?.Invoke(this); }
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        private readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        private object waitingOn;
        private double waitUntil;
        internal bool done;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
            stack.Push(routine);
        }

        internal void Step()
        {
            if (waitingOn is WaitForSeconds && EngineLoop.Now < waitUntil) return;
            if (waitingOn is AsyncOperation op && !op.isDone) return;
            if (waitingOn is Coroutine c && !c.done) return;
            waitingOn = null;
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested) { stack.Push(nested); continue; }
                waitingOn = y;
                if (y is WaitForSeconds w) waitUntil = EngineLoop.Now + w.seconds;
                return;
            }
            done = true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal void Call(string method, params object[] args)
        {
            for (var t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (m != null && m.GetParameters().Length == args.Length) { m.Invoke(this, args); return; }
            }
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var c = new Coroutine(this, routine);
            EngineLoop.Coroutines.Add(c);
            c.Step();
            return c;
        }

        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var c in EngineLoop.Coroutines.Where(c => c.routine == routine)) c.done = true;
        }

        public void StopAllCoroutines()
        {
            foreach (var c in EngineLoop.Coroutines.Where(c => c.owner == this)) c.done = true;
        }
    }

    public class RectTransform : Component { }

    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public enum SystemLanguage
    {
        Afrikaans = 0, Arabic = 1, Basque = 2, Belarusian = 3, Bulgarian = 4, Catalan = 5, Chinese = 6, Czech = 7,
        Danish = 8, Dutch = 9, English = 10, Estonian = 11, Faroese = 12, Finnish = 13, French = 14, German = 15,
        Greek = 16, Hebrew = 17, Hungarian = 18, Icelandic = 19, Indonesian = 20, Italian = 21, Japanese = 22,
        Korean = 23, Latvian = 24, Lithuanian = 25, Norwegian = 26, Polish = 27, Portuguese = 28, Romanian = 29,
        Russian = 30, SerboCroatian = 31, Slovak = 32, Slovenian = 33, Spanish = 34, Swedish = 35, Thai = 36,
        Turkish = 37, Ukrainian = 38, Vietnamese = 39, ChineseSimplified = 40, ChineseTraditional = 41,
        Unknown = 42, Hindi = 43,
    }

    public enum DeviceType { Unknown = 0, Handheld = 1, Console = 2, Desktop = 3 }

    public static class Application
    {
        /// <summary>The platform the SDK believes it runs on; from ADSDK_PLATFORM (Android, IPhonePlayer, ...), Android by default.</summary>
        public static RuntimePlatform platform { get; set; } =
            Enum.TryParse(Environment.GetEnvironmentVariable("ADSDK_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.Android;
        public static bool isEditor { get; set; }
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = Environment.GetEnvironmentVariable("ADSDK_BUNDLE_ID") ?? "com.example.game";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        /// <summary>The last URL the SDK asked the device to open.</summary>
        public static string LastOpenedUrl { get; private set; }

        private static string dataPath;
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                {
                    dataPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(dataPath)) dataPath = Path.Combine(Path.GetTempPath(), "AdSdkPlayer");
                    Directory.CreateDirectory(dataPath);
                }
                return dataPath;
            }
            set { dataPath = value; Directory.CreateDirectory(value); PlayerPrefs.Reload(); }
        }

        public static void OpenURL(string url) { LastOpenedUrl = url; Console.WriteLine("[OpenURL] " + url); }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values;
        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        internal static void Reload() { values = null; }

        private static Dictionary<string, object> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, object>()
                        : new Dictionary<string, object>();
                }
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key, int defaultValue = 0) =>
            Values.TryGetValue(key, out var v) && v is long l ? (int)l : Values.TryGetValue(key, out v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) { Values[key] = (long)value; Save(); }
        public static string GetString(string key, string defaultValue = "") =>
            Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static void SetString(string key, string value) { Values[key] = value; Save(); }
        public static void DeleteKey(string key) { Values.Remove(key); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() => File.WriteAllText(FilePath, JsonConvert.SerializeObject(Values));
    }

    public static class Time
    {
        public static float realtimeSinceStartup => (float)EngineLoop.Now;
        public static float time => (float)EngineLoop.Now;
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1080;
        public static int height { get; set; } = 1920;
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get
            {
                var path = Path.Combine(Application.persistentDataPath, "device-id");
                if (!File.Exists(path)) File.WriteAllText(path, Guid.NewGuid().ToString("N"));
                return File.ReadAllText(path);
            }
        }
        public static string deviceModel => "AdSdkHost";
        public static string deviceName => Environment.MachineName;
        public static DeviceType deviceType => DeviceType.Handheld;
        public static string operatingSystem => System.Runtime.InteropServices.RuntimeInformation.OSDescription;
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static int processorCount => Environment.ProcessorCount;
        public static int processorFrequency => 0;
        public static string processorType => System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString();
        public static int graphicsDeviceID => 0;
        public static string graphicsDeviceName => "None";
        public static string graphicsDeviceType => "Null";
        public static string graphicsDeviceVendor => "None";
        public static int graphicsDeviceVendorID => 0;
        public static string graphicsDeviceVersion => "None";
        public static int graphicsMemorySize => 0;
        public static bool graphicsMultiThreaded => false;
        public static int graphicsShaderLevel => 0;
        public static int maxTextureSize => 0;
        public static string npotSupport => "None";
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
    }

    internal class UnityLogger : ILogger
    {
        public bool logEnabled { get; set; } = true;
    }

    public static class Debug
    {
        public static ILogger unityLogger { get; } = new UnityLogger();

        private static void Write(string level, object message)
        {
            if (unityLogger.logEnabled) Console.WriteLine(level + message);
        }

        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("[Warning] ", message);
        public static void LogError(object message) => Write("[Error] ", message);
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => LogError(string.Format(format, args));
    }

    public static class Mathf
    {
        public static int Min(int a, int b) => Math.Min(a, b);
    }

    public static class JsonUtility
    {
        public static string ToJson(object obj) => JsonConvert.SerializeObject(obj);
        public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json);
    }

    /// <summary>The Java side of an Android device. Only android.util.Log answers here (it writes to the console).</summary>
    public class AndroidJavaObject : IDisposable
    {
        protected readonly string className;
        public AndroidJavaObject(string className, params object[] args) { this.className = className; }

        public T CallStatic<T>(string method, params object[] args)
        {
            if (className == "android.util.Log") Console.WriteLine(method.ToUpperInvariant() + "/" + string.Join(": ", args));
            return default;
        }

        public void CallStatic(string method, params object[] args) => CallStatic<object>(method, args);
        public T GetStatic<T>(string field) => default;
        public T Call<T>(string method, params object[] args) => default;
        public void Call(string method, params object[] args) { }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public enum RuntimeInitializeLoadType { AfterSceneLoad = 0, BeforeSceneLoad = 1, AfterAssembliesLoaded = 2, BeforeSplashScreen = 3, SubsystemRegistration = 4 }

    [AttributeUsage(AttributeTargets.Method)]
    public class RuntimeInitializeOnLoadMethodAttribute : Attribute
    {
        public RuntimeInitializeLoadType loadType { get; }
        public RuntimeInitializeOnLoadMethodAttribute() : this(RuntimeInitializeLoadType.AfterSceneLoad) { }
        public RuntimeInitializeOnLoadMethodAttribute(RuntimeInitializeLoadType loadType) { this.loadType = loadType; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultExecutionOrder : Attribute { public DefaultExecutionOrder(int order) { } }
}

namespace UnityEngine.iOS
{
    public enum DeviceGeneration { Unknown = 0, iPhone11 = 40, iPhoneUnknown = 10001 }

    /// <summary>The iOS device's facts, from settings.</summary>
    public static class Device
    {
        public static DeviceGeneration generation { get; set; } = DeviceGeneration.iPhone11;
        public static string systemVersion { get; set; } = Environment.GetEnvironmentVariable("ADSDK_IOS_VERSION") ?? "17.0";
        public static string advertisingIdentifier { get; set; } = "00000000-0000-0000-0000-000000000000";
    }
}

// Imported by the SDK, nothing in them called.
namespace UnityEngine.SceneManagement { internal static class SceneManager { } }
namespace UnityEngine.SocialPlatforms { internal static class Range { } }

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
}
