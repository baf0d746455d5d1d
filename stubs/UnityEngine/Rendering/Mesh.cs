// Stand-in for Unity's UnityEngine.Mesh: vertex attributes and per-submesh triangle lists held as
// given, read back through the array properties and the Get* list methods. Nothing is uploaded.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Mesh : Object
    {
        Vector3[] m_Vertices = new Vector3[0], m_Normals = new Vector3[0];
        Vector4[] m_Tangents = new Vector4[0];
        Color[] m_Colors = new Color[0];
        readonly Vector4[][] m_UVs = { new Vector4[0], new Vector4[0], new Vector4[0], new Vector4[0] };
        readonly List<int[]> m_SubMeshes = new List<int[]> { new int[0] };

        public Mesh() { name = ""; }

        public Bounds bounds { get; set; }
        public int vertexCount { get { return m_Vertices.Length; } }
        public Vector3[] vertices { get { return (Vector3[])m_Vertices.Clone(); } set { m_Vertices = Copy(value); } }
        public Vector3[] normals { get { return (Vector3[])m_Normals.Clone(); } set { m_Normals = Copy(value); } }
        public Vector4[] tangents { get { return (Vector4[])m_Tangents.Clone(); } set { m_Tangents = Copy(value); } }
        public Color[] colors { get { return (Color[])m_Colors.Clone(); } set { m_Colors = Copy(value); } }
        public Vector2[] uv { get { return GetUV2(0); } set { SetUV(0, value); } }
        public Vector2[] uv2 { get { return GetUV2(1); } set { SetUV(1, value); } }
        public Vector2[] uv3 { get { return GetUV2(2); } set { SetUV(2, value); } }

        /// <summary>Setting the triangles makes the mesh one submesh.</summary>
        public int[] triangles
        {
            get { var all = new List<int>(); foreach (int[] s in m_SubMeshes) all.AddRange(s); return all.ToArray(); }
            // Bounds are left as they were, so RecalculateBounds has to be called. Unity
            // recalculates bounds when triangles are assigned.
            set { m_SubMeshes.Clear(); m_SubMeshes.Add(Copy(value)); }
        }
        public int subMeshCount
        {
            get { return m_SubMeshes.Count; }
            set
            {
                while (m_SubMeshes.Count > value && m_SubMeshes.Count > 0) m_SubMeshes.RemoveAt(m_SubMeshes.Count - 1);
                while (m_SubMeshes.Count < value) m_SubMeshes.Add(new int[0]);
            }
        }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh >= m_SubMeshes.Count) throw new ArgumentOutOfRangeException(nameof(submesh));
            // Indices are stored without checking them against the vertex count or whether their
            // number is a multiple of three, and bounds are not recalculated. Unity rejects such
            // triangles with an error and by default recalculates bounds.
            m_SubMeshes[submesh] = Copy(triangles);
        }
        public void SetTriangles(List<int> triangles, int submesh) { SetTriangles(triangles.ToArray(), submesh); }
        public int[] GetTriangles(int submesh) { return (int[])m_SubMeshes[submesh].Clone(); }
        public void GetTriangles(List<int> triangles, int submesh) { triangles.Clear(); triangles.AddRange(m_SubMeshes[submesh]); }
        public uint GetIndexCount(int submesh) { return (uint)m_SubMeshes[submesh].Length; }

        public void SetVertices(List<Vector3> inVertices) { m_Vertices = inVertices.ToArray(); }
        public void SetNormals(List<Vector3> inNormals) { m_Normals = inNormals.ToArray(); }
        public void SetUVs(int channel, List<Vector2> uvs) { SetUV(channel, uvs.ToArray()); }
        public void GetVertices(List<Vector3> vertices) { vertices.Clear(); vertices.AddRange(m_Vertices); }
        public void GetNormals(List<Vector3> normals) { normals.Clear(); normals.AddRange(m_Normals); }
        public void GetTangents(List<Vector4> tangents) { tangents.Clear(); tangents.AddRange(m_Tangents); }
        public void GetColors(List<Color> colors) { colors.Clear(); colors.AddRange(m_Colors); }
        public void GetUVs(int channel, List<Vector2> uvs) { uvs.Clear(); uvs.AddRange(GetUV2(channel)); }
        public void GetUVs(int channel, List<Vector4> uvs) { uvs.Clear(); uvs.AddRange(m_UVs[channel]); }

        public void Clear()
        {
            m_Vertices = new Vector3[0]; m_Normals = new Vector3[0]; m_Tangents = new Vector4[0]; m_Colors = new Color[0];
            for (int i = 0; i < m_UVs.Length; i++) m_UVs[i] = new Vector4[0];
            m_SubMeshes.Clear(); m_SubMeshes.Add(new int[0]);
        }
        public void RecalculateBounds()
        {
            if (m_Vertices.Length == 0) { bounds = new Bounds(); return; }
            var b = new Bounds(m_Vertices[0], Vector3.zero);
            foreach (Vector3 v in m_Vertices) b.Encapsulate(v);
            bounds = b;
        }
        /// <summary>Sends the mesh to the GPU in Unity; there is none here.</summary>
        public void UploadMeshData(bool markNoLongerReadable) { }

        internal Mesh CloneMesh()
        {
            var m = new Mesh { name = name + " Instance", bounds = bounds };
            m.m_Vertices = Copy(m_Vertices); m.m_Normals = Copy(m_Normals); m.m_Tangents = Copy(m_Tangents); m.m_Colors = Copy(m_Colors);
            for (int i = 0; i < m_UVs.Length; i++) m.m_UVs[i] = Copy(m_UVs[i]);
            m.m_SubMeshes.Clear();
            foreach (int[] s in m_SubMeshes) m.m_SubMeshes.Add(Copy(s));
            return m;
        }

        Vector2[] GetUV2(int channel) { return Array.ConvertAll(m_UVs[channel], v => new Vector2(v.x, v.y)); }
        void SetUV(int channel, Vector2[] uvs) { m_UVs[channel] = uvs == null ? new Vector4[0] : Array.ConvertAll(uvs, v => (Vector4)v); }
        static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }
    }
}
