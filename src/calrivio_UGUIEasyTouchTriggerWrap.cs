/*
 * Exposes the UGUIEasyTouchTrigger component to Lua scripts through the ToLua binding layer.
 * Register declares the type with MonoBehaviour as its base and binds Lua's __eq and __tostring
 * metamethods plus fourteen EasyTouchEvent fields, each paired with a getter and a setter
 * callback. Every getter reads the component from Lua stack slot 1 and pushes the field's current
 * event object, returning one result. Every setter reads the component from slot 1 and a
 * replacement event from slot 2, stores it, and returns no results. Each callback catches its own
 * exceptions and hands them to toluaL_exception, so a C# failure comes back to the calling script
 * as a Lua error.
 */
using System;
using LuaInterface;
using UnityEngine;
using calrivio;

/// <summary>
/// Static binding class holding no state; Register supplies the bindings to a LuaState, and the
/// private callbacks are reachable from scripts only through those bindings.
/// </summary>
public class calrivio_UGUIEasyTouchTriggerWrap
{
	/// <summary>
	/// Registers the class table on L; the names given to RegVar are the exact keys Lua code uses,
	/// so renaming one changes the script-visible field name.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Names the C# type, its base type MonoBehaviour and the Lua-visible class name; the
		// RegFunction and RegVar calls that follow attach to this class until EndClass.
		L.BeginClass(typeof(UGUIEasyTouchTrigger), typeof(MonoBehaviour), "UGUIEasyTouchTrigger");
		// Lua's == on two userdata goes through this metamethod, so comparisons follow
		// UnityEngine.Object equality rather than raw reference identity.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar links a field name to a getter and a setter; when a new event field is added
		// to the component it needs a line here plus both callbacks below.
		L.RegVar("onTouchStart", _getO_onTouchStart, _setO_onTouchStart);
		L.RegVar("onTouchDown", _getO_onTouchDown, _setO_onTouchDown);
		L.RegVar("onTouchUp", _getO_onTouchUp, _setO_onTouchUp);
		L.RegVar("onSimpleTap", _getO_onSimpleTap, _setO_onSimpleTap);
		L.RegVar("onDoubleTap", _getO_onDoubleTap, _setO_onDoubleTap);
		L.RegVar("onLongTapStart", _getO_onLongTapStart, _setO_onLongTapStart);
		L.RegVar("onLongTap", _getO_onLongTap, _setO_onLongTap);
		L.RegVar("onLongTapEnd", _getO_onLongTapEnd, _setO_onLongTapEnd);
		L.RegVar("onPinch", _getO_onPinch, _setO_onPinch);
		L.RegVar("onPinchIn", _getO_onPinchIn, _setO_onPinchIn);
		L.RegVar("onPinchOut", _getO_onPinchOut, _setO_onPinchOut);
		L.RegVar("onPinchEnd", _getO_onPinchEnd, _setO_onPinchEnd);
		L.RegVar("onTwist", _getO_onTwist, _setO_onTwist);
		L.RegVar("onSwipe", _getO_onSwipe, _setO_onSwipe);
		// Closes the class opened by BeginClass; any registration placed after this line would not
		// belong to UGUIEasyTouchTrigger.
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a native-callable LuaCSFunction, which is why every
	/// callback in this class has the signature int(IntPtr) and reports its results through the
	/// stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Raises an error unless exactly two values are on the stack, covering both operands
			// of ==.
			ToLua.CheckArgsCount(L, 2);
			// A non-Object operand makes this cast throw, and the catch below turns that into a
			// Lua error; a nil operand converts to null.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used here, so a destroyed component compares equal to null,
			// and two nils compare equal.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			// The return value is the count of values pushed: one boolean.
			result = 1;
		}

		catch (Exception e)
		{
			// toluaL_exception converts the exception into a Lua error and supplies the return
			// value.
			result = LuaDLL.toluaL_exception(L, e);
		}

		return result;
	}

	/// <summary>
	/// Getter for onTouchStart; all fourteen getters follow this same shape and differ only in the
	/// field read and the error message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onTouchStart(IntPtr L)
	{
		// Declared before the try block so the catch can pass whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If slot 1 holds some other type the cast throws; if it holds nil, o is null and the
			// field read on the next line throws, and both cases end in the catch.
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onTouchStart;
			// Pushes the existing event object itself, so Lua code that adds listeners to it
			// changes the component's own event.
			ToLua.PushObject(L, value);
			// Exactly one value was pushed, so one result is reported.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onTouchDown, same pattern as the onTouchStart getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onTouchDown(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onTouchDown;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchDown on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onTouchUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onTouchUp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onTouchUp;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchUp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onSimpleTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onSimpleTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onSimpleTap;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSimpleTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onDoubleTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onDoubleTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onDoubleTap;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDoubleTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onLongTapStart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onLongTapStart(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onLongTapStart;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTapStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onLongTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onLongTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onLongTap;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onLongTapEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onLongTapEnd(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onLongTapEnd;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTapEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onPinch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onPinch(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onPinch;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinch on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onPinchIn.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onPinchIn(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onPinchIn;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchIn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onPinchOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onPinchOut(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onPinchOut;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchOut on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onPinchEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onPinchEnd(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onPinchEnd;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onTwist.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onTwist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onTwist;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTwist on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for onSwipe, the last of the getters; the setters that follow mirror this list in the
	/// same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _getO_onSwipe(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent value = o.onSwipe;
			ToLua.PushObject(L, value);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSwipe on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onTouchStart; Lua calls it with the component in slot 1 and the assigned value in
	/// slot 2, and all fourteen setters share this shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onTouchStart(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			// CheckObject verifies that slot 2 holds an EasyTouchEvent and raises an error if it
			// does not, which happens before the field is changed, so a bad assignment leaves the
			// old event in place.
			EasyTouchEvent onTouchStart = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			// Replaces the reference held by the field; the previous EasyTouchEvent object is not
			// touched by this code.
			o.onTouchStart = onTouchStart;
			// A setter pushes nothing, so zero results are reported.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onTouchDown, same pattern as the onTouchStart setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onTouchDown(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onTouchDown = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onTouchDown = onTouchDown;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchDown on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onTouchUp.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onTouchUp(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onTouchUp = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onTouchUp = onTouchUp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTouchUp on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onSimpleTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onSimpleTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onSimpleTap = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onSimpleTap = onSimpleTap;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSimpleTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onDoubleTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onDoubleTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onDoubleTap = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onDoubleTap = onDoubleTap;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onDoubleTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onLongTapStart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onLongTapStart(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onLongTapStart = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onLongTapStart = onLongTapStart;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTapStart on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onLongTap.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onLongTap(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onLongTap = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onLongTap = onLongTap;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTap on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onLongTapEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onLongTapEnd(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onLongTapEnd = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onLongTapEnd = onLongTapEnd;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onLongTapEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onPinch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onPinch(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onPinch = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onPinch = onPinch;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinch on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onPinchIn.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onPinchIn(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onPinchIn = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onPinchIn = onPinchIn;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchIn on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onPinchOut.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onPinchOut(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onPinchOut = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onPinchOut = onPinchOut;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchOut on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onPinchEnd.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onPinchEnd(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onPinchEnd = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onPinchEnd = onPinchEnd;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onPinchEnd on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onTwist.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onTwist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onTwist = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onTwist = onTwist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onTwist on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for onSwipe; like the other setters it validates slot 2 before it assigns anything.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _setO_onSwipe(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UGUIEasyTouchTrigger o = (UGUIEasyTouchTrigger)obj;
			EasyTouchEvent onSwipe = (EasyTouchEvent)ToLua.CheckObject<EasyTouchEvent>(L, 2);
			o.onSwipe = onSwipe;
			result = 0;
		}
		catch (Exception e)
		{
			// Same error path as every other callback here: the exception, the slot 1 value and
			// the field-specific nil message go to toluaL_exception, whose return value becomes
			// the result.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index onSwipe on a nil value");
		}
		return result;
	}
}
