namespace calrivio.UnityObjectSystem
{
    /// <summary>
    /// An object's local identifier in its saved file (Unity's fileID), 8 bytes in the stream.
    /// </summary>
    public enum UnityFileID : long
    {
        None = 0,
    }
}
