/*
 * Forwards game calls to Android Java code through Unity's AndroidJavaClass and AndroidJavaObject,
 * and sends Java results on to Lua. NiPlatformSDK reaches two Java targets: the player activity
 * from calrivioLuaAndroid, used for login and SdkPPP, and the static class behind Q1SDK, used for
 * the rest. Each wrapper logs and catches its own exceptions. When its target is missing or the
 * call throws, it returns an empty string, false or 0. PlatformSdkCallback takes JSON strings for
 * login, logout and pay results and passes them to SDKMgr functions in Lua. It also runs the
 * update hooks that SdkStartEventReport chooses by action name.
 */
using UnityEngine;

namespace calrivio
{
    public static class NiPlatformSDK
    {
        /// <summary>
        /// Holds the Java class handle once it is created; it stays null until a construction
        /// succeeds.
        /// </summary>
        private static AndroidJavaClass m_Q1SDK;
        private static AndroidJavaClass Q1SDK
        {
            get
            {
                // Construction is tried on every access while the field is null, so a lookup that
                // failed is tried again next time instead of being remembered.
                if (m_Q1SDK == null)
                {
                    try
                    {
                        // If creating the class throws, the exception is caught below, and the
                        // field stays null.
                        m_Q1SDK = new AndroidJavaClass("com.q1.sdk.Q1PlatformSDK");
                    }
                    catch (System.Exception ex)
                    {
                        calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Q1SDK EXCEPTION!");
                        // Callers treat null as the SDK being unavailable: each one logs and
                        // returns its own fallback value.
                        return null;
                    }
                }
                return m_Q1SDK;
            }
        }
        /// <summary>
        /// Always returns an empty string and makes no Java call.
        /// </summary>
        public static string iOS_NiSdk_Pid()
        {
            return string.Empty;
        }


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
            // Login and payment call methods on the player activity, not on the Q1SDK class. The
            // 'as' cast gives null when the stored object is null or is not an AndroidJavaObject.
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkLogin calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }

