// Stand-in for Unity's UnityEngine.Time, Debug, Application, Screen and SceneManagement: a fixed
// frame step, log lines on standard output, and scene loads handed to Engine.
using System;

namespace UnityEngine
{
    public static class Time
    {
        static double timeValue, unscaled;
        static float scale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale { get => scale; set => scale = Math.Max(0f, value); }
        /// <summary>
        /// A fixed step times timeScale here, 0.02 s a frame at scale 1; Unity measures each real
        /// frame.
        /// </summary>
        public static float deltaTime => fixedDeltaTime * scale;
        public static float time => (float)timeValue;
        public static float unscaledDeltaTime => fixedDeltaTime;
        public static float unscaledTime => (float)unscaled;
        internal static double timeAsDouble => timeValue;
        internal static void Advance() { timeValue += fixedDeltaTime * scale; unscaled += fixedDeltaTime; }
        internal static void Reset() { timeValue = 0; unscaled = 0; scale = 1f; fixedDeltaTime = 0.02f; }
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
        public static void LogException(Exception e) => Write(LogType.Exception, e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        /// <summary>
        /// Draws nothing in this stub; Unity draws the ray in the Scene view.
        /// </summary>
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
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        /// <summary>Every log line, as Unity hands them to listeners.</summary>
        public static event LogCallback logMessageReceived;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        public static string identifier = "com.example.game";
        /// <summary>Set when a script calls Quit (the host ends its run then).</summary>
        public static bool QuitCalled { get; private set; }
        /// <summary>As Unity quits: OnApplicationQuit to every script first (once).</summary>
        public static void Quit()
        {
            if (QuitCalled) return;
            QuitCalled = true;
            Debug.Log("Application.Quit");
            Engine.MessageAll("OnApplicationQuit");
        }
        [Obsolete] public static void LoadLevel(string name) => Engine.RequestScene(name);
        [Obsolete] public static string loadedLevelName => Engine.LastPart(Engine.ActiveScene);
        /// <summary>
        /// Listeners always get an empty stackTrace here, where Unity passes the message's stack
        /// trace.
        /// </summary>
        internal static void Logged(string text, LogType type) => logMessageReceived?.Invoke(text, "", type);
        internal static void Reset() { systemLanguage = SystemLanguage.English; QuitCalled = false; }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed, writable fields here; Unity's are read-only and give the real window size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestScene(sceneName);
    }
}
