using System;
using UnityEngine;
using calrivio;

/// <summary>
/// The main client's asset loader: each asset comes from the asset bundle named after it,
/// "assetbundles/" + its path in lower case, which AssetBundleManager finds in the persistent data
/// folder (downloaded) or else in the streaming assets (installed).
/// </summary>
public class mjbAssetLoader : IAssetLoader
{
    public const string BundleFolder = "assetbundles/";

    public UnityEngine.Object LoadAsset(string assetPath, Type type)
    {
        string path = TSingleton<AssetBundleManager>.Me.Bundle_Path(BundleFolder + assetPath.ToLowerInvariant());
        AssetBundle bundle = AssetBundle.LoadFromFile(path);
        if (null == bundle)
        {
            return null;
        }
        // The asset outlives its bundle: the bundle is closed as soon as the asset is read.
        UnityEngine.Object asset = bundle.LoadAsset(System.IO.Path.GetFileName(assetPath), type);
        bundle.Unload(false);
        return asset;
    }
}
