namespace calrivio
{
    /// <summary>
    /// The client side of the core library's entity effects (RocketEffectHelper.Instance).
    /// </summary>
    public class RocketEffectClient
    {
    }
}
