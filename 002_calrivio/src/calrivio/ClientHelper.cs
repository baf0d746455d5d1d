namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client application (BaseHelper.Init fills it).
    /// </summary>
    public static class ClientHelper
    {
        public static RocketClient Instance { get; set; }
    }
}
