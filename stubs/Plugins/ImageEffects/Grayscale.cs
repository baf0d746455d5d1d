// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.Grayscale (with the project's
// blend weight): holds its settings on the camera; draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class Grayscale : MonoBehaviour
    {
        public Texture textureRamp;
        public float rampOffset;
        /// <summary>How much of the grey image is blended over the original (0..1).</summary>
        public float m_Weights = 1f;
    }
}
