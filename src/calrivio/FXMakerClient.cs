namespace calrivio
{
    /// <summary>
    /// The client side of the core library's effect tool (FXMakerHelper.Instance).
    /// </summary>
    public class FXMakerClient
    {
    }
}
