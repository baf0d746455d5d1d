namespace calrivio
{
    /// <summary>
    /// The core library's slot for the scene environment (BaseHelper.Init fills it).
    /// </summary>
    public static class EnvironmentHelper
    {
        public static IClientEnvironment Instance { get; set; }
    }
}
