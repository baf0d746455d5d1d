// Stand-in for Unity's UnityEngine.UI.ScrollRect: the normalized scroll position (0..1 per axis;
// vertical 1 is the top) moves the content within the viewport; a drag moves it by the pointer's
// delta; each change invokes onValueChanged. No inertia or elasticity.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> { }

        public RectTransform content;
        public RectTransform viewport;
        public bool horizontal = true;
        public bool vertical = true;
        public MovementType movementType = MovementType.Elastic;
        public bool inertia = true;
        public float decelerationRate = 0.135f;
        public float scrollSensitivity = 1f;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
        Vector2 m_Normalized = new Vector2(0f, 1f);

        public ScrollRectEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }
        public Vector2 velocity { get; set; }
        public RectTransform viewRect { get { return viewport != null ? viewport : transform as RectTransform; } }
        public Vector2 normalizedPosition
        {
            // Returns the stored value; Unity derives it from the content's current position, so
            // here moving the content directly leaves it unchanged.
            get { return m_Normalized; }
            set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
        }
        public float horizontalNormalizedPosition { get { return m_Normalized.x; } set { SetNormalizedPosition(value, 0); } }
        public float verticalNormalizedPosition { get { return m_Normalized.y; } set { SetNormalizedPosition(value, 1); } }

        float Hidden(int axis)
        {
            if (content == null || viewRect == null) return 0f;
            return content.rect.size[axis] - viewRect.rect.size[axis];
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            if (m_Normalized[axis] == value) return;
            m_Normalized[axis] = value;
            float hidden = Hidden(axis);
            if (hidden > 0f)
            {
                Vector2 pos = content.anchoredPosition;
                pos[axis] = axis == 0 ? -value * hidden : (1f - value) * hidden;
                content.anchoredPosition = pos;
            }
            m_OnValueChanged.Invoke(m_Normalized);
        }

        public void StopMovement() { velocity = Vector2.zero; }

        public virtual void OnBeginDrag(PointerEventData eventData) { velocity = Vector2.zero; }
        public virtual void OnDrag(PointerEventData eventData)
        {
            for (int axis = 0; axis < 2; axis++)
            {
                if (axis == 0 ? !horizontal : !vertical) continue;
                float hidden = Hidden(axis);
                if (hidden <= 0f) continue;
                float v = m_Normalized[axis] - eventData.delta[axis] / hidden;
                // Elastic acts like Clamped here, with no overshoot, and velocity is never set, so
                // inertia does nothing.
                SetNormalizedPosition(movementType == MovementType.Unrestricted ? v : Mathf.Clamp01(v), axis);
            }
        }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}
