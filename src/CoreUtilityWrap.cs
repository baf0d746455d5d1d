/*
 * Publishes the static CoreUtility API to Lua scripts through tolua's stack-based calling
 * convention. Register runs once per LuaState and binds 101 script-visible function names and ten
 * fields, four of them writable, to private static handlers in this class. When a script calls
 * one, Lua hands the handler only a raw state pointer. The handler checks the argument count and
 * types by stack position, converts Lua values to C# (numbers truncated to int or narrowed to
 * float, strings, Unity objects, Types, delegates, byte buffers), calls the matching CoreUtility
 * member and pushes its result back. A few handlers dispatch on the argument count to fill in a
 * default, and the class keeps no state of its own: the getters and setters read and write
 * CoreUtility's static members directly.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge that publishes CoreUtility to Lua as the global library "CoreUtility". Every entry
/// point follows one contract. It reads arguments from the Lua stack by position, starting at 1. It
/// calls the matching CoreUtility member, pushes any results and returns how many values it pushed.
/// Any C# exception becomes a Lua error through toluaL_exception. That keeps managed exceptions
/// from unwinding through the native Lua frames that called in.
/// </summary>
public class CoreUtilityWrap
{
	/// <summary>
	/// Call this once per LuaState before scripts touch CoreUtility. Each string is the exact name
	/// scripts use. Renaming one breaks every Lua caller even though the C# still compiles. Some
	/// names differ only in case or suffix from their neighbours, such as findGameObject and
	/// findGameObjectX, or GetMD5, CalcMD5 and FileMD5. Keep each pairing of name and handler as it
	/// stands.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registrations between BeginStaticLibs and EndStaticLibs land on one table. EndStaticLibs
		// must run after the last RegFunction or RegVar, or later entries are not closed into the
		// library.
		L.BeginStaticLibs("CoreUtility");
		// Each entry pairs a script-facing name with a LuaCSFunction delegate over a handler of
		// this class. A dot call such as CoreUtility.GetMD5(s, n) reaches the handler with s in
		// slot 1 and n in slot 2. A colon call such as CoreUtility:GetMD5(s, n) would put the
		// library table in slot 1 and shift every argument one place. The exact-count checks then
		// reject it, and the count-dispatching handlers read it as the wrong overload.
		L.RegFunction("AttachUniqueComponent", new LuaCSFunction(CoreUtilityWrap.AttachUniqueComponent));
		L.RegFunction("GetChildComponents", new LuaCSFunction(CoreUtilityWrap.GetChildComponents));
		L.RegFunction("Vector3Multiply", new LuaCSFunction(CoreUtilityWrap.Vector3Multiply));
		L.RegFunction("clearLocalTransform", new LuaCSFunction(CoreUtilityWrap.clearLocalTransform));
		L.RegFunction("clearLocalTransform_noscale", new LuaCSFunction(CoreUtilityWrap.clearLocalTransform_noscale));
		L.RegFunction("clearTransform", new LuaCSFunction(CoreUtilityWrap.clearTransform));
		L.RegFunction("changeTransformParent", new LuaCSFunction(CoreUtilityWrap.changeTransformParent));
		L.RegFunction("FindSpecificLayerCamera", new LuaCSFunction(CoreUtilityWrap.FindSpecificLayerCamera));
		L.RegFunction("FindCameraForLayer", new LuaCSFunction(CoreUtilityWrap.FindCameraForLayer));
		L.RegFunction("FindCameraForLayerAndClearFlags", new LuaCSFunction(CoreUtilityWrap.FindCameraForLayerAndClearFlags));
		L.RegFunction("GetMacAddress", new LuaCSFunction(CoreUtilityWrap.GetMacAddress));
		L.RegFunction("ToggleCameraLayerMask", new LuaCSFunction(CoreUtilityWrap.ToggleCameraLayerMask));
		L.RegFunction("ToggleUI", new LuaCSFunction(CoreUtilityWrap.ToggleUI));
		L.RegFunction("ToggleNameTitle", new LuaCSFunction(CoreUtilityWrap.ToggleNameTitle));
		L.RegFunction("changeTransformPosition", new LuaCSFunction(CoreUtilityWrap.changeTransformPosition));
		L.RegFunction("changeTransformPosition_noScale", new LuaCSFunction(CoreUtilityWrap.changeTransformPosition_noScale));
		L.RegFunction("assignTransform", new LuaCSFunction(CoreUtilityWrap.assignTransform));
		L.RegFunction("findGameObject", new LuaCSFunction(CoreUtilityWrap.findGameObject));
		L.RegFunction("findGameObjectX", new LuaCSFunction(CoreUtilityWrap.findGameObjectX));
		L.RegFunction("findTransform", new LuaCSFunction(CoreUtilityWrap.findTransform));
		L.RegFunction("GetMD5", new LuaCSFunction(CoreUtilityWrap.GetMD5));
		L.RegFunction("findTransformX", new LuaCSFunction(CoreUtilityWrap.findTransformX));
		L.RegFunction("DestroyChildren", new LuaCSFunction(CoreUtilityWrap.DestroyChildren));
		L.RegFunction("RecycleChildren", new LuaCSFunction(CoreUtilityWrap.RecycleChildren));
		L.RegFunction("GetAllChildren", new LuaCSFunction(CoreUtilityWrap.GetAllChildren));
		L.RegFunction("IsParent", new LuaCSFunction(CoreUtilityWrap.IsParent));
		L.RegFunction("setTransformsCastShadow", new LuaCSFunction(CoreUtilityWrap.setTransformsCastShadow));
		L.RegFunction("setTransformsReceiveShadow", new LuaCSFunction(CoreUtilityWrap.setTransformsReceiveShadow));
		L.RegFunction("setTransformsShadow", new LuaCSFunction(CoreUtilityWrap.setTransformsShadow));
		L.RegFunction("setGameObject_layer", new LuaCSFunction(CoreUtilityWrap.setGameObject_layer));
		L.RegFunction("setGameObject_tag", new LuaCSFunction(CoreUtilityWrap.setGameObject_tag));
		L.RegFunction("setGameObject_tag_layer", new LuaCSFunction(CoreUtilityWrap.setGameObject_tag_layer));
		L.RegFunction("GetComponentsInChildrenNoMe", new LuaCSFunction(CoreUtilityWrap.GetComponentsInChildrenNoMe));
		L.RegFunction("Profiler_BeginSample", new LuaCSFunction(CoreUtilityWrap.Profiler_BeginSample));
		L.RegFunction("Profiler_SampleId", new LuaCSFunction(CoreUtilityWrap.Profiler_SampleId));
		L.RegFunction("Profiler_EndSample", new LuaCSFunction(CoreUtilityWrap.Profiler_EndSample));
		L.RegFunction("Profiler_HeapSize", new LuaCSFunction(CoreUtilityWrap.Profiler_HeapSize));
		L.RegFunction("CheckAndCreateFolderExcluAB", new LuaCSFunction(CoreUtilityWrap.CheckAndCreateFolderExcluAB));
		L.RegFunction("CheckAndCreateFolder", new LuaCSFunction(CoreUtilityWrap.CheckAndCreateFolder));
		L.RegFunction("CheckAndDeleteFolder", new LuaCSFunction(CoreUtilityWrap.CheckAndDeleteFolder));
		L.RegFunction("HostToNetworkOrder_Short", new LuaCSFunction(CoreUtilityWrap.HostToNetworkOrder_Short));
		L.RegFunction("NetworkToHostOrder_Short", new LuaCSFunction(CoreUtilityWrap.NetworkToHostOrder_Short));
		L.RegFunction("SetForbitLightmapScenes", new LuaCSFunction(CoreUtilityWrap.SetForbitLightmapScenes));
		L.RegFunction("ChangeScreenBrightness", new LuaCSFunction(CoreUtilityWrap.ChangeScreenBrightness));
		L.RegFunction("DownloadFile", new LuaCSFunction(CoreUtilityWrap.DownloadFile));
		L.RegFunction("StringToBytes", new LuaCSFunction(CoreUtilityWrap.StringToBytes));
		L.RegFunction("Utf8BytesToStringSafe", new LuaCSFunction(CoreUtilityWrap.Utf8BytesToStringSafe));
		L.RegFunction("UniBytesToStringSafe", new LuaCSFunction(CoreUtilityWrap.UniBytesToStringSafe));
		L.RegFunction("PPLog_Start", new LuaCSFunction(CoreUtilityWrap.PPLog_Start));
		L.RegFunction("PPLog_End", new LuaCSFunction(CoreUtilityWrap.PPLog_End));
		L.RegFunction("PPLog_OutTime", new LuaCSFunction(CoreUtilityWrap.PPLog_OutTime));
		L.RegFunction("PPLog_TopCount", new LuaCSFunction(CoreUtilityWrap.PPLog_TopCount));
		L.RegFunction("ZipFile", new LuaCSFunction(CoreUtilityWrap.ZipFile));
		L.RegFunction("TestLuaTable", new LuaCSFunction(CoreUtilityWrap.TestLuaTable));
		L.RegFunction("WaitForEndedOfFrame", new LuaCSFunction(CoreUtilityWrap.WaitForEndedOfFrame));
		L.RegFunction("GetLocalIP", new LuaCSFunction(CoreUtilityWrap.GetLocalIP));
		L.RegFunction("IsLowMemoryDevice", new LuaCSFunction(CoreUtilityWrap.IsLowMemoryDevice));
		L.RegFunction("SetAppQuiting", new LuaCSFunction(CoreUtilityWrap.SetAppQuiting));
		L.RegFunction("ReadCsvTable", new LuaCSFunction(CoreUtilityWrap.ReadCsvTable));
		L.RegFunction("GetAndroidSystemParameter", new LuaCSFunction(CoreUtilityWrap.GetAndroidSystemParameter));
		L.RegFunction("GetAndroidNotchFlag", new LuaCSFunction(CoreUtilityWrap.GetAndroidNotchFlag));
		L.RegFunction("GetAndroidDensityDpi", new LuaCSFunction(CoreUtilityWrap.GetAndroidDensityDpi));
		L.RegFunction("NotifyAccountState", new LuaCSFunction(CoreUtilityWrap.NotifyAccountState));
		L.RegFunction("HtmlToRichText", new LuaCSFunction(CoreUtilityWrap.HtmlToRichText));
		L.RegFunction("NowTime", new LuaCSFunction(CoreUtilityWrap.NowTime));
		L.RegFunction("BatteryLevel", new LuaCSFunction(CoreUtilityWrap.BatteryLevel));
		L.RegFunction("NetSignalLevel", new LuaCSFunction(CoreUtilityWrap.NetSignalLevel));
		L.RegFunction("SetGatewayAddress", new LuaCSFunction(CoreUtilityWrap.SetGatewayAddress));
		L.RegFunction("FromBase64String", new LuaCSFunction(CoreUtilityWrap.FromBase64String));
		L.RegFunction("ToBase64String", new LuaCSFunction(CoreUtilityWrap.ToBase64String));
		L.RegFunction("WWW_PersistentPath", new LuaCSFunction(CoreUtilityWrap.WWW_PersistentPath));
		L.RegFunction("WWW_StreamingAssetsPath", new LuaCSFunction(CoreUtilityWrap.WWW_StreamingAssetsPath));
		L.RegFunction("LoadTextResource", new LuaCSFunction(CoreUtilityWrap.LoadTextResource));
		L.RegFunction("SetAssetWalk", new LuaCSFunction(CoreUtilityWrap.SetAssetWalk));
		L.RegFunction("GetChannelId", new LuaCSFunction(CoreUtilityWrap.GetChannelId));
		L.RegFunction("GetAllFiles", new LuaCSFunction(CoreUtilityWrap.GetAllFiles));
		L.RegFunction("IsMiniClient", new LuaCSFunction(CoreUtilityWrap.IsMiniClient));
		L.RegFunction("UILocalToTarget", new LuaCSFunction(CoreUtilityWrap.UILocalToTarget));
		L.RegFunction("IsSystem64", new LuaCSFunction(CoreUtilityWrap.IsSystem64));
		L.RegFunction("currentMillis", new LuaCSFunction(CoreUtilityWrap.currentMillis));
		L.RegFunction("RestartGame", new LuaCSFunction(CoreUtilityWrap.RestartGame));
		L.RegFunction("VerifyFile", new LuaCSFunction(CoreUtilityWrap.VerifyFile));
		L.RegFunction("Unzip", new LuaCSFunction(CoreUtilityWrap.Unzip));
		L.RegFunction("BeginUnpackage", new LuaCSFunction(CoreUtilityWrap.BeginUnpackage));
		L.RegFunction("EndUnpackage", new LuaCSFunction(CoreUtilityWrap.EndUnpackage));
		L.RegFunction("UnzipFiles", new LuaCSFunction(CoreUtilityWrap.UnzipFiles));
		L.RegFunction("FileExists", new LuaCSFunction(CoreUtilityWrap.FileExists));
		L.RegFunction("AppendLine", new LuaCSFunction(CoreUtilityWrap.AppendLine));
		L.RegFunction("WriteText", new LuaCSFunction(CoreUtilityWrap.WriteText));
		L.RegFunction("ReadText", new LuaCSFunction(CoreUtilityWrap.ReadText));
		L.RegFunction("ReplaceFile", new LuaCSFunction(CoreUtilityWrap.ReplaceFile));
		L.RegFunction("DeleteFile", new LuaCSFunction(CoreUtilityWrap.DeleteFile));
		L.RegFunction("CalcMD5", new LuaCSFunction(CoreUtilityWrap.CalcMD5));
		L.RegFunction("StartCoroutine", new LuaCSFunction(CoreUtilityWrap.StartCoroutine));
		L.RegFunction("FileMD5", new LuaCSFunction(CoreUtilityWrap.FileMD5));
		L.RegFunction("StartPreupdate", new LuaCSFunction(CoreUtilityWrap.StartPreupdate));
		L.RegFunction("StopPreupdate", new LuaCSFunction(CoreUtilityWrap.StopPreupdate));
		L.RegFunction("GetPropertyBlock", new LuaCSFunction(CoreUtilityWrap.GetPropertyBlock));
		L.RegFunction("SetPropertyBlock", new LuaCSFunction(CoreUtilityWrap.SetPropertyBlock));
		L.RegFunction("GetParticleObjRenderer", new LuaCSFunction(CoreUtilityWrap.GetParticleObjRenderer));
		L.RegFunction("GetScreenOrientation", new LuaCSFunction(CoreUtilityWrap.GetScreenOrientation));
		// RegVar pairs a getter with a setter. A null setter, as on Now, NowTickCount,
		// isDebugBuild, systemMemorySize, IsAppQuiting and GameVersion, makes the field read-only
		// from Lua. Scripts can still call SetAppQuiting to change what IsAppQuiting reports.
		L.RegVar("autoSleepTime", new LuaCSFunction(CoreUtilityWrap.get_autoSleepTime), new LuaCSFunction(CoreUtilityWrap.set_autoSleepTime));
		L.RegVar("onAutoSleepStateChanged", new LuaCSFunction(CoreUtilityWrap.get_onAutoSleepStateChanged), new LuaCSFunction(CoreUtilityWrap.set_onAutoSleepStateChanged));
		// A script reads a RegVar field with plain field syntax, such as local t =
		// CoreUtility.Now. Each read runs the getter again, so the value is fetched from
		// CoreUtility at that moment and not frozen at registration.
		L.RegVar("Now", new LuaCSFunction(CoreUtilityWrap.get_Now), null);
		L.RegVar("NowTickCount", new LuaCSFunction(CoreUtilityWrap.get_NowTickCount), null);
		// An assignment such as CoreUtility.timeScale = 0.5 is routed to set_timeScale, and a read
		// is routed to get_timeScale. Changing the getter or setter below therefore changes what
		// every script sees for this one name.
		L.RegVar("timeScale", new LuaCSFunction(CoreUtilityWrap.get_timeScale), new LuaCSFunction(CoreUtilityWrap.set_timeScale));
		L.RegVar("clipboardText", new LuaCSFunction(CoreUtilityWrap.get_clipboardText), new LuaCSFunction(CoreUtilityWrap.set_clipboardText));
		L.RegVar("isDebugBuild", new LuaCSFunction(CoreUtilityWrap.get_isDebugBuild), null);
		L.RegVar("systemMemorySize", new LuaCSFunction(CoreUtilityWrap.get_systemMemorySize), null);
		L.RegVar("IsAppQuiting", new LuaCSFunction(CoreUtilityWrap.get_IsAppQuiting), null);
		L.RegVar("GameVersion", new LuaCSFunction(CoreUtilityWrap.get_GameVersion), null);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native code call this method on ahead-of-time
	/// compiled platforms. Every handler below carries it for the same reason. Removing it can
	/// leave a handler callable in the editor but not on device.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AttachUniqueComponent(IntPtr L)
	{
		// The handlers share one shape. result is set on the success path to the number of values
		// pushed, or on the failure path to toluaL_exception's return value, and a single return
		// hands it back. Keeping every push before result is set matters, because Lua takes
		// exactly that many values from the top of the stack.
		int result;
		try
		{
			// CheckArgsCount demands exactly this many values. An extra trailing argument raises a
			// Lua error instead of being ignored.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject with an explicit Type raises a Lua error when slot 1 holds a value of
			// some other type. Because of this, CoreUtility.AttachUniqueComponent is not reached
			// with a mistyped first argument from this entry point.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// The second argument must be a C# Type object handed over from Lua, not a type name
			// string.
			Type arg = ToLua.CheckMonoType(L, 2);
			// The component CoreUtility returns is pushed as the only result. With result = 1,
			// Lua's call expression evaluates to that one value, for example local c =
			// CoreUtility.AttachUniqueComponent(go, typeof(SomeComponent)).
			UnityEngine.Component o = CoreUtility.AttachUniqueComponent(arg0, arg);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the exception into a Lua error. Its return value is handed
			// back only to satisfy the signature; the caller sees the error, not a count.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetChildComponents(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
            Type arg = ToLua.CheckMonoType(L, 2);
            // This handler has the same argument shape as AttachUniqueComponent: a GameObject,
            // then a C# Type object. The difference is that the result is an array of components,
            // which reaches Lua as a single value and not as multiple return values.
            UnityEngine.Component[] o = CoreUtility.GetChildComponents(arg0, arg);
            ToLua.Push(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Vector3Multiply(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Both slots are read with ToVector3 and not with a Check call. The two values go to
			// CoreUtility.Vector3Multiply in slot order, and the Vector3 it returns is pushed back
			// as the single result.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 1);
			UnityEngine.Vector3 arg = ToLua.ToVector3(L, 2);
			UnityEngine.Vector3 o = CoreUtility.Vector3Multiply(arg0, arg);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int clearLocalTransform(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // clearLocalTransform, clearLocalTransform_noscale and clearTransform marshal one
            // Transform in exactly the same way. A script choosing between the three names is
            // choosing which CoreUtility member runs, not a different argument form.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            CoreUtility.clearLocalTransform(arg0);
            // Handlers with no Lua result return 0, so the Lua call evaluates to nothing.
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int clearLocalTransform_noscale(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            CoreUtility.clearLocalTransform_noscale(arg0);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int clearTransform(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            CoreUtility.clearTransform(arg0);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int changeTransformParent(IntPtr L)
    {
        int result;
        try
        {
            // Both slots are Transforms, so the type checks cannot catch a script that swaps them.
            // Slot 1 always becomes the first CoreUtility parameter and slot 2 the second,
            // whatever the script meant.
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            CoreUtility.changeTransformParent(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindSpecificLayerCamera(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checknumber accepts a Lua number, or a string Lua can convert to one, and
			// raises for anything else. The cast to int then truncates toward zero: 8.9 becomes 8,
			// and -0.5 becomes 0.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			UnityEngine.Camera page = CoreUtility.FindSpecificLayerCamera(arg0);
		    // The camera may be null. A null is pushed and reaches Lua as nil, so scripts must
		    // check the result.
		    ToLua.PushSealed(L, page);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindCameraForLayer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// This has the same single-number input as FindSpecificLayerCamera but calls a
			// different CoreUtility member. Camera is a sealed class, so the value PushSealed
			// pushes always has exactly the declared type.
			UnityEngine.Camera o = CoreUtility.FindCameraForLayer(arg0);
		    ToLua.PushSealed(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindCameraForLayerAndClearFlags(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// Clear flags come as a boxed CameraClearFlags enum value checked by type. A plain Lua
			// integer does not satisfy this check.
			UnityEngine.CameraClearFlags arg = (UnityEngine.CameraClearFlags)ToLua.CheckObject(L, 2, typeof(UnityEngine.CameraClearFlags));
			// Slot 1 is truncated to int like the other layer arguments. The layer and the clear
			// flags reach CoreUtility in that order, and the Camera that comes back is pushed the
			// same way as in the two handlers above.
			UnityEngine.Camera o = CoreUtility.FindCameraForLayerAndClearFlags(arg0, arg);
		    ToLua.PushSealed(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMacAddress(IntPtr L)
	{
		int result;
		try
		{
			// A zero-count check rejects any stray argument at all. That includes a colon call,
			// which would supply the library table as slot 1, so CoreUtility:GetMacAddress() fails
			// while CoreUtility.GetMacAddress() works.
			ToLua.CheckArgsCount(L, 0);
			string macAddress = CoreUtility.GetMacAddress();
			LuaDLL.lua_pushstring(L, macAddress);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ToggleCameraLayerMask(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Cast to int before the call, so 3.5 selects the same mask entry as 3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.ToggleCameraLayerMask(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ToggleUI(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Passed through as a float; the double from Lua loses precision beyond float range.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			// Example of the narrowing: a script value of 0.1 reaches CoreUtility.ToggleUI as the
			// nearest float, 0.100000001490116..., and not as the exact double the script held.
			CoreUtility.ToggleUI(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ToggleNameTitle(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// Nothing is read from the stack and nothing is pushed back. The call has an effect
			// only through CoreUtility's own state.
			CoreUtility.ToggleNameTitle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int changeTransformPosition(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            // Two Transforms go in slot order to CoreUtility.changeTransformPosition. Scripts that
            // also need a rotation and two vectors must use changeTransformPosition_noScale, which
            // has a five-argument form.
            CoreUtility.changeTransformPosition(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int changeTransformPosition_noScale(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop is the number of arguments the script passed, since handlers start with
			// only their own arguments on the stack.
			int count = LuaDLL.lua_gettop(L);
			// Two call shapes are accepted: (a, b) and (a, b, rotation, v1, v2). A call with 3 or
			// 4 values, for instance a rotation with no vectors, gives count 3 and ends in the
			// invalid-arguments error below. Trailing nils count too, so (a, b, nil) also fails.
			if (count == 2)
			{
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				CoreUtility.changeTransformPosition_noScale(arg0, arg);
				result = 0;
            }
            else
            {
				if (count != 5)
				{
					// luaL_throw raises the Lua error; the assignment only keeps the compiler's
					// definite-assignment rule satisfied.
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: CoreUtility.changeTransformPosition_noScale");
				}
                else
                {
                    // Each branch reads its own Transforms from slots 1 and 2 and does not share
                    // them with the other branch. A change to how the Transforms are checked must
                    // therefore be made in both branches.
                    UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
                    UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				    // The rotation is read as a Quaternion from a Lua value, not as Euler angles.
				    // Order matters: rotation, then the two vectors.
				    UnityEngine.Quaternion arg2 = ToLua.ToQuaternion(L, 3);
				    UnityEngine.Vector3 arg3 = ToLua.ToVector3(L, 4);
                    UnityEngine.Vector3 arg4 = ToLua.ToVector3(L, 5);
					// The C# compiler picks the five-parameter CoreUtility overload here from the
					// argument types. What the script sends only decides which branch of this
					// handler runs.
					CoreUtility.changeTransformPosition_noScale(arg0, arg, arg2, arg3, arg4);
					result = 0;
				}
            }
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int assignTransform(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
            // Both Transforms pass through in slot order. As with changeTransformParent, nothing
            // here tells apart a script that swapped the two, because both satisfy the same type
            // check.
            CoreUtility.assignTransform(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int findGameObject(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			// CheckString rejects non-string values; the path is passed on unaltered.
			string arg = ToLua.CheckString(L, 2);
			// The GameObject from CoreUtility.findGameObject is pushed with PushSealed. GameObject
			// is a sealed class, so the static type is the whole story for the pushed value.
			UnityEngine.GameObject page = CoreUtility.findGameObject(arg0, arg);
            ToLua.PushSealed(L, page);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int findGameObjectX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg = ToLua.CheckString(L, 2);
			// The marshaling is the same as in findGameObject, a GameObject plus a path string.
			// Only the CoreUtility member differs, so a script must call the name whose lookup it
			// wants.
			UnityEngine.GameObject o = CoreUtility.findGameObjectX(arg0, arg);
		    ToLua.PushSealed(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int findTransform(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg = ToLua.CheckString(L, 2);
			UnityEngine.Transform o = CoreUtility.findTransform(arg0, arg);
			// Push is used here, not PushSealed, because Transform is not sealed. A RectTransform
			// returned from CoreUtility keeps its own runtime type when it reaches Lua.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMD5(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument is truncated to int before the call, so a script passing 16.7
			// gives CoreUtility.GetMD5 the value 16.
			int arg = (int)LuaDLL.luaL_checknumber(L, 2);
			string mD = CoreUtility.GetMD5(arg0, arg);
			LuaDLL.lua_pushstring(L, mD);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int findTransformX(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg = ToLua.CheckString(L, 2);
			// findTransformX has the same argument shape as findTransform: a Transform root, then
			// a string. The result is pushed with Push for the same reason, which is that
			// Transform is not sealed.
			UnityEngine.Transform o = CoreUtility.findTransformX(arg0, arg);
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DestroyChildren(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With one argument, false is passed for the flag, so DestroyChildren(go) makes the
			// same CoreUtility call as DestroyChildren(go, false). Because lua_gettop also counts
			// trailing nils, DestroyChildren(go, nil) takes the two-argument branch and then fails
			// the boolean check.
			if (count == 1)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				CoreUtility.DestroyChildren(arg0, false);
				result = 0;
            }
            else
            {
				if (count != 2)
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: CoreUtility.DestroyChildren");
				}
                else
                {
                    UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                    // luaL_checkboolean demands a real Lua boolean in slot 2, so nil or 0 raises
                    // an error instead of reading as false.
                    bool arg = LuaDLL.luaL_checkboolean(L, 2);
					CoreUtility.DestroyChildren(arg0, arg);
					result = 0;
				}
            }
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RecycleChildren(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// This dispatches exactly as DestroyChildren does. Count 1 passes false for the flag,
			// count 2 needs a real boolean, and any other count raises the invalid-arguments
			// error, including a call with no arguments.
			if (count == 1)
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
				CoreUtility.RecycleChildren(arg0, false);
				result = 0;
            }
            else
            {
				if (count != 2)
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: CoreUtility.RecycleChildren");
				}
                else
                {
                    UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
                    bool arg = LuaDLL.luaL_checkboolean(L, 2);
					CoreUtility.RecycleChildren(arg0, arg);
					result = 0;
				}
            }
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetAllChildren(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
            // The returned array goes to Lua as one userdata array value.
            UnityEngine.GameObject[] o = CoreUtility.GetAllChildren(arg0);
            // ToLua.Push chooses its overload from the static type GameObject[] here, so the whole
            // array reaches the script as that one pushed value.
            ToLua.Push(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsParent(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// The CoreUtility result is pushed as a real Lua boolean, so a script can use it
			// directly in an if. Slots 1 and 2 reach CoreUtility.IsParent in that order, so the
			// script's argument order decides which Transform takes which parameter role.
			bool b = CoreUtility.IsParent(arg0, arg);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setTransformsCastShadow(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            // luaL_checkboolean needs an actual boolean in slot 2. A truthy value such as 1 or a
            // string is rejected even though Lua itself would treat it as true.
            bool arg = LuaDLL.luaL_checkboolean(L, 2);
            CoreUtility.setTransformsCastShadow(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setTransformsReceiveShadow(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            // The shape matches setTransformsCastShadow: a Transform, then one required boolean,
            // passed in slot order to the receive-shadow member.
            bool arg = LuaDLL.luaL_checkboolean(L, 2);
            CoreUtility.setTransformsReceiveShadow(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setTransformsShadow(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            bool arg = LuaDLL.luaL_checkboolean(L, 2);
            // The two booleans are positional. Slot 2 goes to the second CoreUtility parameter and
            // slot 3 to the third, and both must be real booleans, so setTransformsShadow(t, true)
            // fails the count check instead of defaulting the third value.
            bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
            CoreUtility.setTransformsShadow(arg0, arg, arg2);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setGameObject_layer(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // Slot 1 must be a Transform even though the Lua name says GameObject. A script
            // passing a GameObject fails the type check before CoreUtility is reached.
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            // Layer number is truncated to int. Values outside what CoreUtility accepts are not
            // checked here.
            int arg = (int)LuaDLL.luaL_checknumber(L, 2);
            CoreUtility.setGameObject_layer(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setGameObject_tag(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            // As in setGameObject_layer, slot 1 is checked as a Transform. The tag arrives as a
            // string from slot 2.
            string arg = ToLua.CheckString(L, 2);
            CoreUtility.setGameObject_tag(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int setGameObject_tag_layer(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
            string arg = ToLua.CheckString(L, 2);
            // The order is Transform, tag string, layer number, so a call such as (t, "Name", 8.6)
            // passes the tag and then the layer 8. Putting the number before the string fails
            // CheckString on slot 2.
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
            CoreUtility.setGameObject_tag_layer(arg0, arg, arg2);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetComponentsInChildrenNoMe(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			Type arg = ToLua.CheckMonoType(L, 2);
			// Slot 3 is a required boolean and is passed straight on as the third CoreUtility
			// parameter. There is no shorter form, so a script must always supply it.
			bool arg2 = LuaDLL.luaL_checkboolean(L, 3);
			UnityEngine.Component[] componentsInChildrenNoMe = CoreUtility.GetComponentsInChildrenNoMe(arg0, arg, arg2);
			ToLua.Push(L, componentsInChildrenNoMe);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Profiler_BeginSample(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The id is an integer. A fractional value is truncated, so an id should be passed
			// back exactly as the integer Profiler_SampleId pushed.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.Profiler_BeginSample(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Profiler_SampleId(IntPtr L)
	{
		int result;
		try
		{
			// Converts a name string into an integer id. Lua can cache it and avoid passing
			// strings on every BeginSample.
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The id from CoreUtility is pushed with lua_pushinteger, so it returns to the script
			// as the same whole number it can later pass to Profiler_BeginSample.
			int o = CoreUtility.Profiler_SampleId(arg0);
			LuaDLL.lua_pushinteger(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Profiler_EndSample(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This handler takes no arguments and keeps no count of open samples. Matching each
			// EndSample to an earlier BeginSample is up to the order in which the script calls
			// them.
			CoreUtility.Profiler_EndSample();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
        }
		return result;
	}

   [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Profiler_HeapSize(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 0);
            // CoreUtility.Profiler_HeapSize returns a C# int, which is pushed with
            // lua_pushinteger. The value's range on the Lua side is therefore that of a 32-bit
            // int.
            int o = CoreUtility.Profiler_HeapSize();
            LuaDLL.lua_pushinteger(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckAndCreateFolderExcluAB(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The boolean from CoreUtility is the only outcome the script sees on the normal path.
			// An exception thrown inside CoreUtility still reaches Lua as an error through the
			// catch below, not as false.
			bool b = CoreUtility.CheckAndCreateFolderExcluAB(arg0);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckAndCreateFolder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The shape matches CheckAndCreateFolderExcluAB: one path string in and one boolean
			// out, with only the CoreUtility member differing.
			bool b = CoreUtility.CheckAndCreateFolder(arg0);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CheckAndDeleteFolder(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string in and one boolean pushed back. Exceptions from
			// CoreUtility.CheckAndDeleteFolder surface as Lua errors and not as a false result.
			bool b = CoreUtility.CheckAndDeleteFolder(arg0);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HostToNetworkOrder_Short(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Despite Short in the name, both the argument and the result are int on this side.
			// The Lua number is truncated to int before the call, and the int that comes back is
			// pushed unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			int n = CoreUtility.HostToNetworkOrder_Short(arg0);
			LuaDLL.lua_pushinteger(L, n);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int NetworkToHostOrder_Short(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			// This mirrors HostToNetworkOrder_Short: int in and int out, truncated first, so 258.7
			// reaches CoreUtility as 258.
			int n = CoreUtility.NetworkToHostOrder_Short(arg0);
			LuaDLL.lua_pushinteger(L, n);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetForbitLightmapScenes(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            // CheckStringArray turns slot 1 into a string[] for the call, and a value that cannot
            // be converted raises a Lua error.
            string[] arg0 = ToLua.CheckStringArray(L, 1);
            CoreUtility.SetForbitLightmapScenes(arg0);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ChangeScreenBrightness(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Brightness is narrowed from double to float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			// CoreUtility.ChangeScreenBrightness receives the float, and no range is checked
			// before the call.
			CoreUtility.ChangeScreenBrightness(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int DownloadFile(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string arg0 = ToLua.CheckString(L, 1);
            string arg = ToLua.CheckString(L, 2);
            // The two strings go in slot order. The UnityWebRequest that CoreUtility returns is
            // handed back as is: this handler does not send it, wait on it or dispose of it.
            UnityEngine.Networking.UnityWebRequest o = CoreUtility.DownloadFile(arg0, arg);
            // PushObject gives the script a reference to the request object itself, so the script
            // can inspect it after this call returns.
            ToLua.PushObject(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StringToBytes(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			byte[] array = CoreUtility.StringToBytes(str);
			// tolua_pushlstring pushes exactly array.Length bytes, so zero bytes inside the array
			// survive. For example, the three-byte array {65, 0, 66} reaches Lua as a string of
			// length 3.
			LuaDLL.tolua_pushlstring(L, array, array.Length);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Utf8BytesToStringSafe(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            byte[] bytes = ToLua.CheckByteBuffer(L, 1);
            // startIndex and count are truncated to int and passed on with no range check here. A
            // call such as (buf, 2, 5) asks CoreUtility for 5 bytes starting at index 2, and any
            // bounds handling is up to CoreUtility.
            int startIndex = (int)LuaDLL.luaL_checknumber(L, 2);
            int count = (int)LuaDLL.luaL_checknumber(L, 3);
            string o = CoreUtility.Utf8BytesToStringSafe(bytes, startIndex, count);
            LuaDLL.lua_pushstring(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int UniBytesToStringSafe(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            byte[] bytes = ToLua.CheckByteBuffer(L, 1);
            // This has the same argument shape and truncation as Utf8BytesToStringSafe; only the
            // CoreUtility member that turns the bytes into a string differs.
            int startIndex = (int)LuaDLL.luaL_checknumber(L, 2);
            int count = (int)LuaDLL.luaL_checknumber(L, 3);
            string o = CoreUtility.UniBytesToStringSafe(bytes, startIndex, count);
            LuaDLL.lua_pushstring(L, o);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PPLog_Start(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The number is truncated to int and passed to CoreUtility.PPLog_Start, and nothing is
			// pushed back.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.PPLog_Start(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PPLog_End(IntPtr L)
	{
		int result;
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// With no arguments, -1 is passed for the id, so PPLog_End() makes the same
			// CoreUtility call as PPLog_End(-1). Any count other than 0 or 1 raises the
			// invalid-arguments error.
			if (count == 0)
			{
				CoreUtility.PPLog_End(-1);
				result = 0;
			}
			else
			{
				if (count != 1)
				{
					result = LuaDLL.luaL_throw(L, "invalid arguments to method: CoreUtility.PPLog_End");
				}
                else
                {
					int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
					CoreUtility.PPLog_End(arg0);
					result = 0;
				}
            }
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PPLog_OutTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Narrowed to float before reaching CoreUtility.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.PPLog_OutTime(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PPLog_TopCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The count is truncated to int, so 10.9 becomes 10, and it is passed with nothing
			// returned.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.PPLog_TopCount(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ZipFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 must convert to a string[] and slot 2 must be a string. They reach
			// CoreUtility.ZipFile in that order.
			string[] arg0 = ToLua.CheckStringArray(L, 1);
			string arg2 = ToLua.CheckString(L, 2);
			CoreUtility.ZipFile(arg0, arg2);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int TestLuaTable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This takes no arguments and returns nothing, so the call has an effect only inside
			// CoreUtility.
			CoreUtility.TestLuaTable();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int WaitForEndedOfFrame(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            // CheckLuaFunction wraps the Lua function in a LuaFunction object that C# can hold, so
            // the callback can be invoked after this handler returns. The string in slot 2 is
            // passed alongside it.
            LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
            string arg2 = ToLua.CheckString(L, 2);
            CoreUtility.WaitForEndedOfFrame(arg0, arg2);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLocalIP(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The string from CoreUtility.GetLocalIP is pushed with lua_pushstring as the single
			// result.
			string localIP = CoreUtility.GetLocalIP();
			LuaDLL.lua_pushstring(L, localIP);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsLowMemoryDevice(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This handler takes no arguments and pushes CoreUtility's answer as a real Lua
			// boolean.
			bool value = CoreUtility.IsLowMemoryDevice();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAppQuiting(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The handler takes no value, so a script cannot pass false through it.
			CoreUtility.SetAppQuiting();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReadCsvTable(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			byte[] array = CoreUtility.ReadCsvTable(arg0);
			// As with StringToBytes, the bytes are pushed as a Lua string of exactly array.Length
			// bytes, so any zero bytes in them are kept.
			LuaDLL.tolua_pushlstring(L, array, array.Length);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAndroidSystemParameter(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string key goes in and one string is pushed back.
			string androidSystemParameter = CoreUtility.GetAndroidSystemParameter(arg0);
			LuaDLL.lua_pushstring(L, androidSystemParameter);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAndroidNotchFlag(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This handler takes no arguments and pushes CoreUtility's flag as a real Lua boolean.
			bool androidNotchFlag = CoreUtility.GetAndroidNotchFlag();
			LuaDLL.lua_pushboolean(L, androidNotchFlag);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAndroidDensityDpi(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float androidDensityDpi = CoreUtility.GetAndroidDensityDpi();
			// The float is widened to double for Lua; no precision is lost in that direction.
			LuaDLL.lua_pushnumber(L, (double)androidDensityDpi);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int NotifyAccountState(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// A string and a required boolean go to CoreUtility in slot order. A call such as
			// NotifyAccountState(s) fails the exact count of 2.
			bool arg = LuaDLL.luaL_checkboolean(L, 2);
			CoreUtility.NotifyAccountState(arg0, arg);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int HtmlToRichText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string goes to CoreUtility.HtmlToRichText, and the string it returns is pushed
			// as the single result.
			string str = CoreUtility.HtmlToRichText(arg0);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	/// <summary>
	/// Returns a string, unlike the numeric Now field and currentMillis.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int NowTime(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			string str = CoreUtility.NowTime();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int BatteryLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			float value = CoreUtility.BatteryLevel();
			// The battery level comes back from CoreUtility as a float and is widened before the
			// push.
			LuaDLL.lua_pushnumber(L, (double)value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int NetSignalLevel(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			int value = CoreUtility.NetSignalLevel();
			// The int from CoreUtility is pushed with lua_pushinteger, so scripts get a whole
			// number.
			LuaDLL.lua_pushinteger(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetGatewayAddress(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The string in slot 1 and the number in slot 2 are passed in that order. The number
			// is truncated, so 8080.9 becomes 8080.
			int arg = (int)LuaDLL.luaL_checknumber(L, 2);
			CoreUtility.SetGatewayAddress(arg0, arg);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FromBase64String(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Unlike StringToBytes, the decoded result is pushed with lua_pushstring, which takes
			// a C# string and not a byte array with an explicit length.
			string str = CoreUtility.FromBase64String(arg0);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ToBase64String(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The input is read as a string and the output pushed as a string, so neither
			// direction hands bytes across this boundary.
			string str = CoreUtility.ToBase64String(arg0);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int WWW_PersistentPath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// This handler maps one string argument to one string result through
			// CoreUtility.WWW_PersistentPath.
			string b = CoreUtility.WWW_PersistentPath(arg0);
			LuaDLL.lua_pushstring(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int WWW_StreamingAssetsPath(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The shape is the same as WWW_PersistentPath; only the CoreUtility member differs.
			string b = CoreUtility.WWW_StreamingAssetsPath(arg0);
			LuaDLL.lua_pushstring(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

     [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int LoadTextResource(IntPtr L)
    {
        int result;
        try
        {
            int count = LuaDLL.lua_gettop(L);
            // With one argument, "utf-8" is used as the second value, so LoadTextResource(name)
            // makes the same CoreUtility call as LoadTextResource(name, "utf-8"). Any count other
            // than 1 or 2 raises the invalid-arguments error.
            if (count == 1)
            {
                string arg0 = ToLua.CheckString(L, 1);
                string s = CoreUtility.LoadTextResource(arg0, "utf-8");
                LuaDLL.lua_pushstring(L, s);
                result = 1;
            }
            else
            {
                if (count != 2)
                {
                    result = LuaDLL.luaL_throw(L, "invalid arguments to method: CoreUtility.LoadTextResource");
                }
                else
                {
                    string arg0 = ToLua.CheckString(L, 1);
                    string arg = ToLua.CheckString(L, 2);
                    string s = CoreUtility.LoadTextResource(arg0, arg);
                    LuaDLL.lua_pushstring(L, s);
                    result = 1;
                }
            }
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAssetWalk(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The number is truncated to int before CoreUtility.SetAssetWalk, so 2.5 passes 2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.SetAssetWalk(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetChannelId(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The int from CoreUtility is pushed with lua_pushinteger as the single result.
			int channelId = CoreUtility.GetChannelId();
			LuaDLL.lua_pushinteger(L, channelId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetAllFiles(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// CoreUtility returns one string here and not an array, so any splitting into entries
			// happens on the script side.
			string allFiles = CoreUtility.GetAllFiles(arg0);
			LuaDLL.lua_pushstring(L, allFiles);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsMiniClient(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			bool value = CoreUtility.IsMiniClient();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UILocalToTarget(IntPtr L)
	{
		int result;
		try
		{
			// The four values come in a fixed order: Transform, Transform, a Vector3, then another
			// Transform. If a script passes the three Transforms first, slot 4 holds the Vector3
			// and fails the Transform check.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			UnityEngine.Vector3 arg2 = ToLua.ToVector3(L, 3);
			UnityEngine.Transform arg3 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 4);
			bool value = CoreUtility.UILocalToTarget(arg0, arg, arg2, arg3);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsSystem64(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// This handler takes no arguments and pushes a real Lua boolean.
			bool value = CoreUtility.IsSystem64();
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int currentMillis(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
		    Int64 o = CoreUtility.currentMillis();
			// The Int64 goes through ToLua.Push's Int64 overload and not through lua_pushnumber,
			// which the numeric field getters below use.
			ToLua.Push(L, o);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int RestartGame(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The number is truncated to int before the call, and nothing is pushed back.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 1);
			CoreUtility.RestartGame(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

   [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int VerifyFile(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            string arg0 = ToLua.CheckString(L, 1);
            string arg = ToLua.CheckString(L, 2);
            // Two strings go in slot order, and CoreUtility's boolean verdict is pushed back. An
            // exception inside CoreUtility becomes a Lua error and not false.
            bool b = CoreUtility.VerifyFile(arg0, arg);
            LuaDLL.lua_pushboolean(L, b);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Unzip(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            string arg0 = ToLua.CheckString(L, 1);
            string arg = ToLua.CheckString(L, 2);
            string arg2 = ToLua.CheckString(L, 3);
            // The three strings reach CoreUtility.Unzip strictly by position. All three have the
            // same Lua type, so a swapped pair is not caught here.
            bool b = CoreUtility.Unzip(arg0, arg, arg2);
            LuaDLL.lua_pushboolean(L, b);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int BeginUnpackage(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 3);
            string arg0 = ToLua.CheckString(L, 1);
            string arg = ToLua.CheckString(L, 2);
            string arg2 = ToLua.CheckString(L, 3);
            // BeginUnpackage takes three strings and EndUnpackage takes one. This class keeps no
            // state linking the two calls, so any pairing between them lives in CoreUtility or in
            // the order the script calls them.
            bool b = CoreUtility.BeginUnpackage(arg0, arg, arg2);
            LuaDLL.lua_pushboolean(L, b);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int EndUnpackage(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            string arg0 = ToLua.CheckString(L, 1);
            // One string goes in and one boolean comes back, with no link to the earlier
            // BeginUnpackage call inside this class.
            bool b = CoreUtility.EndUnpackage(arg0);
            LuaDLL.lua_pushboolean(L, b);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UnzipFiles(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg = ToLua.CheckString(L, 2);
			// Two strings go in slot order to CoreUtility.UnzipFiles, and its boolean is pushed.
			bool b = CoreUtility.UnzipFiles(arg0, arg);
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FileExists(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One path string goes in, and CoreUtility's answer is pushed as a real Lua boolean.
			bool value = CoreUtility.FileExists(arg0);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AppendLine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string s = ToLua.CheckString(L, 2);
			// Slot 1 goes first and the text from slot 2 second. The boolean result reports
			// CoreUtility's outcome, while exceptions raise Lua errors.
			bool value = CoreUtility.AppendLine(arg0, s);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int WriteText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg = ToLua.CheckString(L, 2);
			// This has the same two-string shape as AppendLine but calls CoreUtility.WriteText.
			bool value = CoreUtility.WriteText(arg0, arg);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReadText(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// The text CoreUtility returns is pushed with lua_pushstring as the single result.
			string text = CoreUtility.ReadText(arg0);
			LuaDLL.lua_pushstring(L, text);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReplaceFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			string arg = ToLua.CheckString(L, 2);
			// The two path strings reach CoreUtility.ReplaceFile in slot order. Both are plain
			// strings, so a script that swaps them is not detected here.
			bool value = CoreUtility.ReplaceFile(arg0, arg);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DeleteFile(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One path string goes in, and CoreUtility's boolean is pushed back.
			bool value = CoreUtility.DeleteFile(arg0);
			LuaDLL.lua_pushboolean(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int CalcMD5(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CalcMD5 reads bytes with CheckByteBuffer, FileMD5 reads one string, and GetMD5 reads
			// a string plus a number. These are separate Lua names with different argument shapes,
			// not overloads of one name.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			string str = CoreUtility.CalcMD5(arg0);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartCoroutine(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The Lua function is passed on as a LuaFunction wrapper, and nothing is pushed back,
			// so the script receives no handle from this call.
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 1);
			CoreUtility.StartCoroutine(arg0);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FileMD5(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// One string goes in, and the string CoreUtility.FileMD5 returns is pushed back.
			string str = CoreUtility.FileMD5(arg0);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StartPreupdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// StartPreupdate and StopPreupdate both take no arguments and push nothing. This class
			// holds no flag between the two calls.
			CoreUtility.StartPreupdate();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int StopPreupdate(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			CoreUtility.StopPreupdate();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetPropertyBlock(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 1);
            UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
            // The MaterialPropertyBlock from CoreUtility is pushed as a reference. A script that
            // changes it and passes the same object to SetPropertyBlock hands CoreUtility that
            // same instance.
            UnityEngine.MaterialPropertyBlock page = CoreUtility.GetPropertyBlock(arg0);
            ToLua.PushSealed(L, page);
            result = 1;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }


    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetPropertyBlock(IntPtr L)
    {
        int result;
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Renderer arg0 = (UnityEngine.Renderer)ToLua.CheckObject<UnityEngine.Renderer>(L, 1);
            // The block is checked against the exact MaterialPropertyBlock type.
            UnityEngine.MaterialPropertyBlock arg = (UnityEngine.MaterialPropertyBlock)ToLua.CheckObject(L, 2, typeof(UnityEngine.MaterialPropertyBlock));
            // The Renderer and the block go in slot order, and nothing is returned, so the script
            // gets no confirmation value.
            CoreUtility.SetPropertyBlock(arg0, arg);
            result = 0;
        }
        catch (Exception e)
        {
            result = LuaDLL.toluaL_exception(L, e);
        }
        return result;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetParticleObjRenderer(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 1, typeof(UnityEngine.GameObject));
			string arg = ToLua.CheckString(L, 2);
			UnityEngine.ParticleSystemRenderer particleSystemRenderer = CoreUtility.GetParticleObjRenderer(arg0, arg);
            // ParticleSystemRenderer is a sealed class, which fits PushSealed. The GameObject and
            // the string are passed in slot order.
            ToLua.PushSealed(L, particleSystemRenderer);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}


	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetScreenOrientation(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// The orientation reaches Lua as a plain integer, so scripts compare it with numbers
			// and not with an enum value.
			int screenOrientation = CoreUtility.GetScreenOrientation();
			LuaDLL.lua_pushinteger(L, screenOrientation);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_autoSleepTime(IntPtr L)
	{
		int result;
		try
		{
			// Getters take no argument check; Lua passes the field access in and only the value is
			// pushed.
			LuaDLL.lua_pushnumber(L, CoreUtility.autoSleepTime);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_onAutoSleepStateChanged(IntPtr L)
	{
		int result;
		try
		{
			// Reading the field pushes the Action<bool> that CoreUtility currently holds, which is
			// what set_onAutoSleepStateChanged last stored.
			ToLua.Push(L, CoreUtility.onAutoSleepStateChanged);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Now(IntPtr L)
	{
		int result;
		try
		{
			// Now is pushed with lua_pushnumber, so a script receives it as a Lua number.
			LuaDLL.lua_pushnumber(L, CoreUtility.Now);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_NowTickCount(IntPtr L)
	{
		int result;
		try
		{
			// Pushed as a Lua number, which is a double.
			LuaDLL.lua_pushnumber(L, CoreUtility.NowTickCount);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_timeScale(IntPtr L)
	{
		int result;
		try
		{
			// Each read pushes CoreUtility.timeScale as it is at that moment, including any value
			// set_timeScale stored.
			LuaDLL.lua_pushnumber(L, CoreUtility.timeScale);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_clipboardText(IntPtr L)
	{
		int result;
		try
		{
			// The getter pushes whatever CoreUtility.clipboardText yields at the moment of the
			// read.
			LuaDLL.lua_pushstring(L, CoreUtility.clipboardText);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_isDebugBuild(IntPtr L)
	{
		int result;
		try
		{
			// The value is pushed as a real Lua boolean on every read.
			LuaDLL.lua_pushboolean(L, CoreUtility.isDebugBuild);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_systemMemorySize(IntPtr L)
	{
		int result;
		try
		{
			// systemMemorySize is pushed with lua_pushinteger, unlike Now, timeScale and
			// autoSleepTime, which use lua_pushnumber.
			LuaDLL.lua_pushinteger(L, CoreUtility.systemMemorySize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsAppQuiting(IntPtr L)
	{
		int result;
		try
		{
			// This reports CoreUtility.IsAppQuiting as a Lua boolean. The field has no setter
			// entry in Register, so assigning it from a script has no handler here.
			LuaDLL.lua_pushboolean(L, CoreUtility.IsAppQuiting);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_GameVersion(IntPtr L)
	{
		int result;
		try
		{
			// GameVersion is pushed as a number, so Lua compares it numerically.
			LuaDLL.lua_pushnumber(L, CoreUtility.GameVersion);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_autoSleepTime(IntPtr L)
	{
		int result;
		try
		{
			// Setters read the new value from slot 2; this is where the assigned value sits in a
			// field assignment. The value is narrowed to float.
			float autoSleepTime = (float)LuaDLL.luaL_checknumber(L, 2);
			// Example: assigning 30 from Lua stores 30f, and assigning 0.1 stores the nearest
			// float, 0.100000001490116..., not the exact double.
			CoreUtility.autoSleepTime = autoSleepTime;
			// Setters push nothing and return 0, because a Lua assignment statement produces no
			// value.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_onAutoSleepStateChanged(IntPtr L)
	{
		int result;
		try
		{
			// The value must convert to Action<bool>; a Lua function is wrapped as that delegate.
			// This replaces any previous handler instead of adding to it.
			Action<bool> onAutoSleepStateChanged = (Action<bool>)ToLua.CheckDelegate<Action<bool>>(L, 2);
			// The stored delegate is the one get_onAutoSleepStateChanged pushes on the next read.
			CoreUtility.onAutoSleepStateChanged = onAutoSleepStateChanged;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_timeScale(IntPtr L)
	{
		int result;
		try
		{
			// The new time scale is narrowed to float and stored without any range check here.
			float timeScale = (float)LuaDLL.luaL_checknumber(L, 2);
			// Example: CoreUtility.timeScale = 2 stores 2f, and a later read through get_timeScale
			// pushes that value back as a Lua number.
			CoreUtility.timeScale = timeScale;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_clipboardText(IntPtr L)
	{
		int result;
		try
		{
			// Only a string is accepted; assigning nil from Lua raises an error instead of
			// clearing the clipboard.
			string clipboardText = ToLua.CheckString(L, 2);
			// A string from the script is stored as given, and the next read of clipboardText
			// calls get_clipboardText to fetch it again.
			CoreUtility.clipboardText = clipboardText;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
