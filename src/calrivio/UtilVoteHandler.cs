namespace calrivio
{
    /// <summary>
    /// A vote handler answers whether the action asked about may go on.
    /// </summary>
    public delegate bool UtilVoteHandler(IEventArgs args);
}
