// Stand-in for Unity's UnityEngine.UI.VertexHelper: a UI mesh under construction, as real vertex
// and index lists. The triangle stream of a quad (v0..v3) is v0, v1, v2, v2, v3, v0.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class VertexHelper : IDisposable
    {
        readonly List<UIVertex> m_Verts = new List<UIVertex>();
        readonly List<int> m_Indices = new List<int>();

        public VertexHelper() { }
        public VertexHelper(Mesh m)
        {
            Vector3[] pos = m.vertices; Color[] colors = m.colors; Vector2[] uv = m.uv, uv2 = m.uv2;
            Vector3[] normals = m.normals; Vector4[] tangents = m.tangents;
            for (int i = 0; i < pos.Length; i++)
            {
                var v = UIVertex.simpleVert;
                v.position = pos[i];
                if (i < colors.Length) v.color = colors[i];
                if (i < uv.Length) v.uv0 = uv[i];
                if (i < uv2.Length) v.uv1 = uv2[i];
                if (i < normals.Length) v.normal = normals[i];
                if (i < tangents.Length) v.tangent = tangents[i];
                m_Verts.Add(v);
            }
            m_Indices.AddRange(m.triangles);
        }

        public int currentVertCount { get { return m_Verts.Count; } }
        public int currentIndexCount { get { return m_Indices.Count; } }

        public void Clear() { m_Verts.Clear(); m_Indices.Clear(); }
        public void Dispose() { Clear(); }
        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = m_Verts[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { m_Verts[i] = vertex; }

        public void AddVert(UIVertex v) { m_Verts.Add(v); }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0, Vector2 uv1, Vector3 normal, Vector4 tangent)
        {
            m_Verts.Add(new UIVertex { position = position, color = color, uv0 = uv0, uv1 = uv1, normal = normal, tangent = tangent });
        }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0)
        {
            AddVert(position, color, uv0, Vector2.zero, UIVertex.simpleVert.normal, UIVertex.simpleVert.tangent);
        }
        public void AddTriangle(int idx0, int idx1, int idx2) { m_Indices.Add(idx0); m_Indices.Add(idx1); m_Indices.Add(idx2); }
        public void AddUIVertexQuad(UIVertex[] verts)
        {
            int start = m_Verts.Count;
            for (int i = 0; i < 4; i++) m_Verts.Add(verts[i]);
            AddTriangle(start, start + 1, start + 2);
            AddTriangle(start + 2, start + 3, start);
        }
        /// <summary>
        /// Indices are offset by the vertices already held, so they count from the added list;
        /// Unity's adds them unchanged and skips a null list where this throws.
        /// </summary>
        public void AddUIVertexStream(List<UIVertex> verts, List<int> indices)
        {
            int start = m_Verts.Count;
            m_Verts.AddRange(verts);
            foreach (int i in indices) m_Indices.Add(start + i);
        }
        /// <summary>Adds a triangle stream: every three vertices are one triangle.</summary>
        public void AddUIVertexTriangleStream(List<UIVertex> verts)
        {
            int start = m_Verts.Count;
            m_Verts.AddRange(verts);
            for (int i = 0; i < verts.Count; i++) m_Indices.Add(start + i);
        }
        /// <summary>The mesh as a triangle stream: one vertex per index.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in m_Indices) stream.Add(m_Verts[i]);
        }

        /// <summary>
        /// No vertex limit here; Unity throws ArgumentException when the helper holds 65000 or more
        /// vertices.
        /// </summary>
        public void FillMesh(Mesh mesh)
        {
            var pos = new Vector3[m_Verts.Count]; var colors = new Color[m_Verts.Count];
            var uv = new Vector2[m_Verts.Count]; var uv2 = new Vector2[m_Verts.Count];
            var normals = new Vector3[m_Verts.Count]; var tangents = new Vector4[m_Verts.Count];
            for (int i = 0; i < m_Verts.Count; i++)
            {
                UIVertex v = m_Verts[i];
                pos[i] = v.position; colors[i] = v.color; uv[i] = v.uv0; uv2[i] = v.uv1; normals[i] = v.normal; tangents[i] = v.tangent;
            }
            mesh.Clear();
            mesh.vertices = pos; mesh.colors = colors; mesh.uv = uv; mesh.uv2 = uv2; mesh.normals = normals; mesh.tangents = tangents;
            mesh.triangles = m_Indices.ToArray();
        }
    }
}
