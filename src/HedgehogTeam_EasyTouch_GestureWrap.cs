/*
 * Exposes EasyTouch's Gesture type to Lua through ToLua. Register builds a Lua class table for
 * Gesture, with BaseFinger as its base, and binds each Lua-visible name to one of the static
 * callbacks below. Each callback reads its arguments from the Lua stack it is handed, with the
 * Gesture receiver at index 1. It then calls the matching Gesture member, pushes any result and
 * returns how many values it pushed. Overloads are chosen by argument count and, where counts tie,
 * by the type of the second argument, and every exception is caught and turned into a Lua error.
 */
using System;
using HedgehogTeam.EasyTouch;
using LuaInterface;

public class HedgehogTeam_EasyTouch_GestureWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call must sit between BeginClass and EndClass so that it lands
	/// on the Gesture table; naming BaseFinger as the base lets the class table fall back to the
	/// members registered for BaseFinger.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.Gesture), typeof(HedgehogTeam.EasyTouch.BaseFinger), "Gesture");
		L.RegFunction("Clone", Clone);
		L.RegFunction("GetTouchToWorldPoint", GetTouchToWorldPoint);
		L.RegFunction("GetSwipeOrDragAngle", GetSwipeOrDragAngle);
		L.RegFunction("NormalizedPosition", NormalizedPosition);
		L.RegFunction("IsOverUIElement", IsOverUIElement);
		L.RegFunction("IsOverRectTransform", IsOverRectTransform);
		L.RegFunction("GetCurrentFirstPickedUIElement", GetCurrentFirstPickedUIElement);
		L.RegFunction("GetCurrentPickedObject", GetCurrentPickedObject);
		// Lua code creates instances through Gesture.New, which maps to the zero-argument
		// constructor wrapper, while __tostring reuses ToLua's generic ToString bridge.
		L.RegFunction("New", _CreateHedgehogTeam_EasyTouch_Gesture);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter, so a Lua field read calls the get_ callback
		// and an assignment calls the set_ callback of the same name.
		L.RegVar("swipe", get_swipe, set_swipe);
		L.RegVar("swipeLength", get_swipeLength, set_swipeLength);
		L.RegVar("swipeVector", get_swipeVector, set_swipeVector);
		L.RegVar("deltaPinch", get_deltaPinch, set_deltaPinch);
		L.RegVar("twistAngle", get_twistAngle, set_twistAngle);
		L.RegVar("twoFingerDistance", get_twoFingerDistance, set_twoFingerDistance);
		L.RegVar("type", get_type, set_type);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets this static method be marshalled as a native Lua callback on
	/// ahead-of-time compiled platforms, where a plain delegate could not be called back from
	/// native code.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_Gesture(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of values passed, so any argument at all makes the
			// constructor call fail instead of being ignored.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				HedgehogTeam.EasyTouch.Gesture obj = new HedgehogTeam.EasyTouch.Gesture();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.Gesture.New");
			}
		}
		catch (Exception e)
		{
			// Catching here keeps a managed exception from unwinding through the native Lua call
			// frame; toluaL_exception reports it as a Lua error instead.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Clone(IntPtr L)
	{
		try
		{
			// Clone takes only the receiver; calling it with an extra argument fails the count
			// check and raises a Lua error.
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
			object o = obj.Clone();
			// The clone comes back typed as object, so the generic Push picks its Lua
			// representation from the runtime type.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetTouchToWorldPoint(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The Vector3 test runs first, and a plain number fails it and falls through to the
			// float overload. For example, g:GetTouchToWorldPoint(5) has count 2 and a number at
			// index 2, so it reaches the second branch and passes 5f. A Vector3 value takes the
			// first branch, and any other type or count reaches the throw.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
				UnityEngine.Vector3 o = obj.GetTouchToWorldPoint(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2 && TypeChecker.CheckTypes<System.Single>(L, 2))
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				// lua_tonumber is enough here because the branch condition has already confirmed
				// that index 2 holds a number.
				System.Single arg0 = (float)LuaDLL.lua_tonumber(L, 2);
				UnityEngine.Vector3 o = obj.GetTouchToWorldPoint(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.Gesture.GetTouchToWorldPoint");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetSwipeOrDragAngle(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
			// The float angle goes back as a Lua number.
			System.Single o = obj.GetSwipeOrDragAngle();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int NormalizedPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
			// The Vector2 result is pushed through ToLua's vector conversion, not as a userdata
			// reference.
			UnityEngine.Vector2 o = obj.NormalizedPosition();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsOverUIElement(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
			// The result reaches Lua as a real boolean, so Lua code can test it directly.
			System.Boolean o = obj.IsOverUIElement();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsOverRectTransform(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatch looks only at the count. A wrong type at index 2 or 3 makes CheckObject
			// throw, and the catch below turns that into a Lua error.
			if (count == 2)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
				System.Boolean o = obj.IsOverRectTransform(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
				// With three arguments the camera at index 3 is also checked and passed to the
				// two-parameter overload.
				UnityEngine.Camera arg1 = (UnityEngine.Camera)ToLua.CheckObject(L, 3, typeof(UnityEngine.Camera));
				System.Boolean o = obj.IsOverRectTransform(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.Gesture.IsOverRectTransform");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentFirstPickedUIElement(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// One argument selects the parameterless overload. Two arguments require a boolean at
			// index 2, since luaL_checkboolean rejects any other type rather than converting it.
			if (count == 1)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				UnityEngine.GameObject o = obj.GetCurrentFirstPickedUIElement();
				// PushSealed pushes the GameObject result using its sealed type.
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.GameObject o = obj.GetCurrentFirstPickedUIElement(arg0);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.Gesture.GetCurrentFirstPickedUIElement");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrentPickedObject(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Dispatch matches GetCurrentFirstPickedUIElement: count 1 calls the parameterless
			// overload and count 2 forwards a checked boolean.
			if (count == 1)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				UnityEngine.GameObject o = obj.GetCurrentPickedObject();
				ToLua.PushSealed(L, o);
				return 1;
			}
			else if (count == 2)
			{
				HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.Gesture>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UnityEngine.GameObject o = obj.GetCurrentPickedObject(arg0);
				ToLua.PushSealed(L, o);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HedgehogTeam.EasyTouch.Gesture.GetCurrentPickedObject");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_swipe(IntPtr L)
	{
		// o is declared outside the try so that the catch block can see what index 1 held when the
		// failure happened.
		object o = null;

		try
		{
			// ToObject does not check the type. A nil or foreign value makes the cast or the field
			// read throw, and the catch handles it.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection ret = obj.swipe;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passing o lets the error report use the nil-index message when the receiver was nil,
			// and the exception itself otherwise.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipe on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_swipeLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			System.Single ret = obj.swipeLength;
			// The float field goes back as a Lua number.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeLength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_swipeVector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The Vector2 field is pushed by value, so changing the Lua copy does not touch the
			// gesture until set_swipeVector assigns it back.
			UnityEngine.Vector2 ret = obj.swipeVector;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_deltaPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			System.Single ret = obj.deltaPinch;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_twistAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The twist angle is read unchanged and pushed as a Lua number.
			System.Single ret = obj.twistAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_twoFingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The two-finger distance is pushed as a Lua number with no conversion.
			System.Single ret = obj.twoFingerDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twoFingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The EvtType enum is pushed through the generic Push, the same way get_swipe pushes
			// SwipeDirection.
			HedgehogTeam.EasyTouch.EasyTouch.EvtType ret = obj.type;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The value at index 2 must pass a check against SwipeDirection; a plain Lua number
			// that is not that enum type is rejected with a Lua error.
			HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection arg0 = (HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.SwipeDirection));
			obj.swipe = arg0;
			// Setters push nothing, so they return 0 results to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipe on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeLength(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// luaL_checknumber raises a Lua error for a non-number, and the double is narrowed to
			// float, so 0.1 is stored as the nearest float value.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.swipeLength = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeLength on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeVector(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// ToVector2 reads index 2 without a type check of its own here, and any conversion
			// failure is caught below like other errors.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.swipeVector = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeVector on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_deltaPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// Same number check and float narrowing as set_swipeLength, applied to deltaPinch.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.deltaPinch = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_twistAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// The new angle is taken as a checked Lua number and stored as float.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.twistAngle = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_twoFingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// Same number check and float narrowing as the other float setters.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.twoFingerDistance = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index twoFingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.Gesture obj = (HedgehogTeam.EasyTouch.Gesture)o;
			// Index 2 must be an EvtType value, checked the same way set_swipe checks
			// SwipeDirection.
			HedgehogTeam.EasyTouch.EasyTouch.EvtType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.EvtType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.EvtType));
			obj.type = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index type on a nil value");
		}
	}
}
