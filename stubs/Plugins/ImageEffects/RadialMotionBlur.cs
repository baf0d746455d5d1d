// Stand-in for the radial motion blur image effect the project adds to Standard Assets'
// UnityStandardAssets.ImageEffects: holds its intensity; draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class RadialMotionBlur : MonoBehaviour
    {
        public float Intensity = 0f;
    }
}
