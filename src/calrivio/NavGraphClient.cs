namespace calrivio
{
    /// <summary>
    /// The client side of the core library's navigation graph (NavGraphHelper.Instance).
    /// </summary>
    public class NavGraphClient
    {
    }
}
