namespace calrivio
{
    /// <summary>
    /// Argument of an entity view's events and votes.
    /// </summary>
    public interface IEventArgs
    {
    }
}
