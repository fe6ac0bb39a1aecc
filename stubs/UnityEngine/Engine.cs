// Stands in for the Unity engine: Time, Debug, Application, Resources, coroutine yields, attributes, Screen, Input.
// Application.Quit only records that the game asked to quit (Host.QuitRequested).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        internal const float FrameLength = 1f / 30f;
        static float s_time;
        /// <summary>
        /// deltaTime is a fixed 1/30 second every frame, unlike Unity, which reports the measured
        /// length of the last frame; Advance moves time forward by this same step.
        /// </summary>
        public static float deltaTime { get { return FrameLength; } }
        public static float time { get { return s_time; } }
        // game time too, so runs are repeatable whatever the host's pace
        public static float realtimeSinceStartup { get { return s_time; } }
        public static int frameCount { get; private set; }
        internal static void Advance() { s_time += FrameLength; frameCount++; }
    }

    public enum LogType { Error, Warning, Log, Exception }

    public static class Debug
    {
        static void Write(string text, string stackTrace, LogType type)
        {
            Console.WriteLine(type == LogType.Log ? text : type == LogType.Exception ? text + "\n" + stackTrace : type + ": " + text);
            Application.LogCallback cb = Application.logCallback;
            if (cb != null) cb(text, stackTrace, type);
        }
        public static void Log(object message) { Write(message + "", "", LogType.Log); }
        public static void LogWarning(object message) { Write(message + "", "", LogType.Warning); }
        public static void LogError(object message) { Write(message + "", "", LogType.Error); }
        public static void LogException(Exception e) { Write(e.GetType().Name + ": " + e.Message, e.StackTrace, LogType.Exception); }
    }

    public enum SystemLanguage { Chinese, English, Indonesian, Vietnamese }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        internal static string persistent = ".", resources = Path.Combine(AppContext.BaseDirectory, "Resources");
        internal static LogCallback logCallback;
        public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }
        /// <summary>
        /// This is always "." (the working folder) unless the host sets persistent, unlike Unity,
        /// which gives a per-platform folder for user data.
        /// </summary>
        public static string persistentDataPath { get { return persistent; } }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string unityVersion { get { return "4.6.9f1"; } }
        public static bool isPlaying { get { return true; } }
        /// <summary>
        /// This is always English in this stub, unlike Unity, which reports the device's language.
        /// </summary>
        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
        public static int targetFrameRate { get; set; }
        internal static bool quit;
        public static void Quit() { quit = true; }
        public static void LoadLevel(string name) { Scene.LoadLevel(name, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return Scene.LoadLevel(name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return Scene.LoadLevel(name, true); }
        /// <summary>
        /// This writes nothing in this stub, unlike Unity, which saves a PNG of the screen to the
        /// given file.
        /// </summary>
        public static void CaptureScreenshot(string file) { }
    }

    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal Scene.Routine routine; }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; } = "";
        public override string ToString() { return text; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        internal static readonly Dictionary<string, Type> folders = new Dictionary<string, Type>();

        public static Object Load(string path)
        {
            Type t;
            Object o = Load(path, folders.TryGetValue(Path.GetDirectoryName(path), out t) ? t : typeof(Object));
            // a folder of prefabs that carry a component: the prefab itself
            return o is Component ? ((Component)o).gameObject : o;
        }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        // A .txt or .json file under the Resources folder is a TextAsset; anything else is a
        // blank placeholder of the asked type (a GameObject when the type is Object).
        public static Object Load(string path, Type type)
        {
            string key = path + "|" + type.FullName;
            Object o;
            if (cache.TryGetValue(key, out o) && o != null) return o;
            string file = Path.Combine(Application.resources, path);
            file = type.IsAssignableFrom(typeof(TextAsset)) ? Array.Find(new[] { file + ".txt", file + ".json" }, File.Exists) : null;
            if (file != null) o = new TextAsset { text = File.ReadAllText(file) };
            else if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(path, true) { placeholder = true };
                o = type == typeof(Object) || type == typeof(GameObject) ? go : Scene.Add(go, type, true);
            }
            else o = Scene.Asset(type, path);
            if (o != null) o.name = Path.GetFileName(path);
            cache[key] = o;
            return o;
        }
        /// <summary>
        /// This frees nothing and is done at once, and the cache above keeps every loaded object,
        /// unlike Unity, which unloads assets that nothing refers to.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
    }

    public class WWW : IDisposable
    {
        /// <summary>
        /// No request is ever made: isDone is always true and texture is a new blank 2x2 named
        /// after the file part of the URL, unlike Unity, which downloads and decodes the image.
        /// </summary>
        public WWW(string url) { this.url = url; }
        public string url { get; private set; }
        public bool isDone { get { return true; } }
        public Texture2D texture
        {
            get
            {
                string path = url.StartsWith("file://") ? url.Substring(7) : url;
                return new Texture2D(2, 2) { name = Path.GetFileNameWithoutExtension(path) };
            }
        }
        public void Dispose() { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
    public static class Screen
    {
        /// <summary>
        /// These are fixed at 1280 by 720 and are writable fields, unlike Unity, which reports the
        /// real window size through read-only properties.
        /// </summary>
        public static int width = 1280, height = 720;
        public static int sleepTimeout { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
    }
    public static class SystemInfo
    {
        public static int processorCount { get { return Environment.ProcessorCount; } }
        /// <summary>
        /// This is always 2048, unlike Unity, which reports the device's memory in megabytes.
        /// </summary>
        public static int systemMemorySize { get { return 2048; } }
    }

    public enum KeyCode { Escape = 27 }
    public static class Input
    {
        internal static KeyCode pressed;
        internal static int pressedFrame = -1;
        // a key the host pressed goes down in the one frame that runs next
        public static bool GetKeyDown(KeyCode key) { return key == pressed && pressedFrame == Time.frameCount; }
        // a touch of the screen the host made is down and up in the one frame that runs next
        internal static int touchedFrame = -1;
        // a tap's click: the pointer comes up over what it taps while the click goes out
        internal static Vector3 pointer;
        internal static bool released;
        public static bool GetMouseButton(int button) { return button == 0 && touchedFrame == Time.frameCount; }
        public static Vector3 mousePosition { get { return pointer; } }
        public static bool GetMouseButtonDown(int button) { return GetMouseButton(button); }
        public static bool GetMouseButtonUp(int button) { return GetMouseButton(button) || (released && button == 0); }
    }
}