            try
            {
                // Calls the activity's instance method Q1Login with no arguments and ignores any
                // result.
                activity.Call("Q1Login");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkLogin EXCEPTION!");
            }
        }

        /// <summary>
        /// 平台SDK退出登录
        /// </summary>
        public static void SdkLogout()
        {
            // Logout goes to a static method on the Java class, unlike login, which goes to the
            // activity.
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkLogout Q1SDK is null");
                return;
            }
            try
            {
                sdk.CallStatic("logout");
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkLogout EXCEPTION!");
            }
        }

        /// <summary>
        /// 平台SDK支付
        /// </summary>
        public static void SdkPPP(
            int GameID,
            int ServerID,
            string UserID,
            // 支付金额，整数，单位：分
            int PayNum,
            // 商品描述
            string OrderItem,
            // 订单编号
            string OrderNo,
            // 签名结果
            string OrderSign,
            // 渠道计费ID
            string ProductID

        )
        {
            // Logs every argument, the order signature included, before the activity is checked.
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkPPP : GameID := " + GameID + " , ServerID := " + ServerID
                + " , UserID := " + UserID + " , PayNum := " + PayNum
                + " , OrderItem := " + OrderItem + " , OrderNo := " + OrderNo + " , OrderSign := " + OrderSign
                + " , ProductID := " + ProductID);
            // Without the activity, the payment request stops here after the log line above.
            AndroidJavaObject activity = calrivioLuaAndroid.unityPlayerActivity as AndroidJavaObject;
            if (activity == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkPay calrivioLuaAndroid.unityPlayerActivity is null");
                return;
            }
            try
            {
                // The Java method gets these seven values in this order, with the ints boxed. Any
                // change in their count or order has to match the Java method's signature.
                activity.Call("Q1ZF", new object[] { GameID, ServerID, UserID, PayNum, OrderItem, OrderNo, OrderSign });
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkPay EXCEPTION!");
            }
        }

        //========= 平台周边 =============

        /// <summary>
        /// 获取设备id
        /// </summary>
        /// <returns></returns>
        public static string Sdk_uuid()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_uuid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // The Java string is returned as given; an empty string stands for an unavailable
                // SDK or a failed call.
                string ret = sdk.CallStatic<string>("uuid");
                return ret;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_uuid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取平台ID
        /// </summary>
        /// <returns></returns>
        public static string Sdk_Pid()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // The Java side returns an int, which becomes decimal text; for example, 1001
                // becomes "1001". Empty text means the SDK was unavailable or the call threw.
                int pid = sdk.CallStatic<int>("pid");
                return pid.ToString();
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获得推荐ID
        /// </summary>
        /// <returns></returns>
        public static string Sdk_RecommendUserId()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // Same int-to-string conversion as Sdk_Pid, applied to the recommender value.
                int pid = sdk.CallStatic<int>("recommender");
                return pid.ToString();
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取渠道用户ID
        /// </summary>
        /// <returns></returns>
        public static string Sdk_Puid()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // puid arrives as an int and is returned as its decimal string.
                int puid = sdk.CallStatic<int>("puid");
                return puid.ToString();
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        public static string Sdk_Radid()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                // radid, and rsid below, are returned as Java strings with no conversion.
                string radid = sdk.CallStatic<string>("radid");
                return radid;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        public static string Sdk_Rsid()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_pid Q1SDK is null");
                return string.Empty;
            }
            try
            {
                string rsid = sdk.CallStatic<string>("rsid");
                return rsid;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return string.Empty;
            }
        }

        /// <summary>
        /// 开关DEBUG
        /// </summary>
        public static void SdkSetDebug(bool isDebug)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkSetDebug : " + isDebug);

            // If the SDK is missing, the flag is logged above but never reaches Java.
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkSetDebug Q1SDK is null");
                return;
            }
            try
            {
                // The bool is the Java method's only argument.
                sdk.CallStatic("setDebug", isDebug);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
            }
        }

        /// <summary>
        /// 是否DEBUG模式
        /// </summary>
        /// <returns></returns>
        public static bool SdkIsDebug()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkGetDebug Q1SDK is null");
                return false;
            }
            try
            {
                // false is also the fallback value, so a failed call looks the same as debug being
                // off.
                bool isDebug = sdk.CallStatic<bool>("isDebug");
                return isDebug;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Q1GetDebug EXCEPTION!");
                return false;
            }
        }

        /// <summary>
        /// 标记角色
        /// </summary>
        public static void SdkSetExtraData(int roleId, string extraData)
        {
            calrivioLogUtil.GLog("C# NiPlatformSDK.SdkSetExtraData : roleId := " + roleId + " , extraData := " + extraData);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkSetExtraData Q1SDK is null");
                return;
            }
            try
            {
                // roleId and extraData are passed in the same order as the C# parameters.
                sdk.CallStatic("setExtraData", roleId, extraData);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkSetExtraData EXCEPTION!");
            }
        }

        /// <summary>
        /// 修复游戏与资源使用日志统计
        /// </summary>
        public static void SdkStartEventReport(string action, string msg)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkStartEventReport : action := " + action + " , msg := " + msg);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkStartEventReport Q1SDK is null");
                return;
            }
            try
            {
                // The event is reported to Java before any local hook below runs.
                sdk.CallStatic("startEvent", action, msg);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkStartEventReport EXCEPTION!");
            }

            // The exception above is caught, so this switch runs even if startEvent threw; it is
            // skipped only when Q1SDK is null. Action values other than these three trigger no
            // hook.
            switch (action)
            {
                case "updateBegin":
                    {
                        // 更新开始
                        PlatformSdkCallback.DoUpdateBegin();
                    }
                    break;
                case "updateEnd":
                    {
                        // 更新成功
                        PlatformSdkCallback.DoUpdateEnd();
                    }
                    break;
                case "updateError":
                    {
                        // 更新失败
                        PlatformSdkCallback.DoUpdateError();
                    }
                    break;
            }
        }

        /// <summary>
        /// 角色&业务日志统计
        /// </summary>
        public static void SdkUserEventReport(string action, int serverId, int actorId, string actorName,
                                              int actorLevel, string user, string msg)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkUserEventReport : action := " + action + " , serverId := " + serverId
                + " , actorId := " + actorId + " , actorName := " + actorName + " , actorLevel := " + actorLevel
                + " , user := " + user + " , msg := " + msg);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkUserEventReport Q1SDK is null");
                return;
            }
            try
            {
                // The order differs from the C# signature: action moves from first place to sixth,
                // after user. The Java method therefore gets (serverId, actorId, actorName,
                // actorLevel, user, action, msg).
                sdk.CallStatic("userEvent", serverId, actorId, actorName, actorLevel, user, action, msg);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkUserEventReport EXCEPTION!");
            }
        }

        /// <summary>
        /// 角色日志统计
        /// </summary>
        public static void SdkRoleCreateInfo(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkRoleCreateInfo : serverID := " + serverID + " , roleID := " + roleID
                + " , roleName := " + roleName + " , level := " + level + " user := " + user);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleCreateInfo Q1SDK is null");
                return;
            }
            try
            {
                // Role create, role login and level-up each pass the same five values in parameter
                // order; only the Java method name differs.
                sdk.CallStatic("roleCreate", serverID, roleID, roleName, level, user);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkRoleCreateInfo EXCEPTION!");
            }
        }

        /// <summary>
        /// 角色登入日志
        /// </summary>
        public static void SdkRoleLoginInfo(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkRoleLoginInfo : serverID := " + serverID + " , roleID := " + roleID
                + " , roleName := " + roleName + " , level := " + level + " user := " + user);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleLoginInfo Q1SDK is null");
                return;
            }
            try
            {
                sdk.CallStatic("roleLogin", serverID, roleID, roleName, level, user);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.SdkRoleLoginInfo EXCEPTION!");
            }
        }

        /// <summary>
        /// 角色升级日志
        /// </summary>
        public static void SdkRoleLevelUp(int serverID, int roleID, string roleName, int level, string user)
        {
            calrivioLogUtil.DLog("C# NiPlatformSDK.SdkRoleLevelUp : serverID := " + serverID + " , roleID := " + roleID
                + " , roleName := " + roleName + " , level := " + level + " user := " + user);
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.SdkRoleLevelUp Q1SDK is null");
                return;
            }
            try
            {
                sdk.CallStatic("levelUp", serverID, roleID, roleName, level, user);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
            }
        }

        /// <summary>
        /// 检测载体(模拟器)
        /// </summary>
        public static bool Sdk_isEmulator()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_isEmulator Q1SDK is null");
                return false;
            }
            try
            {
                // false is also what comes back when the check cannot run, so it reads the same as
                // a real device.
                bool ret = sdk.CallStatic<bool>("isEmulator");
                return ret;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_pid EXCEPTION!");
                return false;
            }
        }

        /// <summary>
        /// 打开浏览器链接
        /// </summary>
        public static void Sdk_openUrl(string url)
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.openUrl Q1SDK is null");
                return;
            }
            try
            {
                // The url goes to Java unchanged and is not checked here.
                sdk.CallStatic("openUrl", url);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.openUrl EXCEPTION!");
            }
        }

        /// <summary>
        /// 进入游戏后 getIdAuth(); 获取登录时实名认证状态 返回1认证成功， 返回2 认证失败，返回0表示忽略不处理
        /// </summary>
        public static int Sdk_IdAuthValue()
        {
            AndroidJavaObject sdk = Q1SDK;
            if (sdk == null)
            {
                calrivioLogUtil.GError("C# Q1PlatformSDK.Sdk_realNameValue Q1SDK is null");
                return 0;
            }
            try
            {
                // The fallback 0 equals the value the summary lists as "ignore", so an unavailable
                // SDK is handled the same as an ignored status.
                int ret = sdk.CallStatic<int>("getIdAuth");
                return ret;
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# Q1PlatformSDK.Sdk_realNameValue EXCEPTION!");
                return 0;
            }
        }
    };

    /// <summary>
    /// Its private methods each take one string, the form Unity's SendMessage can call by name. The
    /// login, logout and pay handlers log the JSON and pass it to the SDKMgr function of the same
    /// name in Lua; the static Do methods serve SdkStartEventReport.
    /// </summary>
    internal class PlatformSdkCallback : MonoBehaviour
    {
        //========= 标准回调 =============
        //登录成功
        private void OnSdkLoginSuccess(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLoginSuccess : " + json);
            try
            {
                // The Lua function is reached by its dotted name. An error from the lookup or from
                // inside Lua is caught and logged, so it does not leave the callback.
                LuaHelper.INVOKE("SDKMgr.OnSdkLoginSuccess").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLoginSuccess EXCEPTION!");
            }
        }

        //登录失败
        private void OnSdkLoginFail(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLoginFail : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkLoginFail").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLoginFail EXCEPTION!");
            }
        }
        //注销
        private void OnSdkLogout(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkLogout : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkLogout").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkLogout EXCEPTION!");
            }
        }

        //支付成功
        private void OnSdkPaySuccess(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPaySuccess : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkPaySuccess").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPaySuccess EXCEPTION!");
            }
        }
        //支付取消
        private void OnSdkPayCancel(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPayCancel : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkPayCancel").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPayCancel EXCEPTION!");
            }
        }
        //支付失败
        private void OnSdkPayFail(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPayFail : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkPayFail").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPayFail EXCEPTION!");
            }
        }

        //支付未知
        private void OnSdkPayUnknown(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkPayUnknown : " + json);
            try
            {
                LuaHelper.INVOKE("SDKMgr.OnSdkPayUnknown").Call<string>(json);
            }
            catch (System.Exception ex)
            {
                calrivioLogUtil.GException(ex, "C# PlatformSdkCallback.OnSdkPayUnknown EXCEPTION!");
            }
        }

        //退出成功
        private void OnSdkExitSuccess(string json)
        {
            // Exit results are only logged; unlike the login and pay callbacks, nothing is sent to
            // Lua.
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkExitSuccess : " + json);
        }
        //退出失敗
        private void OnSdkExitFail(string json)
        {
            calrivioLogUtil.GLog("C# PlatformSdkCallback.OnSdkExitFail : " + json);
        }

        //========= 平台日志:供SdkStartEventReport以脚本方式调用 =============

        // 更新开始
        public static void DoUpdateBegin()
        {
            // Runs when SdkStartEventReport gets updateBegin, after startEvent has been reported,
            // and passes control to LpPlatformSDK.SdkJiaZanBefore.
            LpPlatformSDK.SdkJiaZanBefore();
        }
        // 更新成功
        public static void DoUpdateEnd()
        {
            // Runs on updateEnd and passes control to LpPlatformSDK.SdkJiaZanAfter.
            LpPlatformSDK.SdkJiaZanAfter();
        }
        // 更新失败
        public static void DoUpdateError()
        {

        }
    };

}
