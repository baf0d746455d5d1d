namespace calrivio
{
    /// <summary>
    /// The handle GResources.LoadAsync hands back: the loaded asset, or nothing.
    /// </summary>
    public class AssetHandle : IAssetHandle
    {
        readonly UnityEngine.Object m_Asset;

        public AssetHandle(UnityEngine.Object asset)
        {
            m_Asset = asset;
        }

        public T GetUnityAsset<T>() where T : UnityEngine.Object
        {
            return m_Asset as T;
        }
    }
}
