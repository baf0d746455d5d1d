/*
 * Shows or hides two arrow objects on an EnhancedScroller to hint at more content toward the start
 * or the end. Both arrows start hidden. When scrolling begins they are hidden and the normalized
 * position is saved. When it stops, the end position decides which arrows show, unless the
 * position barely moved. Each time the EnhancedListView hands out a cell, the far arrow is shown
 * or hidden by comparing the last cell offset with the scroll rect size. Handlers are added in
 * OnEnable and removed in OnDisable.
 */
using EnhancedUI.EnhancedScroller;
using EnhancedUI.EnhancedScroller.Extension;
using UnityEngine;
using UnityEngine.Events;

namespace calrivio
{
    [RequireComponent(typeof(EnhancedScroller))]
    public class ScrollArrow : MonoBehaviour
    {
        public GameObject m_topOrLeftArrowSprite;
        public GameObject m_bottomOrRightSprite;
        EnhancedScroller EnhanceScroll;

        EnhancedListView m_enhanceListView;
        void Start()
        {
            EnhanceScroll = GetComponent<EnhancedScroller>();
            m_enhanceListView = GetComponent<EnhancedListView>();
            SetBottomOrRightSpriteActive(false);
            SetTopOrLeftSpriteActive(false);
        }
        private void OnEnable()
        {
            // OnEnable can run before Start, so the components are fetched here as well. Without a
            // scroller, nothing is subscribed.
            if (null == EnhanceScroll)
            {
                EnhanceScroll = GetComponent<EnhancedScroller>();
                m_enhanceListView = GetComponent<EnhancedListView>();
            }
            if (null == EnhanceScroll) { return; }
            EnhanceScroll.scrollerScrollingChanged += ScrollRectChanged;
            if (null != m_enhanceListView)
            {
                m_enhanceListView.onGetCellView.AddListener(OnGetCellView);
            }
        }

        private void OnGetCellView(GameObject obj)
        {
            if (null != EnhanceScroll.CellViewOffsetArray
                && EnhanceScroll.CellViewOffsetArray.Count > 0)
            {
                // The last entry of the offset array is compared with the scroll rect size. For
                // example, 300 against a size of 400 hides the far arrow, while 600 shows it.
                if (EnhanceScroll.CellViewOffsetArray.Last() < EnhanceScroll.ScrollRectSize)
                {
                    SetBottomOrRightSpriteActive(false);
                }
                else
                {
                    SetBottomOrRightSpriteActive(true);
                }
            }
        }
        private void OnDisable()
        {
            if (null == EnhanceScroll) { return; }
            EnhanceScroll.scrollerScrollingChanged -= ScrollRectChanged;
            if (null != m_enhanceListView)
            {
                m_enhanceListView.onGetCellView.RemoveListener(OnGetCellView);
            }
        }
        /// <summary>
        /// Normalized position along the scroller's axis, or 0 when there is no ScrollRect.
        /// </summary>
        public float NormalLized
        {
            get
            {
                if (EnhanceScroll.ScrollRect != null)
                {
                    if (EnhanceScroll.scrollDirection == EnhancedScroller.ScrollDirectionEnum.Vertical)
                    {
                        return EnhanceScroll.ScrollRect.verticalNormalizedPosition;
                    }
                    else
                    {
                        return EnhanceScroll.ScrollRect.horizontalNormalizedPosition;
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// Position saved when scrolling began, compared with the position when scrolling ends.
        /// </summary>
        private float startNormalized;

        private void ScrollRectChanged(EnhancedScroller scroller, bool scrolling)
        {
            if (scrolling)
            {
                if (EnhanceScroll.ScrollRect != null)
                {
                    startNormalized = NormalLized;
                    SetTopOrLeftSpriteActive(false);
                    SetBottomOrRightSpriteActive(false);
                }
            }
            else
            {
                if (EnhanceScroll.ScrollRect != null)
                {
                    // A scroll that ends where it began leaves both arrows hidden, as they were
                    // when scrolling started.
                    if (Mathf.Abs(startNormalized - NormalLized) < 0.0001f)
                    {
                        return;
                    }
                    // In Unity, vertical normalized position 0 is the bottom and horizontal 0 is the
                    // left, so the horizontal position is mirrored; near 0 only the top or left arrow
                    // shows; near 1 only the far arrow.
                    float endPos = EnhanceScroll.scrollDirection == EnhancedScroller.ScrollDirectionEnum.Vertical
                        ? NormalLized : 1f - NormalLized;
                    // For example, a horizontal position of 0.995 gives endPos 0.005, so only the
                    // left arrow shows. A position of 0.5 gives 0.5, and both arrows show.
                    if (endPos < 0.01f)
                    {
                        SetTopOrLeftSpriteActive(true);
                        SetBottomOrRightSpriteActive(false);
                    }
                    else if (endPos > 0.99f)
                    {
                        SetTopOrLeftSpriteActive(false);
                        SetBottomOrRightSpriteActive(true);
                    }
                    else
                    {
                        SetTopOrLeftSpriteActive(true);
                        SetBottomOrRightSpriteActive(true);
                    }
                }
            }
        }

        private void SetBottomOrRightSpriteActive(bool state)
        {
            if (null != m_bottomOrRightSprite)
            {
                m_bottomOrRightSprite.SetActive(state);
            }
        }

        private void SetTopOrLeftSpriteActive(bool state)
        {
            if (null != m_topOrLeftArrowSprite)
            {
                m_topOrLeftArrowSprite.SetActive(state);
            }
        }
    }
}
