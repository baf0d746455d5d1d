// Stand-in for Unity's UnityEngine.MaterialPropertyBlock: per-renderer property overrides held by
// name; a renderer keeps a copy of the block it is given.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class MaterialPropertyBlock
    {
        internal readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();

        public bool isEmpty { get { return m_Props.Count == 0; } }
        public void Clear() { m_Props.Clear(); }
        public void SetFloat(string name, float value) { m_Props[name] = value; }
        public float GetFloat(string name) { return m_Props.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetInt(string name, int value) { SetFloat(name, value); }
        public int GetInt(string name) { return (int)GetFloat(name); }
        public void SetColor(string name, Color value) { m_Props[name] = value; }
        public Color GetColor(string name) { return m_Props.TryGetValue(name, out object v) && v is Color c ? c : Color.clear; }
        public void SetVector(string name, Vector4 value) { m_Props[name] = value; }
        public Vector4 GetVector(string name) { return m_Props.TryGetValue(name, out object v) && v is Vector4 w ? w : Vector4.zero; }
        public void SetTexture(string name, Texture value) { m_Props[name] = value; }
        public Texture GetTexture(string name) { return m_Props.TryGetValue(name, out object v) ? v as Texture : null; }

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_Props.Clear();
            if (other != null) foreach (var kv in other.m_Props) m_Props[kv.Key] = kv.Value;
        }
    }
}
