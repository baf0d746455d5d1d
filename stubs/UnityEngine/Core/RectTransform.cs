// Stand-in for Unity's UnityEngine.RectTransform: anchors, pivot and size with the rect they give
// under the parent's rect; no layout engine.
namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_SizeDelta = new Vector2(100f, 100f), m_Pivot = new Vector2(0.5f, 0.5f), m_AnchoredPosition;

        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }

        public Vector2 anchorMin { get { return m_AnchorMin; } set { if (m_AnchorMin == value) return; m_AnchorMin = value; DimensionsChanged(); } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { if (m_AnchorMax == value) return; m_AnchorMax = value; DimensionsChanged(); } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { if (m_SizeDelta == value) return; m_SizeDelta = value; DimensionsChanged(); } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
        public Vector2 anchoredPosition
        {
            get { return m_AnchoredPosition; }
            // localPosition takes the anchored position as it is; in Unity that holds only when
            // the anchors' reference point lies on the parent's pivot, and otherwise the offset
            // between them is added.
            set { m_AnchoredPosition = value; Vector3 lp = localPosition; localPosition = new Vector3(value.x, value.y, lp.z); }
        }
        public Vector3 anchoredPosition3D
        {
            get { return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, localPosition.z); }
            set { anchoredPosition = new Vector2(value.x, value.y); Vector3 lp = localPosition; localPosition = new Vector3(lp.x, lp.y, value.z); }
        }

        // As Unity does: the components of a rect whose size changes are told
        // (OnRectTransformDimensionsChange), and so are those of the children it stretches.
        void DimensionsChanged()
        {
            if (gameObject == null || !gameObject.activeInHierarchy) return;
            gameObject.SendMessage("OnRectTransformDimensionsChange", null, SendMessageOptions.DontRequireReceiver);
            foreach (Transform c in m_Children.ToArray())
                if (c is RectTransform rt && (rt.m_AnchorMin.x != rt.m_AnchorMax.x || rt.m_AnchorMin.y != rt.m_AnchorMax.y)) rt.DimensionsChanged();
        }

        Vector2 ParentSize()
        {
            RectTransform p = parent as RectTransform;
            if (p == null) return new Vector2(Screen.width, Screen.height);
            Rect r = p.rect;
            return new Vector2(r.width, r.height);
        }
        public Rect rect
        {
            get
            {
                Vector2 ps = ParentSize();
                Vector2 size = new Vector2((m_AnchorMax.x - m_AnchorMin.x) * ps.x + m_SizeDelta.x, (m_AnchorMax.y - m_AnchorMin.y) * ps.y + m_SizeDelta.y);
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }
        public Vector2 offsetMin
        {
            get { return m_AnchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set { Vector2 d = value - offsetMin; sizeDelta = m_SizeDelta - d; anchoredPosition = m_AnchoredPosition + Vector2.Scale(d, Vector2.one - m_Pivot); }
        }
        public Vector2 offsetMax
        {
            get { return m_AnchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set { Vector2 d = value - offsetMax; sizeDelta = m_SizeDelta + d; anchoredPosition = m_AnchoredPosition + Vector2.Scale(d, m_Pivot); }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            Vector2 ps = ParentSize();
            int i = (int)axis;
            Vector2 sd = m_SizeDelta;
            sd[i] = size - ps[i] * (m_AnchorMax[i] - m_AnchorMin[i]);
            sizeDelta = sd;
        }
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float size)
        {
            int axis = (edge == Edge.Top || edge == Edge.Bottom) ? 1 : 0;
            bool end = edge == Edge.Top || edge == Edge.Right;
            float a = end ? 1f : 0f;
            Vector2 min = m_AnchorMin, max = m_AnchorMax; min[axis] = a; max[axis] = a; m_AnchorMin = min; m_AnchorMax = max;
            Vector2 sd = m_SizeDelta; sd[axis] = size; sizeDelta = sd;
            Vector2 ap = m_AnchoredPosition; ap[axis] = end ? -inset - size * (1f - m_Pivot[axis]) : inset + size * m_Pivot[axis];
            anchoredPosition = ap;
        }
        public void GetLocalCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = new Vector3(r.xMin, r.yMin); corners[1] = new Vector3(r.xMin, r.yMax);
            corners[2] = new Vector3(r.xMax, r.yMax); corners[3] = new Vector3(r.xMax, r.yMin);
        }
        public void GetWorldCorners(Vector3[] corners)
        {
            GetLocalCorners(corners);
            for (int i = 0; i < 4; i++) corners[i] = TransformPoint(corners[i]);
        }
        /// <summary>
        /// Empty, since rect is worked out on each read here; Unity recalculates its cached rects.
        /// </summary>
        public void ForceUpdateRectTransforms() { }
    }
}
