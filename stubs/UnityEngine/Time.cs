// Stand-in for Unity's UnityEngine.Time, Debug, Application, Screen and SceneManagement: a fixed
// frame step, log lines on standard output, and scene loads handed to Engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        static double time_, unscaled;
        static float scale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
        public static float deltaTime => fixedDeltaTime * scale;
        public static float time => (float)time_;
        public static float fixedTime => (float)time_;
        public static float unscaledDeltaTime => fixedDeltaTime;
        public static float smoothDeltaTime => deltaTime;
        public static float unscaledTime => (float)unscaled;
        public static float realtimeSinceStartup => (float)unscaled;
        public static float timeSinceLevelLoad => (float)time_;
        public static int frameCount => Engine.FrameCount;
        internal static double timeAsDouble => time_;
        internal static void Advance() { time_ += fixedDeltaTime * scale; unscaled += fixedDeltaTime; }
        internal static void Reset() { time_ = 0; unscaled = 0; scale = 1f; fixedDeltaTime = 0.02f; }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static void Log(object message) => Write(LogType.Log, message);
        public static void Log(object message, Object context) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogError(object message, Object context) => Write(LogType.Error, message);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception e) => Write(LogType.Exception, e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
        public static void DrawRay(Vector3 a, Vector3 d, Color c, float duration) { }

        static void Write(LogType type, object message)
        {
            var text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Logged(text, type);
        }
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        /// <summary>Every log line, as Unity hands them to listeners.</summary>
        public static event LogCallback logMessageReceived;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string identifier = "com.example.game";
        public static string bundleIdentifier => identifier;
        public static string version = "1.0";
        public static string persistentDataPath = System.IO.Path.GetTempPath();
        public static bool isPlaying => true;
        public static bool isEditor => false;
        public static int targetFrameRate = -1;
        /// <summary>Set when a script calls Quit (the host ends its run then).</summary>
        public static bool QuitCalled { get; private set; }
        /// <summary>The addresses that scripts asked to open.</summary>
        public static readonly List<string> OpenedURLs = new List<string>();
        public static void Quit() { QuitCalled = true; Debug.Log("Application.Quit"); }
        public static void OpenURL(string url) { OpenedURLs.Add(url); Debug.Log("OpenURL " + url); }
        [Obsolete] public static void LoadLevel(string name) => Engine.RequestScene(name);
        [Obsolete] public static string loadedLevelName => Engine.LastPart(Engine.ActiveScene);
        internal static void Logged(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
        internal static void Reset() { systemLanguage = SystemLanguage.English; QuitCalled = false; OpenedURLs.Clear(); }
    }

    public static class Screen
    {
        public static int width = 1280;
        public static int height = 720;
        public static int sleepTimeout;
        public static bool fullScreen;
    }

    public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string path;
        public string name => Engine.LastPart(path ?? "");
        public int buildIndex => -1;
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.RequestScene(sceneName);
        public static Scene GetActiveScene() => new Scene { path = Engine.ActiveScene };
    }
}
