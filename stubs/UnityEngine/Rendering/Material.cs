// Stand-in for Unity's UnityEngine.Material: holds the shader, render queue and the
// named properties the code sets, and gives them back; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        internal readonly Dictionary<string, object> m_Props = new Dictionary<string, object>();
        int m_RenderQueue = -1;

        public Material(Shader shader) { this.shader = shader; name = shader != null ? shader.name : ""; }
        public Material(Material source)
        {
            shader = source.shader;
            name = source.name;
            CopyPropertiesFromMaterial(source);
        }

        public Shader shader { get; set; }
        /// <summary>-1 (the default) means the shader's queue.</summary>
        public int renderQueue
        {
            get { return m_RenderQueue >= 0 ? m_RenderQueue : (shader != null ? shader.renderQueue : 2000); }
            set { m_RenderQueue = value; }
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        public void SetFloat(string name, float value) { m_Props[name] = value; }
        /// <summary>
        /// An unset or non-float property reads as 0 here. In Unity, an unset property reads as the
        /// shader's default.
        /// </summary>
        public float GetFloat(string name) { return m_Props.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetColor(string name, Color value) { m_Props[name] = value; }
        public Color GetColor(string name)
        {
            // An unset property gives white for _Color and clear for any other name, with no
            // error. Unity gives the shader's default instead, and logs an error when the shader
            // has no such property.
            if (!m_Props.TryGetValue(name, out object v)) return name == "_Color" ? Color.white : Color.clear;
            return v is Color c ? c : v is Vector4 w ? (Color)w : Color.clear;
        }
        public void SetVector(string name, Vector4 value) { m_Props[name] = value; }
        public Vector4 GetVector(string name) { return m_Props.TryGetValue(name, out object v) ? (v is Vector4 w ? w : v is Color c ? (Vector4)c : Vector4.zero) : Vector4.zero; }
        public void SetTexture(string name, Texture value) { m_Props[name] = value; }
        public Texture GetTexture(string name) { return m_Props.TryGetValue(name, out object v) ? v as Texture : null; }

        // Texture scale and offset live together as "<name>_ST" = (scale.x, scale.y, offset.x, offset.y), as in Unity's shaders.
        Vector4 GetST(string name) { return m_Props.TryGetValue(name + "_ST", out object v) ? (Vector4)v : new Vector4(1, 1, 0, 0); }
        public void SetTextureScale(string name, Vector2 value) { Vector4 st = GetST(name); st.x = value.x; st.y = value.y; m_Props[name + "_ST"] = st; }
        public Vector2 GetTextureScale(string name) { Vector4 st = GetST(name); return new Vector2(st.x, st.y); }
        public void SetTextureOffset(string name, Vector2 value) { Vector4 st = GetST(name); st.z = value.x; st.w = value.y; m_Props[name + "_ST"] = st; }
        public Vector2 GetTextureOffset(string name) { Vector4 st = GetST(name); return new Vector2(st.z, st.w); }

        /// <summary>Activates a pass for immediate drawing; true while the pass exists (the stand-in's materials have one pass per index asked).</summary>
        public bool SetPass(int pass) { return pass >= 0; }

        public void CopyPropertiesFromMaterial(Material mat)
        {
            m_Props.Clear();
            foreach (var kv in mat.m_Props) m_Props[kv.Key] = kv.Value;
            m_RenderQueue = mat.m_RenderQueue;
        }
    }
}
