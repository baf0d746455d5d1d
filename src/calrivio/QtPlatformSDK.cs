using UnityEngine;

namespace calrivio
{
    public static class QtPlatformSDK
    {

        /// <summary>
        /// 平台SDK初始化
        /// </summary>
        public static void SdkInit()
        {
        }

        /// <summary>
        /// 平台SDK登录
        /// </summary>
        public static void SdkLogin()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkLogin calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                activity.Call("U8Login");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkLogin EXCEPTION!");
            }
        }

        /// <summary>
        /// 平台SDK退出登录
        /// </summary>
        public static void SdkLogout()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkLogout calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                activity.Call("U8Logout");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkLogout EXCEPTION!");
            }
        }

        /// <summary>
        /// 平台SDK支付
        /// </summary>
        public static void SdkPPP(string payJsonStr)
        {
            calrivioLogUtil.GLog("C# QtPlatformSDK.SdkPPP : payJsonStr := " + payJsonStr);
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkPay calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                activity.Call("U8Pay", payJsonStr);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkPay EXCEPTION!");
            }
        }

        //========= 平台周边 =============

        /// <summary>
        /// 打开账号中心
        /// </summary>
        public static void SdkShowAccountCenter()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkShowAccountCenter calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                activity.Call("U8ShowAccountCenter");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkShowAccountCenter EXCEPTION!");
            }
        }

        /// <summary>
        /// 执行特色功能
        /// </summary>
        public static void PerformFeature(string feature)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            try
            {
                calrivioLogUtil.GLog("QtPlatformSDK(C#).PerformFeature " + feature);

                AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
                if (activity == null)
                {
                    calrivioLogUtil.GError("QtPlatformSDK(C#).PerformFeature unityPlayerActivity is null");
                    return;
                }

                AndroidJavaClass specialFeature = new AndroidJavaClass("com.u8.sdk.plugin.U8SpecialInterface");
                if (specialFeature == null)
                {
                    calrivioLogUtil.GError("QtPlatformSDK(C#).PerformFeature not found U8SpecialInterface");
                    return;
                }

                AndroidJavaObject plugin = specialFeature.CallStatic<AndroidJavaObject>("getInstance");
                if (plugin == null)
                {
                    calrivioLogUtil.GError("QtPlatformSDK(C#).PerformFeature U8SpecialInterface instance is null");
                    return;
                }
                plugin.Call("performFeature", activity, feature);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "QtPlatformSDK(C#).PerformFeature Exception.");
            }
#endif
        }

        /// <summary>
        /// 标记角色
        /// </summary>
        public static void SdkSubmitExtraData(string dataStr)
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkSubmitExtraData calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                activity.Call("U8SubmitExtraData", dataStr);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkSubmitExtraData EXCEPTION!");
            }
        }

        /// <summary>
        /// 退出界面
        /// </summary>
        public static void SdkExit()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkExit calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                activity.Call("U8Exit");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkExit EXCEPTION!");
            }
        }

        /// <summary>
        /// 返回实名状态,
        /// 注意：实名制状态下，玩家未成年玩家不能登录游戏（退出游戏或调用登录接口处理）
        /// </summary>
        public static int SdkRealNameValue()
        {
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# U8PlatformSDK.SdkRealNameValue calrivioLuaAndroid.unityPlayerActivity is null");
                return 0;
            }

            try
            {
                int retValue = activity.Call<int>("U8RealNameValue");
                return retValue;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# U8PlatformSDK.SdkRealNameValue EXCEPTION!");
                return 0;
            }
        }

    };
}
