// Stand-in for the planar mirror-reflection script (a third-party sample component): holds the
// settings the code sets and reads; renders no reflection.
using UnityEngine;

public class MirrorReflection : MonoBehaviour
{
    public bool m_DisablePixelLights = true;
    public int m_TextureSize = 256;
    public float m_ClipPlaneOffset = 0.07f;
    public LayerMask m_ReflectLayers = -1;

    public void OnWillRenderObject()
    {
    }
}
