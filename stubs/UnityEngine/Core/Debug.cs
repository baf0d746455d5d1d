// Stand-in for Unity's UnityEngine.Debug: writes to the console and raises
// Application.logMessageReceived as Unity does.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Context objects are ignored, and DrawLine, DrawRay and Break do nothing. Write sends only
    /// LogType.Log to standard output, prefixes the other types, and passes an empty stack trace
    /// for logs and warnings, where Unity gives one as its stack-trace settings say.
    /// </summary>
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        public static bool developerConsoleVisible { get; set; }
        public static ILogger unityLogger { get; } = new Logger();

        public static void Log(object message) { Write(LogType.Log, message); }
        public static void Log(object message, Object context) { Write(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogFormat(Object context, string format, params object[] args) { Write(LogType.Log, string.Format(format, args)); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { Write(LogType.Warning, string.Format(format, args)); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { Write(LogType.Error, string.Format(format, args)); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
        }
        public static void LogAssertion(object message) { Write(LogType.Assert, message); }
        public static void Assert(bool condition) { if (!condition) Write(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) Write(LogType.Assert, message); }
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration = 0f, bool depthTest = true) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration = 0f, bool depthTest = true) { }
        public static void Break() { }

        static readonly object s_Lock = new object();
        static void Write(LogType type, object message, string stack = null)
        {
            string text = message == null ? "Null" : message.ToString();
            if (stack == null && (type == LogType.Error || type == LogType.Exception || type == LogType.Assert))
                stack = Environment.StackTrace;
            lock (s_Lock)
            {
                var w = type == LogType.Log ? Console.Out : Console.Error;
                w.WriteLine(type == LogType.Log ? text : "[" + type + "] " + text);
                if (type == LogType.Exception && stack != null) w.WriteLine(stack);
            }
            Application.RaiseLog(text, stack ?? "", type);
        }
    }

    public interface ILogger
    {
        bool logEnabled { get; set; }
        void Log(LogType logType, object message);
    }
    public class Logger : ILogger
    {
        public bool logEnabled { get; set; } = true;
        public void Log(LogType logType, object message)
        {
            if (!logEnabled) return;
            switch (logType)
            {
                case LogType.Warning: Debug.LogWarning(message); break;
                case LogType.Log: Debug.Log(message); break;
                // Assert and Exception types are logged as errors through Debug.LogError, unlike
                // Unity's logger, which keeps the type.
                default: Debug.LogError(message); break;
            }
        }
    }
}
