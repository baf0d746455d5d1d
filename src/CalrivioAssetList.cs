using System;

/// <summary>
/// The game's named assets (the protocol, the config pack, the script pack, ...), loaded through
/// the asset loader that GResources holds.
/// </summary>
public static class CalrivioAssetList
{
    /// <summary>The named asset as type, or null when it is missing or no loader is installed.</summary>
    public static UnityEngine.Object LoadAsset(string name, Type type)
    {
        return calrivio.GResources.LoadAsset(name, type);
    }
}
