// Stand-in for the EnhancedScroller plug-in's scroller component (as this project modified it:
// GetCellView takes the cell index, CellViewOffsetArray is public) and its delegate types. A
// reload asks the delegate for the count and sizes, lays the cells out one after another in the
// ScrollRect's content and asks it for the views of the cells in the visible window; scrolling
// the ScrollRect moves the window, recycling the views that leave it. A drag on the scroller is
// its scrolling (no inertia here).
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace EnhancedUI.EnhancedScroller
{
    public delegate void CellViewVisibilityChangedDelegate(EnhancedScrollerCellView cellView);
    public delegate void ScrollerScrolledDelegate(EnhancedScroller scroller, Vector2 val, float scrollPosition);
    public delegate void ScrollerSnappedDelegate(EnhancedScroller scroller, int cellIndex, int dataIndex);
    public delegate void ScrollerScrollingChangedDelegate(EnhancedScroller scroller, bool scrolling);
    public delegate void ScrollerTweeningChangedDelegate(EnhancedScroller scroller, bool tweening);

    [RequireComponent(typeof(ScrollRect))]
    public class EnhancedScroller : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public enum ScrollDirectionEnum { Vertical, Horizontal }

        public ScrollDirectionEnum scrollDirection;
        public float spacing;
        public RectOffset padding = new RectOffset();
        public CellViewVisibilityChangedDelegate cellViewVisibilityChanged;
        public ScrollerScrolledDelegate scrollerScrolled;
        /// <summary>
        /// Snapping and tweening never run in this stub, so scrollerSnapped and
        /// scrollerTweeningChanged are never called. The plug-in's scroller calls them when it
        /// snaps or tweens.
        /// </summary>
        public ScrollerSnappedDelegate scrollerSnapped;
        public ScrollerScrollingChangedDelegate scrollerScrollingChanged;
        public ScrollerTweeningChangedDelegate scrollerTweeningChanged;

        IEnhancedScrollerDelegate m_Delegate;
        ScrollRect m_ScrollRect;
        float m_ScrollPosition;
        readonly SmallList<float> m_Sizes = new SmallList<float>();
        readonly SmallList<float> m_Offsets = new SmallList<float>();
        readonly SmallList<EnhancedScrollerCellView> m_Active = new SmallList<EnhancedScrollerCellView>();
        readonly SmallList<EnhancedScrollerCellView> m_Recycled = new SmallList<EnhancedScrollerCellView>();

        public IEnhancedScrollerDelegate Delegate { get { return m_Delegate; } set { m_Delegate = value; } }
        public ScrollRect ScrollRect { get { return m_ScrollRect != null ? m_ScrollRect : (m_ScrollRect = GetComponent<ScrollRect>()); } }
        public RectTransform Container { get { return ScrollRect.content; } }
        /// <summary>Where each cell ends along the scroll axis, from the content's start.</summary>
        public SmallList<float> CellViewOffsetArray { get { return m_Offsets; } }
        public int NumberOfCells { get { return m_Delegate != null ? m_Delegate.GetNumberOfCells(this) : 0; } }
        public bool IsScrolling { get; private set; }
        public int StartCellViewIndex { get { return m_Active.Count > 0 ? m_Active.First().cellIndex : 0; } }
        public int EndCellViewIndex { get { return m_Active.Count > 0 ? m_Active.Last().cellIndex : -1; } }
        public float ScrollRectSize
        {
            get { Rect r = ((RectTransform)ScrollRect.transform).rect; return scrollDirection == ScrollDirectionEnum.Vertical ? r.height : r.width; }
        }
        float ContentSize { get { return m_Offsets.Count > 0 ? m_Offsets.Last() + (scrollDirection == ScrollDirectionEnum.Vertical ? padding.bottom : padding.right) : 0f; } }
        public float ScrollSize { get { return Mathf.Max(ContentSize - ScrollRectSize, 0f); } }
        public float NormalizedScrollPosition { get { float s = ScrollSize; return s > 0f ? m_ScrollPosition / s : 0f; } }
        public float ScrollPosition
        {
            get { return m_ScrollPosition; }
            set
            {
                float s = ScrollSize;
                float n = s > 0f ? Mathf.Clamp(value, 0f, s) / s : 0f;
                if (scrollDirection == ScrollDirectionEnum.Vertical) ScrollRect.verticalNormalizedPosition = 1f - n;
                else ScrollRect.horizontalNormalizedPosition = n;
            }
        }

        void Awake()
        {
            ScrollRect sr = ScrollRect;
            if (sr.content == null)
            {
                var go = new GameObject("Container", typeof(RectTransform));
                go.transform.SetParent(sr.transform, false);
                sr.content = (RectTransform)go.transform;
            }
            sr.onValueChanged.AddListener(OnScrollRectValueChanged);
        }

        public void ReloadData(float scrollPositionFactor = 0f)
        {
            while (m_Active.Count > 0) Recycle(m_Active.Last());
            m_Sizes.Clear();
            m_Offsets.Clear();
            bool vertical = scrollDirection == ScrollDirectionEnum.Vertical;
            float offset = vertical ? padding.top : padding.left;
            int n = NumberOfCells;
            for (int i = 0; i < n; i++)
            {
                float size = m_Delegate.GetCellViewSize(this, i);
                m_Sizes.Add(size);
                offset += size;
                m_Offsets.Add(offset);
                offset += spacing;
            }
            RectTransform c = Container;
            c.sizeDelta = vertical ? new Vector2(c.sizeDelta.x, ContentSize) : new Vector2(ContentSize, c.sizeDelta.y);
            m_ScrollPosition = -1f;
            ScrollPosition = scrollPositionFactor * ScrollSize;
            UpdateScrollPosition();
            if (m_Delegate != null) m_Delegate.OnReloadData();
        }

        public void RefreshActiveCellViews()
        {
            for (int i = 0; i < m_Active.Count; i++) m_Active[i].RefreshCellView();
        }

        /// <summary>A recycled view of the prefab (the one last used for cellIndex first) or a new copy of it.</summary>
        public EnhancedScrollerCellView GetCellView(EnhancedScrollerCellView cellPrefab, int cellIndex)
        {
            EnhancedScrollerCellView view = null;
            for (int i = 0; i < m_Recycled.Count; i++)
            {
                EnhancedScrollerCellView r = m_Recycled[i];
                if (r.cellIdentifier != cellPrefab.cellIdentifier) continue;
                if (view == null || r.cellIndex == cellIndex) view = r;
            }
            if (view != null) m_Recycled.Remove(view);
            else
            {
                GameObject go = (GameObject)Instantiate(cellPrefab.gameObject, Container);
                view = go.GetComponent<EnhancedScrollerCellView>();
            }
            view.gameObject.SetActive(true);
            return view;
        }

        void OnScrollRectValueChanged(Vector2 val)
        {
            UpdateScrollPosition();
            if (scrollerScrolled != null) scrollerScrolled(this, val, m_ScrollPosition);
        }

        void UpdateScrollPosition()
        {
            float s = ScrollSize;
            m_ScrollPosition = scrollDirection == ScrollDirectionEnum.Vertical ? (1f - ScrollRect.verticalNormalizedPosition) * s : ScrollRect.horizontalNormalizedPosition * s;
            RefreshVisible();
        }

        void RefreshVisible()
        {
            float from = m_ScrollPosition, to = m_ScrollPosition + ScrollRectSize;
            for (int i = m_Active.Count - 1; i >= 0; i--)
            {
                int d = m_Active[i].dataIndex;
                if (d >= m_Offsets.Count || m_Offsets[d] <= from || m_Offsets[d] - m_Sizes[d] >= to) Recycle(m_Active[i]);
            }
            for (int d = 0; d < m_Offsets.Count && m_Delegate != null; d++)
            {
                float start = m_Offsets[d] - m_Sizes[d];
                if (m_Offsets[d] <= from || start >= to || IsActive(d)) continue;
                // This stub has no looping, so it passes the data index as the cell index as well.
                // When the plug-in's scroller loops, the cell index it passes runs past the data
                // count.
                EnhancedScrollerCellView view = m_Delegate.GetCellView(this, d, d);
                view.transform.SetParent(Container, false);
                RectTransform rt = view.transform as RectTransform;
                // Each view is placed directly by its anchoredPosition at the cell's start. For
                // example, in a vertical scroller a cell starting 120 units down gets y = -120.
                // The plug-in's scroller instead lays views out with a layout group on the
                // container and padder elements before and after them.
                if (rt != null) rt.anchoredPosition = scrollDirection == ScrollDirectionEnum.Vertical ? new Vector2(0f, -start) : new Vector2(start, 0f);
                view.active = true;
                Insert(view);
                if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
            }
        }

        bool IsActive(int dataIndex)
        {
            for (int i = 0; i < m_Active.Count; i++) if (m_Active[i].dataIndex == dataIndex) return true;
            return false;
        }
        void Insert(EnhancedScrollerCellView view)
        {
            m_Active.Add(view);
            for (int i = m_Active.Count - 1; i > 0 && m_Active[i - 1].dataIndex > view.dataIndex; i--) { m_Active[i] = m_Active[i - 1]; m_Active[i - 1] = view; }
        }

        void Recycle(EnhancedScrollerCellView view)
        {
            m_Active.Remove(view);
            view.RecycleCellView();
            view.active = false;
            view.gameObject.SetActive(false);
            m_Recycled.Add(view);
            if (cellViewVisibilityChanged != null) cellViewVisibilityChanged(view);
        }

        public void OnBeginDrag(PointerEventData eventData) { SetScrolling(true); }
        public void OnEndDrag(PointerEventData eventData) { SetScrolling(false); }
        void SetScrolling(bool scrolling)
        {
            if (IsScrolling == scrolling) return;
            IsScrolling = scrolling;
            if (scrollerScrollingChanged != null) scrollerScrollingChanged(this, scrolling);
        }
    }
}
