// Stand-in for Unity's UnityEngine.CanvasRenderer: holds what a Graphic hands it (colour, alpha,
// textures, material, culling, the vertices of its mesh); draws nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class CanvasRenderer : Component
    {
        Color m_Color = Color.white;
        public bool cull { get; set; }
        public bool hasMoved { get { return false; } }
        public int absoluteDepth { get { UI.Graphic g = GetComponent<UI.Graphic>(); return g != null ? g.depth : -1; } }
        public int materialCount { get; set; }
        public Texture alphaTexture { get; private set; }
        public Texture texture { get; private set; }
        public Material material { get; private set; }
        /// <summary>The vertices of the last mesh set (the stand-in keeps them as a triangle stream).</summary>
        public readonly List<UIVertex> vertices = new List<UIVertex>();

        public void SetColor(Color color) { m_Color = color; }
        public Color GetColor() { return m_Color; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
        public float GetAlpha() { return m_Color.a; }
        public void SetAlphaTexture(Texture t) { alphaTexture = t; }
        public void SetTexture(Texture t) { texture = t; }
        public void SetMaterial(Material m, int index) { material = m; }
        public void SetMaterial(Material m, Texture t) { material = m; texture = t; }
        public Material GetMaterial() { return material; }
        public void SetVertices(List<UIVertex> verts) { vertices.Clear(); vertices.AddRange(verts); }
        public void Clear() { vertices.Clear(); }
    }
}
