// Stand-in for Unity's UnityEngine.Application: paths and identity come from StandInSettings;
// Quit asks the stand-in's frame loop to stop.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Fixed answers stand for the device: a Linux player, never the editor, always focused, with
    /// Simplified Chinese as the system language. The log and low-memory events fire only through
    /// RaiseLog and RaiseLowMemory.
    /// </summary>
    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }
    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum StackTraceLogType { None = 0, ScriptOnly = 1, Full = 2 }
    public enum SystemLanguage { ChineseSimplified = 40, English = 10, Unknown = 43 }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();

        static readonly StackTraceLogType[] s_StackTrace = { StackTraceLogType.ScriptOnly, StackTraceLogType.ScriptOnly, StackTraceLogType.ScriptOnly, StackTraceLogType.ScriptOnly, StackTraceLogType.ScriptOnly };

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event LowMemoryCallback lowMemory;

        public static string persistentDataPath { get { return StandInSettings.PersistentDataPath; } }
        /// <summary>
        /// Gives the persistent data folder, where Unity gives a separate cache folder.
        /// </summary>
        public static string temporaryCachePath { get { return StandInSettings.PersistentDataPath; } }
        public static string streamingAssetsPath { get { return System.IO.Path.Combine(StandInSettings.AssetsPath, "StreamingAssets"); } }
        public static string dataPath { get { return StandInSettings.AssetsPath; } }
        public static string version { get { return StandInSettings.Version; } }
        public static string identifier { get { return StandInSettings.Identifier; } }
        public static string productName { get { return "calrivio"; } }
        public static string companyName { get { return "calrivio"; } }
        public static string unityVersion { get { return "2018.4.0f1"; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isFocused { get { return true; } }
        public static NetworkReachability internetReachability { get { return StandInSettings.Reachability; } }
        public static SystemLanguage systemLanguage { get { return SystemLanguage.ChineseSimplified; } }
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static ThreadPriority backgroundLoadingPriority { get; set; }

        public static void Quit() { EngineLoop.QuitRequested = true; }
        /// <summary>
        /// exitCode is ignored.
        /// </summary>
        public static void Quit(int exitCode) { Quit(); }
        /// <summary>
        /// Only logs the address and opens nothing, unlike Unity.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        public static StackTraceLogType GetStackTraceLogType(LogType type) { return s_StackTrace[(int)type]; }
        public static void SetStackTraceLogType(LogType type, StackTraceLogType stackType) { s_StackTrace[(int)type] = stackType; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            var t = logMessageReceivedThreaded;
            if (t != null) t(condition, stackTrace, type);
            var h = logMessageReceived;
            if (h != null) h(condition, stackTrace, type);
        }
        internal static void RaiseLowMemory() { var h = lowMemory; if (h != null) h(); }
    }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }
}
