namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client's UIWindowClient (BaseHelper.Init fills it).
    /// </summary>
    public static class WindowHelper
    {
        public static UIWindowClient Instance { get; set; }
    }
}
