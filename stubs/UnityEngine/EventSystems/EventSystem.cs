// Stand-in for Unity's UnityEngine.EventSystems.EventSystem: the current event system and a
// raycast over the UI: every active Graphic that is a raycast target and whose rect holds the
// screen point, the topmost (highest depth) first. No input module runs; drivers send the events.
using System.Collections.Generic;
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class EventSystem : UIBehaviour
    {
        static EventSystem s_Current;
        public static EventSystem current
        {
            get { return s_Current != null ? s_Current : (s_Current = FindObjectOfType<EventSystem>()); }
            set { s_Current = value; }
        }

        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) { currentSelectedGameObject = selected; }

        protected override void OnEnable() { if (s_Current == null) s_Current = this; }
        protected override void OnDisable() { if (s_Current == this) s_Current = null; }

        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (Graphic g in FindObjectsOfType<Graphic>())
            {
                if (!g.raycastTarget || !g.IsActive() || g.depth < 0) continue;
                Canvas canvas = g.canvas;
                Camera cam = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
                if (!RectTransformUtility.RectangleContainsScreenPoint(g.rectTransform, eventData.position, cam)) continue;
                raycastResults.Add(new RaycastResult { gameObject = g.gameObject, module = cam, depth = g.depth, screenPosition = eventData.position });
            }
            raycastResults.Sort((a, b) => b.depth.CompareTo(a.depth));
        }

        public bool IsPointerOverGameObject()
        {
            var results = new List<RaycastResult>();
            RaycastAll(new PointerEventData(this) { position = Input.mousePosition }, results);
            return results.Count > 0;
        }
    }
}
