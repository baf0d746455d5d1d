// Stand-in for Unity's UnityEngine.MaterialPropertyBlock: a set of named shader values.
using System.Collections.Generic;

namespace UnityEngine
{
    public class MaterialPropertyBlock
    {
        readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        public bool isEmpty { get { return m_Values.Count == 0; } }
        public void Clear() { m_Values.Clear(); }
        public void SetFloat(string name, float value) { m_Values[name] = value; }
        public float GetFloat(string name) { object v; return m_Values.TryGetValue(name, out v) ? (float)v : 0f; }

        internal void CopyFrom(MaterialPropertyBlock other)
        {
            m_Values.Clear();
            foreach (var kv in other.m_Values) m_Values[kv.Key] = kv.Value;
        }
    }
}
