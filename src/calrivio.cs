/*
 * Wraps two native services behind static facades. One class forwards push-notification calls to
 * JPushBinding, and the other reports analytics events to an Android Java helper class. The
 * analytics class chooses its Java backend once, in its static constructor, from two application
 * meta values. It keeps that choice in a single static field that every reporting method reads.
 * When no backend was chosen, every reporting method returns without doing anything, and any
 * exception from a Java call is logged and not passed on, so callers may skip checking isVALID.
 */
using UnityEngine;
using JPush;
using System.Security.Cryptography;
using LitJson;
using calrivio;
using UnityEngine.Purchasing;
using UnityEngine.Networking;
using UnityEngine.Purchasing.Security;

/// <summary>
/// Most members pass their arguments unchanged to the JPushBinding method of the same name. The tag
/// methods first copy their array into a list.
/// </summary>
public static class calrivioJPushUtil
{
	public static void SetDebug(bool enable)
	{
		JPushBinding.SetDebug(enable);
	}
	public static string GetRegistrationId()
	{
		return JPushBinding.GetRegistrationId();
	}
	public static void GetAllTags(int sequence)
	{
		JPushBinding.GetAllTags(sequence);
	}
	public static void GetAlias(int sequence)
	{
		JPushBinding.GetAlias(sequence);
	}
	public static void SetTags(int sequence, string[] tags)
	{
		// The array is copied into a new List<string> because the binding takes a list. AddTags
		// and DeleteTags do the same. A null array makes the List constructor throw
		// ArgumentNullException before the binding is reached.
		JPushBinding.SetTags(sequence,new System.Collections.Generic.List<string>(tags));
	}
	public static void AddTags(int sequence, string[] tags)
	{
		JPushBinding.AddTags(sequence,new System.Collections.Generic.List<string>(tags));
	}
	public static void DeleteTags(int sequence, string[] tags)
	{
		JPushBinding.DeleteTags(sequence,new System.Collections.Generic.List<string>(tags));
	}
	public static void CleanTags(int sequence)
	{
		JPushBinding.CleanTags(sequence);
	}
	public static void SetAlias(int sequence, string alias)
	{
		JPushBinding.SetAlias(sequence,alias);
	}
	public static void DeleteAlias(int sequence)
	{
		JPushBinding.DeleteAlias(sequence);
	}
	public static void StopPush()
	{
		JPushBinding.StopPush();
	}
	public static void ResumePush()
	{
		JPushBinding.ResumePush();
	}
	public static bool IsPushStopped()
	{
		return JPushBinding.IsPushStopped();
	}
	public static void SetPushTime(string days, int startHour, int endHour)
	{
		JPushBinding.SetPushTime(days,startHour,endHour);
	}
	public static void SetSilenceTime(int startHour, int startMinute, int endHour, int endMinute)
	{
		JPushBinding.SetSilenceTime(startHour,startMinute,endHour,endMinute);
	}
	public static void SetLatestNotificationNumber(int num)
	{
		JPushBinding.SetLatestNotificationNumber(num);
	}
	public static void AddLocalNotification(int builderId, string content, string title, int nId, int broadcastTime, string extrasStr)
	{
		JPushBinding.AddLocalNotification(builderId, content, title, nId, broadcastTime, extrasStr);
	}
	public static void AddLocalNotificationByDate(int builderId, string content, string title, int nId,
	                                          int year, int month, int day, int hour, int minute, int second, string extrasStr)
	{
		JPushBinding.AddLocalNotificationByDate(builderId, content, title, nId, year, month, day, hour, minute, second, extrasStr);
	}
	public static void RemoveLocalNotification(int notificationId)
	{
		JPushBinding.RemoveLocalNotification(notificationId);
	}
	public static void ClearNotificationById(int notificationId)
	{
		JPushBinding.ClearNotificationById(notificationId);
	}
	public static bool GetConnectionState()
	{
		return JPushBinding.GetConnectionState();
	}
	public static void ClearAllNotifications()
	{
		JPushBinding.ClearAllNotifications();
	}
	public static void ClearLocalNotifications()
	{
		JPushBinding.ClearLocalNotifications();
	}

	public static void SendLocalNotification(string localParams)
	{
		
	}
	
	public static void SetLocalNotification(int delay, string content, int badge, string idKey)
	{
		
	}
	
	public static void DeleteLocalNotificationWithIdentifierKey(string idKey)
	{
		
	}
	
	public static void SetApplicationIconBadgeNumber(int badge)
	{
		
	}
	
	public static int GetApplicationIconBadgeNumber()
	{
		return 0;
	}
	
	public static void RequestPermission()
	{
		JPushBinding.RequestPermission();
	}
	
