// Stand-in for Unity's UnityEngine.UI.ILayoutElement: an element the layout system sizes.
namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
    }
}
