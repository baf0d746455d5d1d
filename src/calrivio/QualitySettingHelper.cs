namespace calrivio
{
    /// <summary>
    /// The core library's slot for the quality settings (BaseHelper.Init fills it).
    /// </summary>
    public static class QualitySettingHelper
    {
        public static IQualitySetting Instance { get; set; }
    }
}
