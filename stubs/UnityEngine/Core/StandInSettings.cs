// The engine stand-in's settings (no Unity counterpart): what a device or the Unity editor would
// give: folders, screen size, version. The player sets them from its options; defaults come from
// the environment (CALRIVIO_PERSISTENT, CALRIVIO_ASSETS) or the project's own folders.
using System;
using System.IO;

namespace UnityEngine
{
    public static class StandInSettings
    {
        static string s_Persistent, s_Assets;

        public static string PersistentDataPath
        {
            get
            {
                if (s_Persistent == null)
                {
                    s_Persistent = Environment.GetEnvironmentVariable("CALRIVIO_PERSISTENT");
                    if (string.IsNullOrEmpty(s_Persistent))
                        s_Persistent = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "calrivio");
                }
                Directory.CreateDirectory(s_Persistent);
                return s_Persistent;
            }
            set { s_Persistent = value; }
        }

        /// <summary>The game's Assets folder (Resources, StreamingAssets, settings).</summary>
        public static string AssetsPath
        {
            get
            {
                if (s_Assets == null)
                {
                    s_Assets = Environment.GetEnvironmentVariable("CALRIVIO_ASSETS");
                    if (string.IsNullOrEmpty(s_Assets)) s_Assets = FindAssets();
                }
                return s_Assets;
            }
            set { s_Assets = value; }
        }
        static string FindAssets()
        {
            foreach (string start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Calrivio.sln"))) return Path.Combine(d.FullName, "Assets");
            return Path.Combine(Directory.GetCurrentDirectory(), "Assets");
        }

        public static int ScreenWidth = 1280;
        public static int ScreenHeight = 720;
        public static string Version = "1.0.0";
        public static string Identifier = "com.calrivio.client";
        public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }
}