	public static void SetBadge(int badge)
	{
		
	}
	
	public static void ResetBadge()
	{
		
	}
}

/// <summary>
/// Holds at most one Java helper class, chosen on first use, and every reporting call below goes
/// through it.
/// </summary>
public static class calrivioReportDataHelper
{
	/// <summary>
	/// Null means reporting is disabled. That happens when neither meta value was set, the chosen
	/// Java class could not be loaded, or setup threw. isVALID reports this state.
	/// </summary>
	private static AndroidJavaClass com_q1_sdk_ReportDataHelper = null;

	/// <summary>
	/// Runs once, before the first access to any member, so the backend choice is fixed for the
	/// life of the process.
	/// </summary>
	static calrivioReportDataHelper()
	{
		// The outer try keeps any exception out of the static constructor, where it would
		// otherwise surface as a TypeInitializationException on every later use of the class. On
		// failure the field stays null and every call becomes a no-op.
		try
		{
			// Both start empty, so a lookup that throws leaves them reading as not configured.
			string thinkUrl = string.Empty;
			string oldSensorsUrl = string.Empty;
				
			// Utils reads the two keys through getMetaValue, passing the Unity activity and 0. The
			// using block disposes the Java class reference once both values are read.
			using (var androidJC = new AndroidJavaClass("com.glacier.lwsy.rel.Utils"))
			{
				thinkUrl = androidJC.CallStatic<string>("getMetaValue", calrivioLuaAndroid.unityPlayerActivity, "Q1_THINKING_URL", 0);
				oldSensorsUrl = androidJC.CallStatic<string>("getMetaValue", calrivioLuaAndroid.unityPlayerActivity, "Q1_SensorsDataURL", 0);

				Debug.Log("thinkUrl := " + thinkUrl);
				Debug.Log("oldSensorsUrl := " + oldSensorsUrl);
			}	
				
			// The thinking URL takes priority. For example, with both URLs set and
			// ReportDataHelper loadable, SensorsDataHelper is never tried.
			if (!string.IsNullOrEmpty(thinkUrl))
			{
				try
				{
					// If the class cannot be found, the catch resets the field to null, so the
					// fallback below still gets its chance.
					com_q1_sdk_ReportDataHelper = new AndroidJavaClass("com.q1.sdk.ReportDataHelper");
				}
				catch (System.Exception)
				{
					com_q1_sdk_ReportDataHelper = null;
				}
			}
					
			// Fallback, reached when the thinking URL was empty or its class failed to load, and
			// used only if the sensors URL is non-empty. For example, an empty thinkUrl with
			// oldSensorsUrl set selects SensorsDataHelper. If that class fails to load, the outer
			// catch leaves the field null.
			if (null == com_q1_sdk_ReportDataHelper && !string.IsNullOrEmpty(oldSensorsUrl))
			{
				com_q1_sdk_ReportDataHelper = new AndroidJavaClass("com.q1.sdk.SensorsDataHelper");
			}
		}
		catch (System.Exception)
		{
		}
			
	}
	
	/// <summary>
	/// True once a backend was chosen. The reporting methods already return quietly when it is
	/// false, so this is only needed to branch on availability.
	/// </summary>
	public static bool isVALID()
	{
		return null != com_q1_sdk_ReportDataHelper;
	}

