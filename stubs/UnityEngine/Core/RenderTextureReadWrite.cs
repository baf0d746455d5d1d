// Stand-in for Unity's UnityEngine.RenderTextureReadWrite: the colour-space conversion mode of a
// render texture (an enum; nothing is rendered).
namespace UnityEngine
{
    public enum RenderTextureReadWrite
    {
        Default = 0,
        Linear = 1,
        sRGB = 2,
    }
}
