// Stand-in for Unity's UnityEngine.Physics: the stand-in has no colliders, so a ray hits nothing.
namespace UnityEngine
{
    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = default(RaycastHit);
            return false;
        }
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, -1); }
    }
}
