// Stand-in for Unity's UnityEngine.AI.NavMesh: its pre-update delegate type; no navigation mesh.
namespace UnityEngine.AI
{
    public static class NavMesh
    {
        public delegate void OnNavMeshPreUpdate();
    }
}
