namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client's NavGraphClient (BaseHelper.Init fills it).
    /// </summary>
    public static class NavGraphHelper
    {
        public static NavGraphClient Instance { get; set; }
    }
}
