namespace calrivio
{
    /// <summary>
    /// The handle of an asset loaded through GResources.
    /// </summary>
    public interface IAssetHandle
    {
        T GetUnityAsset<T>() where T : UnityEngine.Object;
    }
}
