namespace calrivio
{
    /// <summary>
    /// The handle of an asset loaded through GResources.
    /// </summary>
    public interface IAssetHandle
    {
    }
}
