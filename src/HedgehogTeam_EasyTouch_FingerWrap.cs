/*
 * Exposes the Finger type to Lua through tolua, declared as a subclass of BaseFinger. Register
 * binds a no-argument constructor, a string conversion and six fields, each as a getter and setter
 * pair. Getters push the field's current value and return 1. Setters read the new value from stack
 * slot 2, write it into the Finger in slot 1 and return 0. Numbers cross as Lua numbers, so the
 * setters narrow them to float or int. The Vector2 and enum fields go through ToLua's typed push
 * and check helpers.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_FingerWrap
{
	public static void Register(LuaState L)
	{
		// BaseFinger is passed as the base type, so the Lua class is declared as deriving from it
		// rather than from System.Object.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.Finger), typeof(HedgehogTeam.EasyTouch.BaseFinger), "Finger");
		L.RegFunction("New", new LuaCSFunction(_CreateHedgehogTeam_EasyTouch_Finger));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("startTimeAction", new LuaCSFunction(get_startTimeAction), new LuaCSFunction(set_startTimeAction));
		L.RegVar("oldPosition", new LuaCSFunction(get_oldPosition), new LuaCSFunction(set_oldPosition));
		L.RegVar("tapCount", new LuaCSFunction(get_tapCount), new LuaCSFunction(set_tapCount));
		L.RegVar("phase", new LuaCSFunction(get_phase), new LuaCSFunction(set_phase));
		L.RegVar("gesture", new LuaCSFunction(get_gesture), new LuaCSFunction(set_gesture));
		L.RegVar("oldSwipeType", new LuaCSFunction(get_oldSwipeType), new LuaCSFunction(set_oldSwipeType));
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_Finger(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty argument list is accepted, and New with any argument raises a Lua
			// error. Fields must therefore be filled in afterwards through the setters.
			if (count == 0)
			{
				HedgehogTeam.EasyTouch.Finger obj = new HedgehogTeam.EasyTouch.Finger();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.Finger.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startTimeAction(IntPtr L)
	{
		// Kept outside the try so the catch can pass the target to the error report. A nil in slot
		// 1 leaves it null, the field read then throws, and Lua sees the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			System.Single ret = obj.startTimeAction;
			// The float is widened to a Lua number, so a value stored from Lua comes back as its
			// float approximation. For example, 0.1 is read back as about 0.100000001490116.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			UnityEngine.Vector2 ret = obj.oldPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			System.Int32 ret = obj.tapCount;
			// tapCount goes out as a Lua integer, so a value stored as 2 reads back as 2, not 2.0.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_phase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			UnityEngine.TouchPhase ret = obj.phase;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.gesture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldSwipeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection ret = obj.oldSwipeType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldSwipeType on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startTimeAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The Lua number is narrowed to float, which keeps only about seven significant
			// digits.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startTimeAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			// The setter reports with the same nil-index message as the getter, so a failed write
			// looks like a failed read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.oldPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tapCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The cast truncates toward zero with no error for fractional input. For example, 2.7
			// from Lua stores a tapCount of 2 and -1.5 stores -1.
			System.Int32 arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.tapCount = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCount on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_phase(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// CheckObject validates slot 2 against TouchPhase before the cast, so a mismatched
			// value raises an error and phase keeps its old value.
			UnityEngine.TouchPhase arg0 = (UnityEngine.TouchPhase)ToLua.CheckObject(L, 2, typeof(UnityEngine.TouchPhase));
			obj.phase = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index phase on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The GestureType value gets the same check before the cast, so a mismatch leaves
			// gesture unchanged.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			obj.gesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldSwipeType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Finger obj = (HedgehogTeam.EasyTouch.Finger)o;
			// The SwipeDirection value is checked the same way before oldSwipeType is overwritten.
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection arg0 = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
			obj.oldSwipeType = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldSwipeType on a nil value");
		}
	}
}
