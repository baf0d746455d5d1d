using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// A component whose work depends on the graphics quality; the level in force is the
    /// configured one.
    /// </summary>
    public class QualityInfluenceable : MonoBehaviour
    {
        public static QualityLevel GetCurrentQualityLevel()
        {
            return (QualityLevel)GlobalQualitySettings.qualityLevel;
        }
    }
}
