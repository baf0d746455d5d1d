// Stand-in for Unity's UnityEngine.UI.LayoutGroup: padding and alignment, held as set; there is
// no layout engine here, so children keep the positions they are given.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class LayoutGroup : UIBehaviour, ILayoutElement
    {
        public RectOffset padding { get; set; } = new RectOffset();
        public TextAnchor childAlignment { get; set; }
        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }
        public virtual float minWidth { get { return 0f; } }
        public virtual float preferredWidth { get { return 0f; } }
        public virtual float flexibleWidth { get { return -1f; } }
        public virtual float minHeight { get { return 0f; } }
        public virtual float preferredHeight { get { return 0f; } }
        public virtual float flexibleHeight { get { return -1f; } }
        public virtual int layoutPriority { get { return 0; } }
    }
}
