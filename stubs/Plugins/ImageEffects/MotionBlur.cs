// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.MotionBlur: holds its blur amount;
// draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class MotionBlur : MonoBehaviour
    {
        public float blurAmount = 0.8f;
        public bool extraBlur = false;
    }
}
