// Stand-in for Unity's UnityEngine.Canvas: its render settings, held as set. A canvas in screen
// space (overlay) puts its children's rects at screen coordinates; nothing is drawn.
namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public sealed class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public bool pixelPerfect { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
        public bool isRootCanvas { get { Transform p = transform.parent; return p == null || p.GetComponentInParent<Canvas>() == null; } }
        public Canvas rootCanvas
        {
            get
            {
                Canvas root = this;
                for (Transform t = transform.parent; t != null; t = t.parent) { Canvas c = t.GetComponent<Canvas>(); if (c != null) root = c; }
                return root;
            }
        }
        /// <summary>Rebuilds the meshes and materials of the dirty UI graphics now.</summary>
        public static void ForceUpdateCanvases() { UI.Graphic.RebuildDirty(); }
    }
}
