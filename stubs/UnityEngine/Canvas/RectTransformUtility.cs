// Stand-in for Unity's UnityEngine.RectTransformUtility: screen points to a RectTransform's plane.
// With no camera (a screen-space overlay canvas) a screen point is the world point; with one, the
// point is cast from the camera onto the rect's plane.
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            if (cam == null) return true;
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Vector3 n = rect.rotation * Vector3.back;
            float denom = Vector3.Dot(n, ray.direction);
            if (Mathf.Abs(denom) < 1e-6f) return false;
            float t = Vector3.Dot(n, rect.position - ray.origin) / denom;
            worldPoint = ray.origin + ray.direction * t;
            return true;
        }

        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 world;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out world)) return false;
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 local;
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out local) && rect.rect.Contains(local);
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            return cam == null ? new Vector2(worldPoint.x, worldPoint.y) : (Vector2)cam.WorldToScreenPoint(worldPoint);
        }
    }
}
