// Stand-in for the Unity engine (UnityEngine.Debug): logs go to the console.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        void Log(object message);
        void Log(string tag, object message);
        void Log(LogType logType, object message);
        void LogWarning(string tag, object message);
        void LogError(string tag, object message);
        void LogFormat(LogType logType, string format, params object[] args);
        void LogException(Exception exception);
    }

    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;
        /// <summary>
        /// An exception always shows, and with filterLogType set to Exception every type shows,
        /// since all are at most 4; Unity's logger with that filter lets only exceptions through.
        /// </summary>
        bool Shows(LogType t) { return logEnabled && (t == LogType.Exception || t <= filterLogType); }
        public void Log(object message) { Log(LogType.Log, message); }
        public void Log(string tag, object message) { Log(LogType.Log, tag + ": " + message); }
        public void Log(LogType logType, object message) { if (Shows(logType)) Debug.Emit(logType, message); }
        public void LogWarning(string tag, object message) { Log(LogType.Warning, tag + ": " + message); }
        public void LogError(string tag, object message) { Log(LogType.Error, tag + ": " + message); }
        public void LogFormat(LogType logType, string format, params object[] args) { Log(logType, string.Format(format, args)); }
        public void LogException(Exception exception) { Log(LogType.Exception, exception); }
    }

    public static class Debug
    {
        static readonly ILogger s_logger = new Logger();
        public static ILogger logger { get { return s_logger; } }
        public static ILogger unityLogger { get { return s_logger; } }

        /// <summary>
        /// Always true in this stub; Unity gives false in release players.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }

        // Every Debug call goes through the logger, so turning it off silences them, as in Unity.
        static void Write(LogType type, object message, Object context) { s_logger.Log(type, message); }

        internal static void Emit(LogType type, object message)
        {
            string text = message == null ? "Null" : message.ToString();
            Console.WriteLine(type == LogType.Log ? text : type + ": " + text);
            Application.Report(text, type == LogType.Exception ? Environment.StackTrace : "", type);
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        public static void Log(object message, Object context) { Write(LogType.Log, message, context); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args), null); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args), context); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, context); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), null); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { Write(LogType.Warning, string.Format(format, args), context); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, context); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args), null); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { Write(LogType.Error, string.Format(format, args), context); }
        public static void LogException(Exception exception) { Write(LogType.Exception, exception, null); }
        public static void LogException(Exception exception, Object context) { Write(LogType.Exception, exception, context); }
        public static void LogAssertion(object message) { Write(LogType.Assert, message, null); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed", null); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message, null); }
        public static void Assert(bool condition, string message) { if (!condition) Write(LogType.Assert, message, null); }
        /// <summary>
        /// None of the DrawLine and DrawRay overloads draws anything here; Unity draws the lines in
        /// the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        /// <summary>
        /// Does nothing in this stub, where Unity pauses the editor.
        /// </summary>
        public static void Break() { }
        public static void ClearDeveloperConsole() { }
    }
}
