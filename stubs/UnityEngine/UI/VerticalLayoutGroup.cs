// Stand-in for Unity's UnityEngine.UI.VerticalLayoutGroup (settings only).
namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
}
