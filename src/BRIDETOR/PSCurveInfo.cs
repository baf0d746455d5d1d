using UnityEngine;
namespace BRIDETOR
{
    /// <summary>
    /// Save info for particle system of each frame.
    /// </summary>
    public class PSCurveInfo
    {
        /// <summary>
        /// Plain data holder with no behaviour; callers write fields directly.
        /// </summary>
        public Vector3 pos;
        public Vector3 dir;
        public bool isOver;
    }
}
