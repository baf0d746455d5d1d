namespace calrivio
{
    /// <summary>
    /// The client side of the core library's UI windows (WindowHelper.Instance).
    /// </summary>
    public class UIWindowClient
    {
    }
}
