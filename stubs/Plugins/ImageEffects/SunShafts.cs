// Stand-in for Standard Assets' UnityStandardAssets.ImageEffects.SunShafts: holds the transform the
// shafts radiate from; draws nothing.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class SunShafts : MonoBehaviour
    {
        public Transform sunTransform;
    }
}
