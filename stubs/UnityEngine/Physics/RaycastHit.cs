// Stand-in for Unity's UnityEngine.RaycastHit: where a ray hit.
namespace UnityEngine
{
    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
    }
}
