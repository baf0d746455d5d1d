// Stand-in for Unity's UnityEngine.UI.CanvasScaler: in ScaleWithScreenSize mode it sets its
// canvas's scale factor from the screen and the reference resolution each frame, as Unity does.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }

        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;

        protected virtual void Update()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null) return;
            // ConstantPhysicalSize is treated like ConstantPixelSize here. Unity derives its
            // factor from the screen DPI.
            if (uiScaleMode != ScaleMode.ScaleWithScreenSize) { canvas.scaleFactor = scaleFactor; return; }
            float w = Screen.width / referenceResolution.x, h = Screen.height / referenceResolution.y;
            switch (screenMatchMode)
            {
                case ScreenMatchMode.Expand: canvas.scaleFactor = Mathf.Min(w, h); break;
                case ScreenMatchMode.Shrink: canvas.scaleFactor = Mathf.Max(w, h); break;
                default: canvas.scaleFactor = Mathf.Pow(2f, Mathf.Lerp(Mathf.Log(w, 2f), Mathf.Log(h, 2f), matchWidthOrHeight)); break;
            }
        }
    }
}
