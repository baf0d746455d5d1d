namespace calrivio
{
    /// <summary>
    /// The quality settings as the core library reaches them; ClientQualitySetting implements it.
    /// </summary>
    public interface IQualitySetting
    {
        int qualityLevel { get; }
        QualityLevel GetCurrentQualityLevel();
    }
}
