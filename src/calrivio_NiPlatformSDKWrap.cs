using System;
using LuaInterface;

/// <summary>
/// Lua bindings for the static class calrivio.NiPlatformSDK. They are exposed as the global library
/// "NiPlatformSDK" and called with a dot, with no instance argument.
/// </summary>
public class calrivio_NiPlatformSDKWrap
{
	/// <summary>
	/// Delegates are held in static fields so the garbage collector cannot free them while native
	/// Lua still references them.
	/// </summary>
	private static LuaInterface.LuaCSFunction iosNiSdkPidFunction;
	private static LuaInterface.LuaCSFunction sdkInitFunction;
	private static LuaInterface.LuaCSFunction sdkLoginFunction;
	private static LuaInterface.LuaCSFunction sdkLogoutFunction;
	private static LuaInterface.LuaCSFunction sdkPPPFunction;
	private static LuaInterface.LuaCSFunction sdkUuidFunction;
	private static LuaInterface.LuaCSFunction sdkPidFunction;
	private static LuaInterface.LuaCSFunction sdkRecommendUserIdFunction;
	private static LuaInterface.LuaCSFunction sdkPuidFunction;
	private static LuaInterface.LuaCSFunction sdkRadidFunction;
	private static LuaInterface.LuaCSFunction sdkRsidFunction;
	private static LuaInterface.LuaCSFunction sdkSetDebugFunction;
	private static LuaInterface.LuaCSFunction sdkIsDebugFunction;
	private static LuaInterface.LuaCSFunction sdkSetExtraDataFunction;
	private static LuaInterface.LuaCSFunction sdkStartEventReportFunction;
	private static LuaInterface.LuaCSFunction sdkUserEventReportFunction;
	private static LuaInterface.LuaCSFunction sdkRoleCreateInfoFunction;
	private static LuaInterface.LuaCSFunction sdkRoleLoginInfoFunction;
	private static LuaInterface.LuaCSFunction sdkRoleLevelUpFunction;
	private static LuaInterface.LuaCSFunction sdkIsEmulatorFunction;
	private static LuaInterface.LuaCSFunction sdkOpenUrlFunction;
	private static LuaInterface.LuaCSFunction sdkIdAuthValueFunction;

