namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client's RocketEffectClient (BaseHelper.Init fills it).
    /// </summary>
    public static class RocketEffectHelper
    {
        public static RocketEffectClient Instance { get; set; }
    }
}
