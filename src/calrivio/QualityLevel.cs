namespace calrivio
{
    /// <summary>
    /// The client's graphics quality levels, lowest first (compared with &lt; and &gt;=).
    /// </summary>
    public enum QualityLevel
    {
        Low = 0,
        Middle = 1,
        High = 2,
    }
}
