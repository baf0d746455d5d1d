// Stand-in for Unity's UnityEngine.Screen: its size comes from StandInSettings.
namespace UnityEngine
{
    public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
    }

    public static class Screen
    {
        public static int width { get { return StandInSettings.ScreenWidth; } }
        public static int height { get { return StandInSettings.ScreenHeight; } }
        public static float dpi { get { return 96f; } }
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; }
        public static float brightness { get; set; } = 1f;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; } = true;
        public static bool autorotateToLandscapeRight { get; set; } = true;
        public static Rect safeArea { get { return new Rect(0, 0, width, height); } }
        public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
        /// <summary>
        /// The new size applies at once here; Unity switches resolution only when the current frame
        /// ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { StandInSettings.ScreenWidth = w; StandInSettings.ScreenHeight = h; fullScreen = full; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class SystemInfo
    {
        public static float batteryLevel { get { return -1f; } }
        /// <summary>
        /// Fixed text, the same on every machine; Unity gives an identifier of the device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return "standin-device"; } }
        public static string deviceModel { get { return "Linux"; } }
        public static string deviceName { get { return System.Environment.MachineName; } }
        public static string operatingSystem { get { return System.Runtime.InteropServices.RuntimeInformation.OSDescription; } }
        public static int systemMemorySize { get { return (int)(System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int processorCount { get { return System.Environment.ProcessorCount; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
    }
}
