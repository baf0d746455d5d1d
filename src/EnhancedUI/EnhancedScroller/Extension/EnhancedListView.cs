/*
 * Drives an EnhancedScroller with one cell prefab of a fixed size by acting as its delegate. Start
 * hooks this component into the scroller, which then asks it for the cell count, each cell's size
 * and each cell view. Cell views come from the scroller's GetCellView, get a name and indices, and
 * are then passed to onGetCellView listeners, which fill in their content. SetCellCount changes
 * the count and can trigger a reload. Visibility changes raise onCellViewVisiable for cells that
 * became active.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using LuaInterface;

namespace EnhancedUI.EnhancedScroller.Extension
{
    public class EnhancedListView : MonoBehaviour, IEnhancedScrollerDelegate
    {
        /// <summary>
        /// The enhanced scroller driven by this list view
        /// </summary>
        public EnhancedScroller m_Scroller;
        

        /// <summary>
        /// The size of the cell
        /// </summary>
        [NoToLuaAttribute]
        public float m_CellViewSize;
        public int m_CellCount = 0;

        /// <summary>
        /// The prefab (cell) to be used inside the scroller
        /// </summary>
        public EnhancedListViewCell m_CellViewPrefab;


        #region 扩展回调

        [HideInInspector]
        public GameObjectEvent onGetCellView;
        [HideInInspector]
        public GameObjectEvent onCellViewVisiable;
        [HideInInspector]
        public UnityEvent onReloadData;
        #endregion
        #region 属性
        public int CellCount
        {
            get { return m_CellCount; }
        }

        #endregion
        #region
        /// <summary>
        /// Negative counts are clamped to 0. When reload is requested, ReloadData is called even if
        /// the count is unchanged.
        /// </summary>
        public virtual void SetCellCount(int cellCount, bool reload)
        {
            if (cellCount != m_CellCount)
            {
                m_CellCount = cellCount;

                if (m_CellCount < 0)
                {
                    m_CellCount = 0;
                }
            }

            if (reload && null != m_Scroller)
            {
                m_Scroller.ReloadData();
            }
        }
        public EnhancedListViewCell CellViewPrefab
        {
            get { return m_CellViewPrefab; }
        }

        public virtual int GetNumberOfCells(EnhancedScroller scroller)
        {
            return m_CellCount;
        }

        public virtual float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            return m_CellViewSize;
        }

        public virtual EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex)
        {
            // The name and both indices are set on the instance before listeners run, so a
            // listener can read which item the cell stands for.
            EnhancedScrollerCellView cellView = scroller.GetCellView(m_CellViewPrefab, cellIndex);

            cellView.name = "Cell " + dataIndex.ToString();
            cellView.dataIndex = dataIndex;
            cellView.cellIndex = cellIndex;

            // Listeners are told only about cells that are EnhancedListViewCell instances. Other
            // cell view types are returned without notice.
            EnhancedListViewCell cell = cellView as EnhancedListViewCell;
            if (null != cell)
            {
                if (null != onGetCellView)
                {
                    onGetCellView.Invoke(cell.gameObject);
                }
            }

            return cellView;
        }
        public virtual void OnReloadData()
        {
            if (null != onReloadData)
            {
                onReloadData.Invoke();
            }
        }
        protected virtual void OnCellViewVisibilityChanged(EnhancedScrollerCellView cellView)
        {
            if (null == cellView)
            {
                return;
            }

            if (null == onCellViewVisiable)
            {
                return;
            }

            // Only cells that became active raise the event. Cells leaving view are not reported.
            if (cellView.active)
            {
                onCellViewVisiable.Invoke(cellView.gameObject);
            }
        }
        #endregion


        #region
        /// <summary>
        /// Falls back to an EnhancedScroller on the same GameObject, and wires nothing if none is
        /// found. Assigning cellViewVisibilityChanged replaces any handler set on it before.
        /// </summary>
        protected virtual void Start()
        {
            if (null == m_Scroller)
            {
                m_Scroller = GetComponent<EnhancedScroller>();
            }

            if (null != m_Scroller)
            {
                m_Scroller.Delegate = this;
                m_Scroller.cellViewVisibilityChanged = OnCellViewVisibilityChanged;
            }
        }
        #endregion
    }
}