	/// <summary>
	/// 角色创建
	/// </summary>
	/// <param name="serverId">区服Id</param>
	/// <param name="serverName">区服名称</param>
	/// <param name="roleId">角色Id</param>
	/// <param name="roleName">角色名</param>
	/// <param name="level">玩家等级</param>
	/// <param name="vipLevel">VIP等级</param>
	/// <param name="totalRevenue">充值总额</param>
	/// <param name="gameUserId">游戏登录用户Id</param>
	/// <param name="user">登录渠道用户ID; pub平台: pubUserId   登录游戏的用户ID</param>
	public static void createRole(int serverId,string serverName,int roleId,string roleName,int level,int vipLevel,int totalRevenue, int gameUserId, string user)
	{
		// Every reporting method starts with this guard: with no backend, the call is dropped
		// silently.
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// Arguments go in this exact order because the Java method is looked up by name and
			// parameter signature. Reordering them or changing a type, such as int to long, makes
			// the lookup fail at run time, and that failure only reaches the log below.
			com_q1_sdk_ReportDataHelper.CallStatic ("createRole"
			                                        , serverId
			                                        , serverName
			                                        , roleId
			                                        , roleName
			                                        , level
			                                        , vipLevel
			                                        , totalRevenue
			                                        , gameUserId
			                                        , user);
		}
		catch (System.Exception e)
		{
			// Logging instead of rethrowing means a failed report, including a signature mismatch,
			// never reaches the caller.
			Debug.LogException(e);
		}
	}
	
	/// <summary>
	/// 玩家登录时调用
	/// </summary>
	/// <param name="gameUserId">游戏登录用户Id</param>
	/// <param name="roleId">角色Id</param>
	/// <param name="roleName">角色名称</param>
	/// <param name="level">玩家等级</param>
	/// <param name="vipLevel">VIP等级</param>
	/// <param name="serverId">游戏区号</param>
	public static void login(int gameUserId, int roleId, string roleName, int level, int vipLevel, int serverId)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// The order differs from createRole: gameUserId comes first and serverId last, and
			// there is no server name or user string.
			com_q1_sdk_ReportDataHelper.CallStatic ("login"
			                                        , gameUserId
			                                        , roleId
			                                        , roleName
			                                        , level
			                                        , vipLevel
			                                        , serverId);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 玩家修改角色名时调用
	/// </summary>
	/// <param name="roleName">角色名称</param>
	public static void updateName(string roleName)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// Only the new name is sent; which role it applies to is left to the Java side.
			com_q1_sdk_ReportDataHelper.CallStatic ("updateName"
			                                        , roleName);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 事件创建时统一附加的公共属性
	/// </summary>
	/// <param name="properties">属性的JsonStr格式</param>
	public static void registerSuperProperties(string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// The JSON string is handed over as is, with no parsing or validation on this side.
			com_q1_sdk_ReportDataHelper.CallStatic ("registerSuperProperties"
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}
	
	/// <summary>
	/// 清空事件创建时统一附加的公共属性
	/// </summary>
	public static void clearSuperProperties()
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// Called with no arguments, so it resolves to the Java method with an empty parameter
			// list.
			com_q1_sdk_ReportDataHelper.CallStatic ("clearSuperProperties");
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 玩家升级时调用
	/// </summary>
	/// <param name="level">玩家等级</param>
	public static void levelUp(int level)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// Level is sent as a Java int, matching the int used for level in createRole and
			// login.
			com_q1_sdk_ReportDataHelper.CallStatic ("levelUp"
			                                        , level);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 玩家vip升级时调用
	/// </summary>
	/// <param name="vipLevel">玩家VIP等级</param>
	public static void vipLevelUp(int vipLevel)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("vipLevelUp"
			                                        , vipLevel);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// 上报自定义事件属性
	/// </summary>
	/// <param name="eventName">事件名</param>
	/// <param name="properties">属性的JsonStr格式</param>
	public static void track(string eventName, string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// The event name and the JSON properties string go across as two separate Java
			// strings.
			com_q1_sdk_ReportDataHelper.CallStatic ("track"
			                                        , eventName
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileAppend(string property,string value)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// Both values are strings, so this resolves to a Java profileAppend taking two String
			// parameters.
			com_q1_sdk_ReportDataHelper.CallStatic ("profileAppend"
			                                        , property
			                                        , value);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileIncrement(string property,long value)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// The long parameter type means the Java side is always resolved with a long, even
			// when the caller passes an int, because C# widens the value before the call.
			com_q1_sdk_ReportDataHelper.CallStatic ("profileIncrement"
			                                        , property
			                                        , value);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSet(string property,string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSet"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// The profileSet overloads differ only in the second argument's type. Unity builds the JNI
	/// signature from each argument's runtime type, so each one reaches the Java profileSet taking
	/// String, long, double or boolean.
	/// </summary>
	public static void profileSet(string property,long properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSet"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSet(string property,double properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSet"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSet(string property,bool properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSet"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// The single-argument form passes one string and resolves to a different Java overload from
	/// the two-argument forms above.
	/// </summary>
	public static void profileSet(string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSet"
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// The profileSetOnce overloads mirror the profileSet overloads one for one, only calling
	/// profileSetOnce instead.
	/// </summary>
	public static void profileSetOnce(string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSetOnce"
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSetOnce(string property ,string properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			// With two strings this matches the two-String Java overload, not the single-string
			// one above.
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSetOnce"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSetOnce(string property ,long properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSetOnce"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	public static void profileSetOnce(string property ,bool properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSetOnce"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}

	/// <summary>
	/// The double overload, like the others, picks its Java overload by argument type and not by
	/// method name.
	/// </summary>
	public static void profileSetOnce(string property ,double properties)
	{
		if (null == com_q1_sdk_ReportDataHelper)
		{
			return;
		}

		try
		{
			com_q1_sdk_ReportDataHelper.CallStatic ("profileSetOnce"
			                                        , property
			                                        , properties);
		}
		catch (System.Exception e)
		{
			Debug.LogException(e);
		}
	}
}
