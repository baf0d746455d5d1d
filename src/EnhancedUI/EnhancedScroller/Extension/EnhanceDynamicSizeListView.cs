/*
 * Extends the list view so each data index can have its own cell height, stored in an array sized
 * to the cell count. Callers set heights per index, and the scroller reads them back through
 * GetCellViewSize. Indices beyond the array fall back to the shared m_CellViewSize, and entries
 * never set read as 0.
 */
using UnityEngine;
using UnityEngine.Events;


namespace EnhancedUI.EnhancedScroller.Extension
{
    public class EnhanceDynamicSizeListView : EnhancedListView
    {
        private float[] cellSizeHeightList = null;

        /// <summary>
        /// The reload flag is not used here. Changing the count allocates a fresh zeroed height
        /// array, so every height has to be set again afterwards.
        /// </summary>
        public override void SetCellCount(int cellCount, bool reload)
        {
            if (cellCount != m_CellCount)
            {
                m_CellCount = cellCount;

                if (m_CellCount < 0)
                {
                    m_CellCount = 0;
                }

                cellSizeHeightList = new float[m_CellCount];
            }
        }

        public void SetCellHeight(float height, int dataIndex)
        {
            if (null == cellSizeHeightList)
            {
                cellSizeHeightList = new float[m_CellCount];
            }

            // Indices at or past the array length are ignored without notice.
            if (cellSizeHeightList.Length > dataIndex)
            {
                cellSizeHeightList[dataIndex] = height;
            }
        }

        public float GetCellHeight(int dataIndex)
        {
            if (null == cellSizeHeightList || dataIndex >= cellSizeHeightList.Length)
            {
                // -1 signals that no height is stored, as distinct from 0, which is an entry that
                // was never set.
                return -1;
            }

            return cellSizeHeightList[dataIndex];
        }

        public override float GetCellViewSize(EnhancedScroller scroller, int dataIndex)
        {
            if (null != cellSizeHeightList && cellSizeHeightList.Length > dataIndex)
            {
                return cellSizeHeightList[dataIndex];
            }

            return m_CellViewSize;
        }
        protected override void Start()
        {
            if (null == cellSizeHeightList)
            {
                cellSizeHeightList = new float[m_CellCount];
            }
            base.Start();
        }
    }
}
