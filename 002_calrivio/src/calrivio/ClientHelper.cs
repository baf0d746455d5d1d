namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client application (BaseHelper.Init fills it).
    /// </summary>
    public static class ClientHelper
    {
        public static RocketClient Instance { get; set; }

        /// <summary>The installed application's version.</summary>
        public static string AppVersion()
        {
            return UnityEngine.Application.version;
        }
    }
}
