namespace calrivio
{
    /// <summary>
    /// The quality settings the player chose (set by the game's settings, read by the effects):
    /// the level and the switches of the costly screen effects.
    /// </summary>
    public static class GlobalQualitySettings
    {
        public static int qualityLevel = (int)QualityLevel.High;
        public static bool sunShaft = true;
        public static bool spaceDistortion = true;
    }
}
