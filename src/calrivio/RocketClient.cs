namespace calrivio
{
    /// <summary>
    /// The client application as the core library sees it (ClientHelper.Instance).
    /// </summary>
    public class RocketClient
    {
    }
}