	public static void Register(LuaState L)
	{
		// The function names between BeginStaticLibs and EndStaticLibs are the exact names Lua
		// scripts call, so renaming one here breaks those scripts.
		L.BeginStaticLibs("NiPlatformSDK");
		LuaInterface.LuaState luaState = L;
		string name = "iOS_NiSdk_Pid";
		if (calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.iOS_NiSdk_Pid);
		}
		luaState.RegFunction(name, calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction);
		LuaInterface.LuaState luaState2 = L;
		string name2 = "SdkInit";
		if (calrivio_NiPlatformSDKWrap.sdkInitFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkInitFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkInit);
		}
		luaState2.RegFunction(name2, calrivio_NiPlatformSDKWrap.sdkInitFunction);
		LuaInterface.LuaState luaState3 = L;
		string name3 = "SdkLogin";
		if (calrivio_NiPlatformSDKWrap.sdkLoginFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkLoginFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkLogin);
		}
		luaState3.RegFunction(name3, calrivio_NiPlatformSDKWrap.sdkLoginFunction);
		LuaInterface.LuaState luaState4 = L;
		string name4 = "SdkLogout";
		if (calrivio_NiPlatformSDKWrap.sdkLogoutFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkLogoutFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkLogout);
		}
		luaState4.RegFunction(name4, calrivio_NiPlatformSDKWrap.sdkLogoutFunction);
		LuaInterface.LuaState luaState5 = L;
		string name5 = "SdkPPP";
		if (calrivio_NiPlatformSDKWrap.sdkPPPFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPPPFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkPPP);
		}
		luaState5.RegFunction(name5, calrivio_NiPlatformSDKWrap.sdkPPPFunction);
		LuaInterface.LuaState luaState6 = L;
		string name6 = "Sdk_uuid";
		if (calrivio_NiPlatformSDKWrap.sdkUuidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkUuidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_uuid);
		}
		luaState6.RegFunction(name6, calrivio_NiPlatformSDKWrap.sdkUuidFunction);
		LuaInterface.LuaState luaState7 = L;
		string name7 = "Sdk_Pid";
		if (calrivio_NiPlatformSDKWrap.sdkPidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Pid);
		}
		luaState7.RegFunction(name7, calrivio_NiPlatformSDKWrap.sdkPidFunction);
		LuaInterface.LuaState luaState8 = L;
		string name8 = "Sdk_RecommendUserId";
		if (calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_RecommendUserId);
		}
		luaState8.RegFunction(name8, calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction);
		LuaInterface.LuaState luaState9 = L;
		string name9 = "Sdk_Puid";
		if (calrivio_NiPlatformSDKWrap.sdkPuidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPuidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Puid);
		}
		luaState9.RegFunction(name9, calrivio_NiPlatformSDKWrap.sdkPuidFunction);
		LuaInterface.LuaState luaState10 = L;
		string name10 = "Sdk_Radid";
		if (calrivio_NiPlatformSDKWrap.sdkRadidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRadidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Radid);
		}
		luaState10.RegFunction(name10, calrivio_NiPlatformSDKWrap.sdkRadidFunction);
		LuaInterface.LuaState luaState11 = L;
		string name11 = "Sdk_Rsid";
		if (calrivio_NiPlatformSDKWrap.sdkRsidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRsidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Rsid);
		}
		luaState11.RegFunction(name11, calrivio_NiPlatformSDKWrap.sdkRsidFunction);
		LuaInterface.LuaState luaState12 = L;
		string name12 = "SdkSetDebug";
		if (calrivio_NiPlatformSDKWrap.sdkSetDebugFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkSetDebugFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkSetDebug);
		}
		luaState12.RegFunction(name12, calrivio_NiPlatformSDKWrap.sdkSetDebugFunction);
		LuaInterface.LuaState luaState13 = L;
		string name13 = "SdkIsDebug";
		if (calrivio_NiPlatformSDKWrap.sdkIsDebugFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIsDebugFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkIsDebug);
		}
		luaState13.RegFunction(name13, calrivio_NiPlatformSDKWrap.sdkIsDebugFunction);
		LuaInterface.LuaState luaState14 = L;
		string name14 = "SdkSetExtraData";
		if (calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkSetExtraData);
		}
		luaState14.RegFunction(name14, calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction);
		LuaInterface.LuaState luaState15 = L;
		string name15 = "SdkStartEventReport";
		if (calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkStartEventReport);
		}
		luaState15.RegFunction(name15, calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction);
		LuaInterface.LuaState luaState16 = L;
		string name16 = "SdkUserEventReport";
		if (calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkUserEventReport);
		}
		luaState16.RegFunction(name16, calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction);
		LuaInterface.LuaState luaState17 = L;
		string name17 = "SdkRoleCreateInfo";
		if (calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleCreateInfo);
		}
		luaState17.RegFunction(name17, calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction);
		LuaInterface.LuaState luaState18 = L;
		string name18 = "SdkRoleLoginInfo";
		if (calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleLoginInfo);
		}
		luaState18.RegFunction(name18, calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction);
		LuaInterface.LuaState luaState19 = L;
		string name19 = "SdkRoleLevelUp";
		if (calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleLevelUp);
		}
		luaState19.RegFunction(name19, calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction);
		LuaInterface.LuaState luaState20 = L;
		string name20 = "Sdk_isEmulator";
		if (calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_isEmulator);
		}
		luaState20.RegFunction(name20, calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction);
		LuaInterface.LuaState luaState21 = L;
		string name21 = "Sdk_openUrl";
		if (calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_openUrl);
		}
		luaState21.RegFunction(name21, calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction);
		LuaInterface.LuaState luaState22 = L;
		string name22 = "Sdk_IdAuthValue";
		if (calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_IdAuthValue);
		}
		luaState22.RegFunction(name22, calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction);
		L.EndStaticLibs();
	}

	/// <summary>
	/// Every wrapper below checks for an exact argument count. Missing or extra arguments raise a
	/// Lua error before the SDK is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int iOS_NiSdk_Pid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.iOS_NiSdk_Pid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkInit(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.SdkInit();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkLogin(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.SdkLogin();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkLogout(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.NiPlatformSDK.SdkLogout();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkPPP(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 8);
			int serverId = (int)LuaDLL.luaL_checknumber(L, 1);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 2);
			// ToLua.CheckString raises a Lua error when the argument is not a string. Nothing is
			// sent to the SDK in that case.
			string serverName = ToLua.CheckString(L, 3);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 4);
			string roleName = ToLua.CheckString(L, 5);
			string ppp = ToLua.CheckString(L, 6);
			string authAppId = ToLua.CheckString(L, 7);
			string md5 = ToLua.CheckString(L, 8);
			// Reached only after all eight arguments have been read, so a bad argument never leads
			// to a partial SDK call.
			calrivio.NiPlatformSDK.SdkPPP(serverId, gameSid, serverName, roleId, roleName, ppp, authAppId, md5);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_uuid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_uuid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_Pid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_Pid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_RecommendUserId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_RecommendUserId();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_Puid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_Puid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_Radid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_Radid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_Rsid(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.Sdk_Rsid();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkSetDebug(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			bool bDebug = LuaDLL.luaL_checkboolean(L, 1);
			calrivio.NiPlatformSDK.SdkSetDebug(bDebug);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkIsDebug(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool b = calrivio.NiPlatformSDK.SdkIsDebug();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkSetExtraData(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int extraDataType = (int)LuaDLL.luaL_checknumber(L, 1);
			string extraData = ToLua.CheckString(L, 2);
			calrivio.NiPlatformSDK.SdkSetExtraData(extraDataType, extraData);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkStartEventReport(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string name = ToLua.CheckString(L, 1);
			string category = ToLua.CheckString(L, 2);
			calrivio.NiPlatformSDK.SdkStartEventReport(name, category);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkUserEventReport(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 7);
			string eventName = ToLua.CheckString(L, 1);
			int serverId = (int)LuaDLL.luaL_checknumber(L, 2);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 3);
			string serverName = ToLua.CheckString(L, 4);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 5);
			string roleName = ToLua.CheckString(L, 6);
			string token = ToLua.CheckString(L, 7);
			calrivio.NiPlatformSDK.SdkUserEventReport(eventName, serverId, gameSid, serverName, roleId, roleName, token);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkRoleCreateInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 1);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 2);
			string roleName = ToLua.CheckString(L, 3);
			// Level is truncated to int, so 10.9 is sent as 10.
			int level = (int)LuaDLL.luaL_checknumber(L, 4);
			string power = ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleCreateInfo(roleId, gameSid, roleName, level, power);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkRoleLoginInfo(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 1);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 2);
			string roleName = ToLua.CheckString(L, 3);
			int level = (int)LuaDLL.luaL_checknumber(L, 4);
			string power = ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleLoginInfo(roleId, gameSid, roleName, level, power);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SdkRoleLevelUp(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 5);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 1);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 2);
			string roleName = ToLua.CheckString(L, 3);
			int level = (int)LuaDLL.luaL_checknumber(L, 4);
			string power = ToLua.CheckString(L, 5);
			calrivio.NiPlatformSDK.SdkRoleLevelUp(roleId, gameSid, roleName, level, power);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_isEmulator(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool b = calrivio.NiPlatformSDK.Sdk_isEmulator();
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_openUrl(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string url = ToLua.CheckString(L, 1);
			calrivio.NiPlatformSDK.Sdk_openUrl(url);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Sdk_IdAuthValue(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int i = calrivio.NiPlatformSDK.Sdk_IdAuthValue();
			LuaDLL.lua_pushinteger(L, i);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
