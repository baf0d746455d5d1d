// Stand-in for Unity's UnityEngine.EventSystems event data: the values a pointer event carries.
namespace UnityEngine.EventSystems
{
    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left = 0, Right = 1, Middle = 2 }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { eligibleForClick = true; }

        public GameObject pointerEnter { get; set; }
        public GameObject pointerPress { get; set; }
        public GameObject pointerDrag { get; set; }
        public RaycastResult pointerCurrentRaycast { get; set; }
        public RaycastResult pointerPressRaycast { get; set; }
        public bool eligibleForClick { get; set; }
        public int pointerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public float clickTime { get; set; }
        public int clickCount { get; set; }
        public Vector2 scrollDelta { get; set; }
        public bool dragging { get; set; }
        public InputButton button { get; set; }
        /// <summary>
        /// Reads the camera straight from the raycast result, which holds a Camera here; in Unity
        /// the result's module is a raycaster, and this returns that raycaster's event camera.
        /// </summary>
        public Camera enterEventCamera { get { return pointerCurrentRaycast.module; } }
        public Camera pressEventCamera { get { return pointerPressRaycast.module; } }
    }

    public struct RaycastResult
    {
        GameObject m_GameObject;
        public GameObject gameObject { get { return m_GameObject; } set { m_GameObject = value; } }
        /// <summary>The camera of the canvas that was hit (null for a screen-space overlay canvas).</summary>
        public Camera module;
        public float distance;
        public int depth;
        public Vector2 screenPosition;
        public bool isValid { get { return m_GameObject != null; } }
        public void Clear() { this = default(RaycastResult); }
    }
}
