namespace calrivio
{
    /// <summary>
    /// Receives a loaded asset: its path, the handle of the loaded asset and the caller's user data.
    /// </summary>
    public delegate void AssetLoadCallbck(string assetPath, IAssetHandle asset, object userData);
}
