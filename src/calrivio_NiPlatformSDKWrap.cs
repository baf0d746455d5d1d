/*
 * Exposes the static calrivio.NiPlatformSDK methods to Lua scripts as one library of C functions.
 * Register can run for any LuaState: it builds each callback delegate only the first time, caches
 * it in a static field, and registers it under its Lua name. Each callback reads its arguments
 * from the Lua stack by position and checks their count and types. It then forwards them to the
 * SDK, pushes any return value back, and returns how many values it pushed. A managed exception
 * thrown inside a callback is caught and turned into a Lua error, so it does not unwind through
 * native Lua.
 */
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
	/// <summary>
	/// There is one field for each SDK method registered below. Adding a binding needs a new field,
	/// its null-checked creation in Register, a RegFunction call and a callback method.
	/// </summary>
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
	/// <summary>
	/// This field backs the last binding, the only one that returns a Lua integer rather than a
	/// string, a boolean or nothing.
	/// </summary>
	private static LuaInterface.LuaCSFunction sdkIdAuthValueFunction;

	/// <summary>
	/// Must be called with the LuaState before any script uses NiPlatformSDK. Because every
	/// delegate is created behind a null check, calling it again only re-registers the existing
	/// delegates.
	/// </summary>
	public static void Register(LuaState L)
	{
		// The function names between BeginStaticLibs and EndStaticLibs are the exact names Lua
		// scripts call, so renaming one here breaks those scripts.
		L.BeginStaticLibs("NiPlatformSDK");
		// The delegate is created on the first Register call only, and later calls reuse the same
		// object.
		if (calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.iOS_NiSdk_Pid);
		}
		// The string is the name Lua sees. Here it matches the C# method name, but RegFunction
		// only links this string to the delegate passed with it.
		L.RegFunction("iOS_NiSdk_Pid", calrivio_NiPlatformSDKWrap.iosNiSdkPidFunction);
		if (calrivio_NiPlatformSDKWrap.sdkInitFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkInitFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkInit);
		}
		L.RegFunction("SdkInit", calrivio_NiPlatformSDKWrap.sdkInitFunction);
		if (calrivio_NiPlatformSDKWrap.sdkLoginFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkLoginFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkLogin);
		}
		L.RegFunction("SdkLogin", calrivio_NiPlatformSDKWrap.sdkLoginFunction);
		if (calrivio_NiPlatformSDKWrap.sdkLogoutFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkLogoutFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkLogout);
		}
		L.RegFunction("SdkLogout", calrivio_NiPlatformSDKWrap.sdkLogoutFunction);
		// SdkPPP is the widest binding, taking eight positional arguments, so callers must keep
		// its argument order exactly.
		if (calrivio_NiPlatformSDKWrap.sdkPPPFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPPPFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkPPP);
		}
		L.RegFunction("SdkPPP", calrivio_NiPlatformSDKWrap.sdkPPPFunction);
		if (calrivio_NiPlatformSDKWrap.sdkUuidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkUuidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_uuid);
		}
		L.RegFunction("Sdk_uuid", calrivio_NiPlatformSDKWrap.sdkUuidFunction);
		if (calrivio_NiPlatformSDKWrap.sdkPidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Pid);
		}
		L.RegFunction("Sdk_Pid", calrivio_NiPlatformSDKWrap.sdkPidFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_RecommendUserId);
		}
		L.RegFunction("Sdk_RecommendUserId", calrivio_NiPlatformSDKWrap.sdkRecommendUserIdFunction);
		if (calrivio_NiPlatformSDKWrap.sdkPuidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkPuidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Puid);
		}
		L.RegFunction("Sdk_Puid", calrivio_NiPlatformSDKWrap.sdkPuidFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRadidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRadidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Radid);
		}
		L.RegFunction("Sdk_Radid", calrivio_NiPlatformSDKWrap.sdkRadidFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRsidFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRsidFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_Rsid);
		}
		L.RegFunction("Sdk_Rsid", calrivio_NiPlatformSDKWrap.sdkRsidFunction);
		// SdkSetDebug and SdkIsDebug are registered as a pair. The wrapper keeps no flag of its
		// own, so SdkIsDebug reports whatever the SDK itself returns.
		if (calrivio_NiPlatformSDKWrap.sdkSetDebugFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkSetDebugFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkSetDebug);
		}
		L.RegFunction("SdkSetDebug", calrivio_NiPlatformSDKWrap.sdkSetDebugFunction);
		if (calrivio_NiPlatformSDKWrap.sdkIsDebugFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIsDebugFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkIsDebug);
		}
		L.RegFunction("SdkIsDebug", calrivio_NiPlatformSDKWrap.sdkIsDebugFunction);
		if (calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkSetExtraData);
		}
		L.RegFunction("SdkSetExtraData", calrivio_NiPlatformSDKWrap.sdkSetExtraDataFunction);
		if (calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkStartEventReport);
		}
		L.RegFunction("SdkStartEventReport", calrivio_NiPlatformSDKWrap.sdkStartEventReportFunction);
		if (calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkUserEventReport);
		}
		L.RegFunction("SdkUserEventReport", calrivio_NiPlatformSDKWrap.sdkUserEventReportFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleCreateInfo);
		}
		L.RegFunction("SdkRoleCreateInfo", calrivio_NiPlatformSDKWrap.sdkRoleCreateInfoFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleLoginInfo);
		}
		L.RegFunction("SdkRoleLoginInfo", calrivio_NiPlatformSDKWrap.sdkRoleLoginInfoFunction);
		if (calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.SdkRoleLevelUp);
		}
		L.RegFunction("SdkRoleLevelUp", calrivio_NiPlatformSDKWrap.sdkRoleLevelUpFunction);
		if (calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_isEmulator);
		}
		L.RegFunction("Sdk_isEmulator", calrivio_NiPlatformSDKWrap.sdkIsEmulatorFunction);
		if (calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_openUrl);
		}
		L.RegFunction("Sdk_openUrl", calrivio_NiPlatformSDKWrap.sdkOpenUrlFunction);
		if (calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction == null)
		{
			calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction = new LuaInterface.LuaCSFunction(calrivio_NiPlatformSDKWrap.Sdk_IdAuthValue);
		}
		L.RegFunction("Sdk_IdAuthValue", calrivio_NiPlatformSDKWrap.sdkIdAuthValueFunction);
		// Every RegFunction above must come before this call for the function to end up in the
		// NiPlatformSDK table.
		L.EndStaticLibs();
	}

	/// <summary>
	/// Every wrapper below checks for an exact argument count. Missing or extra arguments raise a
	/// Lua error before the SDK is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int iOS_NiSdk_Pid(IntPtr L)
	{
		// result is set on both the success path and the error path, so a single return serves
		// both.
		int result;
		try
		{
			// Zero arguments are expected. A colon call such as NiPlatformSDK:iOS_NiSdk_Pid()
			// passes the library table as argument 1, so the count is 1 and the check raises an
			// error.
			ToLua.CheckArgsCount(L, 0);
			string str = calrivio.NiPlatformSDK.iOS_NiSdk_Pid();
			// The SDK's string becomes the only return value. Returning 1 tells Lua to take one
			// value from the top of the stack.
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			// The exception is handed to toluaL_exception to become a Lua error, and its return
			// value is passed back unchanged as the callback's result.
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
			// Returning 0 means the Lua call yields no values, so local x =
			// NiPlatformSDK.SdkInit() leaves x nil.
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
			// The arguments are server id, game sid, server name, role id, role name, ppp, auth
			// app id and md5. A call with seven of them fails here before any argument is read.
			ToLua.CheckArgsCount(L, 8);
			// The cast truncates the double toward zero, so 1001.7 is sent as 1001 and -3.2 as -3.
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
			// The uuid comes straight from the SDK and is not cached, so every Lua call asks the
			// SDK again.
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
			// Sdk_Pid and iOS_NiSdk_Pid are separate SDK calls with separate Lua names. Scripts
			// choose which one to call.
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
			// The flag is passed straight to the SDK and is not stored in this wrapper.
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
			// Pushed as a Lua boolean, so Lua sees true or false rather than 1 or 0, and an if
			// test works on it directly.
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
			// The type code is truncated to int, so 2.0 and 2.9 both send 2. It is paired with the
			// text in a single SDK call.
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
			// The order is name first, then category. Swapping them in a script still passes both
			// string checks, so the SDK would receive them reversed without any error.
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
			// Unlike SdkPPP, the event name comes first and the numeric ids follow it. For
			// example, ("login", 5, 12, "S5", 900, "Ann", tok) maps to eventName, serverId,
			// gameSid, serverName, roleId, roleName, token.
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
			// SdkRoleCreateInfo, SdkRoleLoginInfo and SdkRoleLevelUp read the same five arguments
			// in the same order and differ only in the SDK method they call. A change to this
			// layout has to be made in all three.
			ToLua.CheckArgsCount(L, 5);
			int roleId = (int)LuaDLL.luaL_checknumber(L, 1);
			int gameSid = (int)LuaDLL.luaL_checknumber(L, 2);
			string roleName = ToLua.CheckString(L, 3);
			// Level is truncated to int, so 10.9 is sent as 10.
			int level = (int)LuaDLL.luaL_checknumber(L, 4);
			// power is read as a string while level is read as a number, so scripts must pass them
			// with these types.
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
			// The role level-up binding has the same layout as the two above: roleId, gameSid,
			// roleName, level, power.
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
			// The SDK's answer is returned as a Lua boolean, with no caching in the wrapper.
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
			// The url string is passed to the SDK unchanged. Any checking of its form is left to
			// the SDK.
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
			// The SDK returns a C# int, which lua_pushinteger places on the stack as a Lua
			// integer.
			int i = calrivio.NiPlatformSDK.Sdk_IdAuthValue();
			LuaDLL.lua_pushinteger(L, i);
			// Returning 1 makes the pushed integer the call's only return value.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
