// Stand-in for Unity's UnityEngine.MeshFilter: holds the mesh a MeshRenderer shows. Reading .mesh
// gives this filter its own copy of a shared mesh, as in Unity.
namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        bool m_OwnsMesh;

        public Mesh sharedMesh { get; set; }
        public Mesh mesh
        {
            get
            {
                if (sharedMesh != null && !m_OwnsMesh)
                {
                    sharedMesh = sharedMesh.CloneMesh();
                    m_OwnsMesh = true;
                }
                return sharedMesh;
            }
            set { sharedMesh = value; m_OwnsMesh = true; }
        }
    }
}
