// Stand-in for Unity's UnityEngine.UI.HorizontalLayoutGroup (settings only).
namespace UnityEngine.UI
{
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup { }
}
