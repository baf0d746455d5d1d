// Stand-in for Unity's UnityEngine.Camera: its settings, and the projections between world,
// viewport and screen space (perspective or orthographic, from its transform, field of view and
// the screen or target size). It renders nothing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public float depth { get; set; }
        public float fieldOfView { get; set; } = 60f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }

        public int pixelWidth { get { return (int)((targetTexture != null ? targetTexture.width : Screen.width) * rect.width); } }
        public int pixelHeight { get { return (int)((targetTexture != null ? targetTexture.height : Screen.height) * rect.height); } }
        public float aspect { get { return pixelHeight == 0 ? 1f : (float)pixelWidth / pixelHeight; } }

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera c in allCameras) if (c.CompareTag("MainCamera")) return c;
                return null;
            }
        }
        public static Camera[] allCameras
        {
            get
            {
                var list = new List<Camera>();
                foreach (Camera c in FindObjectsOfType<Camera>()) if (c.isActiveAndEnabled) list.Add(c);
                list.Sort((a, b) => a.depth.CompareTo(b.depth));
                return list.ToArray();
            }
        }

        /// <summary>
        /// Renders one frame as the host does for each enabled camera: no pixels, but the image
        /// effects on the camera get OnRenderImage(source, destination) in order, each fed the one
        /// before's output; the last output is what the screen (or target texture) would show.
        /// </summary>
        public void Render()
        {
            RenderTexture src = RenderTexture.GetTemporary(pixelWidth, pixelHeight, 24);
            foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
            {
                if (!mb.isActiveAndEnabled) continue;
                MethodInfo m = mb.GetType().GetMethod("OnRenderImage", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(RenderTexture), typeof(RenderTexture) }, null);
                if (m == null) continue;
                RenderTexture dst = RenderTexture.GetTemporary(pixelWidth, pixelHeight, 0);
                try { m.Invoke(mb, new object[] { src, dst }); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, mb); }
                RenderTexture.ReleaseTemporary(src);
                src = dst;
            }
            RenderTexture.ReleaseTemporary(src);
        }

        // Half extents of the view at distance 1 (perspective) or in world units (orthographic).
        Vector2 HalfView()
        {
            float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector2(h * aspect, h);
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfView();
            float d = orthographic || p.z == 0f ? 1f : p.z;
            return new Vector3(p.x / d / half.x * 0.5f + 0.5f, p.y / d / half.y * 0.5f + 0.5f, p.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfView();
            float d = orthographic ? 1f : position.z;
            var p = new Vector3((position.x - 0.5f) * 2f * half.x * d, (position.y - 0.5f) * 2f * half.y * d, position.z);
            return transform.position + transform.rotation * p;
        }
        /// <summary>
        /// The camera's rect origin is not added, so screen points here are relative to the
        /// camera's own corner. In Unity they are offset by its pixel rect.
        /// </summary>
        public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * pixelWidth, position.y * pixelHeight, position.z); }
        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            return new Vector3(pixelWidth == 0 ? 0f : position.x / pixelWidth, pixelHeight == 0 ? 0f : position.y / pixelHeight, position.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 position) { return ViewportToScreenPoint(WorldToViewportPoint(position)); }
        public Vector3 ScreenToWorldPoint(Vector3 position) { return ViewportToWorldPoint(ScreenToViewportPoint(position)); }
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(position.x, position.y, 1f));
            // For a perspective camera this ray starts at the camera position, and an orthographic
            // ray starts in the camera's own plane. Unity starts both on the near clip plane.
            return orthographic ? new Ray(near - transform.forward, transform.forward) : new Ray(transform.position, near - transform.position);
        }
        public Ray ScreenPointToRay(Vector3 position) { return ViewportPointToRay(ScreenToViewportPoint(position)); }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    [System.Flags] public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }
}
