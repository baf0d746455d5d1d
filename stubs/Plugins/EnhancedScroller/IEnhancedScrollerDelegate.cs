// Stand-in for the EnhancedScroller plug-in's delegate interface, as this project modified it: the
// scroller asks it for the cell count, sizes and views, and tells it when a reload is done.
namespace EnhancedUI.EnhancedScroller
{
    public interface IEnhancedScrollerDelegate
    {
        int GetNumberOfCells(EnhancedScroller scroller);
        float GetCellViewSize(EnhancedScroller scroller, int dataIndex);
        EnhancedScrollerCellView GetCellView(EnhancedScroller scroller, int dataIndex, int cellIndex);
        void OnReloadData();
    }
}
