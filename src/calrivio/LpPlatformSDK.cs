using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Bridge to the publisher's loading hooks on the Android activity: the platform is told when
    /// the game's update starts (JiaZanBefore) and when it has finished (JiaZanAfter).
    /// </summary>
    public static class LpPlatformSDK
    {
        public static void SdkJiaZanBefore()
        {
            CallActivity("SdkJiaZanBefore");
        }

        public static void SdkJiaZanAfter()
        {
            CallActivity("SdkJiaZanAfter");
        }

        private static void CallActivity(string method)
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# LpPlatformSDK." + method + " calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call(method);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# LpPlatformSDK." + method + " EXCEPTION!");
            }
        }
    }
}
