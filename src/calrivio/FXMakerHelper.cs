namespace calrivio
{
    /// <summary>
    /// The core library's slot for the client's FXMakerClient (BaseHelper.Init fills it).
    /// </summary>
    public static class FXMakerHelper
    {
        public static FXMakerClient Instance { get; set; }
    }
}
