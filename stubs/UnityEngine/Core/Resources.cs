// Stand-in for Unity's UnityEngine.Resources: loads from the game's Assets/Resources folder.
// A TextAsset is a file; its name is the path without extension.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] m_Bytes;
        public TextAsset() : this("") { }
        public TextAsset(string text) { m_Bytes = System.Text.Encoding.UTF8.GetBytes(text ?? ""); }
        public TextAsset(byte[] bytes) { m_Bytes = bytes ?? new byte[0]; }
        public byte[] bytes { get { return m_Bytes; } }
        public string text { get { return System.Text.Encoding.UTF8.GetString(m_Bytes); } }
        public override string ToString() { return text; }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class Resources
    {
        internal static string FindFile(string folder, string path)
        {
            string full = Path.Combine(folder, path.Replace('\\', '/'));
            string dir = Path.GetDirectoryName(full);
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(full);
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == name && !f.EndsWith(".meta")) return f;
            return File.Exists(full) ? full : null;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = FindFile(Path.Combine(StandInSettings.AssetsPath, "Resources"), path);
            if (file == null) return null;
            // Every file loads as a TextAsset, and any other requested type, such as a Sprite or
            // prefab, gives null; Unity loads those.
            if (systemTypeInstance.IsAssignableFrom(typeof(TextAsset)) || systemTypeInstance == typeof(Object))
                return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
            return null;
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // Loads at once, so the request is done when returned; Unity finishes it over later
            // frames.
            var r = new ResourceRequest { asset = Load(path, type) };
            r.SetDone();
            return r;
        }
        public static void UnloadAsset(Object assetToUnload) { }
        public static AsyncOperation UnloadUnusedAssets() { var op = new AsyncOperation(); op.SetDone(); return op; }
    }
}
