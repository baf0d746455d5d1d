namespace calrivio
{
    /// <summary>
    /// Called when a long-running job ends, with the caller's user data.
    /// </summary>
    public delegate void LongRunCallback(object userData);
}
