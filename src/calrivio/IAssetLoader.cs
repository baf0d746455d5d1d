using System;

namespace calrivio
{
    /// <summary>
    /// Where GResources takes its assets from; the client hands its own in through
    /// GResources.Initalize.
    /// </summary>
    public interface IAssetLoader
    {
        /// <summary>The asset at assetPath as type, or null when there is none.</summary>
        UnityEngine.Object LoadAsset(string assetPath, Type type);
    }
}
