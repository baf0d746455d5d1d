using System;
using System.Collections.Generic;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Keeps the assets shown by an object's components referenced for as long as the object lives:
    /// one entry per owner component and key (e.g. "UI.Image.sprite"); a new assignment replaces
    /// the owner's earlier asset under that key.
    /// </summary>
    public class AssetRefComponent : MonoBehaviour
    {
        readonly Dictionary<string, object> m_SubAssets = new Dictionary<string, object>();

        public static AssetRefComponent GetOrAttach(GameObject go)
        {
            return CoreUtility.AttachUniqueComponent<AssetRefComponent>(go);
        }

        public void AssignSubAsset(UnityEngine.Object owner, Type type, IAssetHandle asset, string key)
        {
            m_SubAssets[owner.GetInstanceID() + ":" + key] = asset;
        }

        public void AssignSubAsset(UnityEngine.Object owner, Type type, string assetPath, string key)
        {
            m_SubAssets[owner.GetInstanceID() + ":" + key] = assetPath;
        }

        void OnDestroy()
        {
            m_SubAssets.Clear();
        }
    }
}
