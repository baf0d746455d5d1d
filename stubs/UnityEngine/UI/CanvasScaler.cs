// Stand-in for Unity's UnityEngine.UI.CanvasScaler: holds the reference resolution and the
// width/height match the code sets.
namespace UnityEngine.UI
{
    public class CanvasScaler : MonoBehaviour
    {
        public Vector2 referenceResolution { get; set; } = new Vector2(800f, 600f);
        public float matchWidthOrHeight { get; set; }
    }
}
