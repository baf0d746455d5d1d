// Stand-in for the EnhancedScroller plug-in's cell view base component.
using UnityEngine;

namespace EnhancedUI.EnhancedScroller
{
    public class EnhancedScrollerCellView : MonoBehaviour
    {
    }
}
