// Stand-in for Unity's UnityEngine.RectOffset (the type a DOTween getter/setter carries).
namespace UnityEngine
{
    public class RectOffset
    {
    }
}
