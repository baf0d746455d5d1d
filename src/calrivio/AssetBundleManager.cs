using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Where the asset files are read from: the persistent data folder (the sandbox) for the files
    /// that were downloaded there, otherwise the installed streaming assets.
    /// </summary>
    public class AssetBundleManager
    {
        private HashSet<string> mSandBoxPaths = new HashSet<string>();

        public void AddSandBoxPath(string relPath)
        {
            lock (mSandBoxPaths)
            {
                mSandBoxPaths.Add(relPath);
            }
        }

        public string Bundle_Path(string relPath)
        {
            string sandBoxPath = Path.Combine(Application.persistentDataPath, relPath);
            lock (mSandBoxPaths)
            {
                if (mSandBoxPaths.Contains(relPath) || File.Exists(sandBoxPath))
                {
                    return sandBoxPath;
                }
            }
            return Path.Combine(Application.streamingAssetsPath, relPath);
        }

        /// <summary>
        /// The bytes of an asset file, or null when it is in neither place.
        /// </summary>
        public static byte[] ReadAssets(string relPath)
        {
            string path = TSingleton<AssetBundleManager>.Me.Bundle_Path(relPath);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }
}
