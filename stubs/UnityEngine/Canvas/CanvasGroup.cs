// Stand-in for Unity's UnityEngine.CanvasGroup: group alpha and interaction flags, held as set.
namespace UnityEngine
{
    public sealed class CanvasGroup : Behaviour
    {
        public float alpha { get; set; } = 1f;
        public bool interactable { get; set; } = true;
        public bool blocksRaycasts { get; set; } = true;
        public bool ignoreParentGroups { get; set; }
    }
}
