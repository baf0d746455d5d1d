namespace calrivio
{
    /// <summary>Called when an asset load through GResources ends, with the loaded asset's handle.</summary>
    public delegate void AssetLoadedCallback(string assetPath, IAssetHandle asset, object userData);
}
