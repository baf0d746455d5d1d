using System;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The game's resource loader: binary files, asset loads through the installed loader, and
    /// the recycling of instantiated objects.
    /// </summary>
    public static class GResources
    {
        private static IAssetLoader s_Loader;

        /// <summary>Whether a loader is installed (the name is spelled as its callers spell it).</summary>
        public static bool initalized
        {
            get { return s_Loader != null; }
        }

        /// <summary>Installs the loader that the asset loads go through.</summary>
        public static void Initalize(IAssetLoader loader)
        {
            s_Loader = loader;
        }

        /// <summary>The asset through the installed loader; null without one or when it is missing.</summary>
        public static UnityEngine.Object LoadAsset(string assetPath, Type type)
        {
            return s_Loader != null ? s_Loader.LoadAsset(assetPath, type) : null;
        }

        /// <summary>
        /// Loads an asset through the installed loader and hands its handle to callback: at once
        /// when sync, else on the next frame. Without a loader, or for a missing asset, the handle
        /// holds nothing.
        /// </summary>
        public static void LoadAsync(string assetPath, Type type, AssetLoadedCallback callback, object userData, int priority, bool sync, bool option)
        {
            if (sync)
            {
                CompleteLoad(assetPath, type, callback, userData);
                return;
            }
            BackgroundWorker.Me.StartCoroutine(LoadNextFrame(assetPath, type, callback, userData));
        }

        static System.Collections.IEnumerator LoadNextFrame(string assetPath, Type type, AssetLoadedCallback callback, object userData)
        {
            yield return null;
            CompleteLoad(assetPath, type, callback, userData);
        }

        static void CompleteLoad(string assetPath, Type type, AssetLoadedCallback callback, object userData)
        {
            IAssetHandle handle = new AssetHandle(LoadAsset(assetPath, type));
            if (callback != null)
            {
                callback(assetPath, handle, userData);
            }
        }

        /// <summary>
        /// Gives an instantiated object back: its recyclable components are told first; with no
        /// pool behind it, it is then destroyed.
        /// </summary>
        public static void RecycleGameObject(UnityEngine.GameObject go)
        {
            if (go != null)
            {
                foreach (IRecyclableComponent c in go.GetComponentsInChildren<IRecyclableComponent>(true))
                    c.Recycle();
                UnityEngine.Object.Destroy(go);
            }
        }

        /// <summary>Ends an object the game instantiated: it is destroyed at the end of the frame.</summary>
        public static void DestroyGameObject(UnityEngine.GameObject go)
        {
            if (go != null)
            {
                UnityEngine.Object.Destroy(go);
            }
        }

        /// <summary>
        /// A file of BinaryAssets: the persistent data folder's copy (a patch) before the one
        /// shipped in the streaming assets; null when neither exists.
        /// </summary>
        public static byte[] LoadBinary(string name)
        {
            return AssetBundleManager.ReadAssets("BinaryAssets/" + name);
        }
    }
}
