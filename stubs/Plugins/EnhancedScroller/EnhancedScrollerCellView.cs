// Stand-in for the EnhancedScroller plug-in's cell view base component, as this project modified it
// (the scroller calls RecycleCellView when it puts a cell view back in its pool).
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
        public string cellIdentifier;
        [System.NonSerialized] public int cellIndex;
        [System.NonSerialized] public int dataIndex;
        [System.NonSerialized] public bool active;

        public virtual void RefreshCellView() { }
        public virtual void RecycleCellView() { }
    }
}
