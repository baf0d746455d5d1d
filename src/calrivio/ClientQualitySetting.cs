/*
 * Implements IQualitySetting by forwarding the configured level from GlobalQualitySettings and the
 * device's actual level from QualityInfluenceable.
 */
namespace calrivio
{
    public class ClientQualitySetting : IQualitySetting
    {
        public ClientQualitySetting()
        {

        }

        //获取画质等级
        public int qualityLevel
        {
            get { return GlobalQualitySettings.qualityLevel; }
        }

        //获取当前设备的真实画质等级
        public QualityLevel GetCurrentQualityLevel()
        {
            return QualityInfluenceable.GetCurrentQualityLevel();
        }

    }

}
