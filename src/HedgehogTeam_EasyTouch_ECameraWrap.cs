/*
 * Exposes the ECamera type to Lua through tolua. Register declares a Lua class named ECamera and
 * binds a constructor, a string conversion, and the camera and guiCamera properties as getter and
 * setter callbacks. Each callback reads its arguments from the Lua stack, calls the C# member,
 * pushes any result back and returns how many values it pushed. Getters return 1 and setters
 * return 0.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_ECameraWrap
{
	public static void Register(LuaState L)
	{
		// Everything registered between BeginClass and EndClass attaches to this class, so the
		// registrations must stay between the two calls and EndClass must come last.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.ECamera), typeof(System.Object), "ECamera");
		L.RegFunction("New", new LuaCSFunction(_CreateHedgehogTeam_EasyTouch_ECamera));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("camera", new LuaCSFunction(get_camera), new LuaCSFunction(set_camera));
		L.RegVar("guiCamera", new LuaCSFunction(get_guiCamera), new LuaCSFunction(set_guiCamera));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_ECamera(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the two-argument form exists: slot 1 must be a Camera and slot 2 a boolean. Any
			// other count, including zero or three, raises a Lua error instead of constructing.
			if (count == 2)
			{
				UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 1, typeof(UnityEngine.Camera));
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 2);
				HedgehogTeam.EasyTouch.ECamera obj = new HedgehogTeam.EasyTouch.ECamera(arg0, arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.ECamera.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_camera(IntPtr L)
	{
		// Declared outside the try so the catch can pass the target to the error report. When slot
		// 1 holds nil it stays null, the property read then throws, and Lua gets the nil-index
		// message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			UnityEngine.Camera ret = obj.camera;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_guiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			System.Boolean ret = obj.guiCamera;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_camera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			// Slot 2 is checked as a Camera before the assignment, so a wrong argument raises an
			// error and obj keeps its old camera.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.camera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index camera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_guiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.ECamera obj = (HedgehogTeam.EasyTouch.ECamera)o;
			// A non-boolean in slot 2 fails here, before guiCamera is written.
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.guiCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index guiCamera on a nil value");
		}
	}
}
