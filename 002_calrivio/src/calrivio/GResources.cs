using System.IO;
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The game's resource loader: binary files, asset loads through the installed loader, and
    /// the recycling of instantiated objects.
    /// </summary>
    public static class GResources
    {
        /// <summary>Gives an instantiated object back; with no pool behind it, it is destroyed.</summary>
        public static void RecycleGameObject(UnityEngine.GameObject go)
        {
            if (go != null)
                UnityEngine.Object.Destroy(go);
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
            string path = Application.persistentDataPath + "/BinaryAssets/" + name;
            if (!File.Exists(path))
            {
                path = Application.streamingAssetsPath + "/BinaryAssets/" + name;
                if (!File.Exists(path))
                    return null;
            }
            return File.ReadAllBytes(path);
        }
    }
}
