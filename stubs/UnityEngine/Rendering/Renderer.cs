// Stand-in for Unity's UnityEngine.Renderer: holds the values the code sets (enabled, shadows,
// property block); draws nothing.
namespace UnityEngine
{
    public class Renderer : Component
    {
        readonly MaterialPropertyBlock m_Block = new MaterialPropertyBlock();

        public bool enabled { get; set; } = true;
        public Rendering.ShadowCastingMode shadowCastingMode { get; set; } = Rendering.ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;

        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.CopyFrom(m_Block); }
        public void SetPropertyBlock(MaterialPropertyBlock properties)
        {
            if (properties == null) m_Block.Clear();
            else m_Block.CopyFrom(properties);
        }
    }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }
}
