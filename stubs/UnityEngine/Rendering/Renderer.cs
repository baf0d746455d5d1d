// Stand-in for Unity's UnityEngine.Renderer: holds its materials, enabled state, shadow, lightmap
// and sorting settings and a property block. Reading .material/.materials gives the renderer its
// own copies of shared materials, as in Unity. Nothing is drawn.
using UnityEngine.Rendering;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        bool[] m_Owned = new bool[0];
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();

        public bool enabled { get; set; } = true;
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public int lightmapIndex { get; set; } = -1;
        public Vector4 lightmapScaleOffset { get; set; } = new Vector4(1, 1, 0, 0);
        public int sortingOrder { get; set; }
        /// <summary>
        /// sortingLayerName and sortingLayerID are separate here, so setting one leaves the other
        /// unchanged. In Unity they name the same layer and change together.
        /// </summary>
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }

        /// <summary>The world bounds: the mesh's bounds moved by the transform when there is a mesh, else a point at the position.</summary>
        public virtual Bounds bounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                Mesh m = f != null ? f.sharedMesh : null;
                if (m == null) return new Bounds(transform.position, Vector3.zero);
                Bounds lb = m.bounds;
                var wb = new Bounds(transform.TransformPoint(lb.center), Vector3.zero);
                Vector3 e = lb.extents;
                for (int i = 0; i < 8; i++)
                    wb.Encapsulate(transform.TransformPoint(lb.center + new Vector3((i & 1) == 0 ? -e.x : e.x, (i & 2) == 0 ? -e.y : e.y, (i & 4) == 0 ? -e.z : e.z)));
                return wb;
            }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set
            {
                if (m_Materials.Length == 0) { m_Materials = new Material[1]; m_Owned = new bool[1]; }
                m_Materials[0] = value; m_Owned[0] = false;
            }
        }
        public Material[] sharedMaterials
        {
            get { return (Material[])m_Materials.Clone(); }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); m_Owned = new bool[m_Materials.Length]; }
        }
        public Material material
        {
            get { return m_Materials.Length > 0 ? Own(0) : null; }
            set { sharedMaterial = value; if (m_Owned.Length > 0) m_Owned[0] = true; }
        }
        public Material[] materials
        {
            get
            {
                for (int i = 0; i < m_Materials.Length; i++) Own(i);
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; for (int i = 0; i < m_Owned.Length; i++) m_Owned[i] = true; }
        }
        Material Own(int i)
        {
            if (!m_Owned[i] && m_Materials[i] != null)
            {
                m_Materials[i] = new Material(m_Materials[i]) { name = m_Materials[i].name + " (Instance)" };
                m_Owned[i] = true;
            }
            return m_Materials[i];
        }

        public void GetPropertyBlock(MaterialPropertyBlock properties) { properties.CopyFrom(m_Block); }
        public void SetPropertyBlock(MaterialPropertyBlock properties) { m_Block.CopyFrom(properties); }
    }
}
