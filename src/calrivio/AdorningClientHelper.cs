namespace calrivio
{
    /// <summary>
    /// The core library's slot for decoration-scene loading (BaseHelper.Init fills it).
    /// </summary>
    public static class AdorningClientHelper
    {
        public static IAdorningClient Instance { get; set; }
    }
}
