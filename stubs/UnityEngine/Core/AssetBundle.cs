// Stand-in for Unity's UnityEngine.AssetBundle: a bundle file is a zip whose entries are its
// assets (loaded as TextAssets). An async load completes on a later frame.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// Only TextAsset or a base type of it can be loaded; other types give null where Unity would
    /// load them. Unload ignores unloadAllLoadedObjects and destroys no asset already loaded.
    /// </summary>
    public class AssetBundle : Object
    {
        ZipArchive m_Zip;

        public static AssetBundle LoadFromFile(string path)
        {
            try
            {
                return new AssetBundle { m_Zip = ZipFile.OpenRead(path), name = Path.GetFileName(path) };
            }
            catch (Exception)
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var request = new AssetBundleCreateRequest();
            EngineLoop.AddPending(() =>
            {
                request.assetBundle = LoadFromFile(path);
                request.SetDone();
                return true;
            });
            return request;
        }

        /// <summary>The entry whose path, or file name without extension, is name.</summary>
        public Object LoadAsset(string name, Type type)
        {
            if (m_Zip == null || !type.IsAssignableFrom(typeof(TextAsset))) return null;
            foreach (ZipArchiveEntry e in m_Zip.Entries)
            {
                if (!string.Equals(e.FullName, name, StringComparison.OrdinalIgnoreCase)
                    && !string.Equals(Path.GetFileNameWithoutExtension(e.Name), name, StringComparison.OrdinalIgnoreCase)) continue;
                using (Stream s = e.Open())
                using (var ms = new MemoryStream())
                {
                    s.CopyTo(ms);
                    return new TextAsset(ms.ToArray()) { name = Path.GetFileNameWithoutExtension(e.Name) };
                }
            }
            return null;
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Zip != null) m_Zip.Dispose();
            m_Zip = null;
            OnDestroyObject();
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }
}
