/*
 * Exposes EasyTouch's TwoFingerGesture to Lua through ToLua. Register builds a Lua class table
 * named TwoFingerGesture with four functions (two clear methods, the New constructor and the
 * __tostring metamethod) and 27 readable and writable fields, each routed to one static callback
 * below. Every callback gets only the raw Lua state pointer and reads its arguments from the Lua
 * stack: the gesture instance at index 1 and, for setters, the new value at index 2. It then
 * touches one member of the C# object and returns how many values it pushed back. Each callback
 * wraps its work in try/catch and turns a caught exception into a Lua error. The cached delegate
 * fields are the only shared state, and Register fills them the first time it runs.
 */
using System;
using LuaInterface;

public class HedgehogTeam_EasyTouch_TwoFingerGestureWrap
{
	/// <summary>
	/// One cached delegate per registered callback, all starting null. The ?? expressions in
	/// Register create each delegate once and reuse it on any later Register call. The static field
	/// keeps that delegate reachable while the type is loaded, so the function pointer Lua was
	/// given keeps pointing at a live delegate.
	/// </summary>
	static LuaCSFunction clearPickedObjectDataFn = null;
	static LuaCSFunction clearPickedUIDataFn = null;
	static LuaCSFunction createFn = null;
	static LuaCSFunction toStringFn = null;
	static LuaCSFunction getCurrentGestureFn = null;
	static LuaCSFunction setCurrentGestureFn = null;
	static LuaCSFunction getOldGestureFn = null;
	static LuaCSFunction setOldGestureFn = null;
	static LuaCSFunction getFinger0Fn = null;
	static LuaCSFunction setFinger0Fn = null;
	static LuaCSFunction getFinger1Fn = null;
	static LuaCSFunction setFinger1Fn = null;
	static LuaCSFunction getStartTimeActionFn = null;
	static LuaCSFunction setStartTimeActionFn = null;
	static LuaCSFunction getTimeSinceStartActionFn = null;
	static LuaCSFunction setTimeSinceStartActionFn = null;
	static LuaCSFunction getStartPositionFn = null;
	static LuaCSFunction setStartPositionFn = null;
	static LuaCSFunction getPositionFn = null;
	static LuaCSFunction setPositionFn = null;
	static LuaCSFunction getDeltaPositionFn = null;
	static LuaCSFunction setDeltaPositionFn = null;
	static LuaCSFunction getOldStartPositionFn = null;
	static LuaCSFunction setOldStartPositionFn = null;
	static LuaCSFunction getStartDistanceFn = null;
	static LuaCSFunction setStartDistanceFn = null;
	static LuaCSFunction getFingerDistanceFn = null;
	static LuaCSFunction setFingerDistanceFn = null;
	static LuaCSFunction getOldFingerDistanceFn = null;
	static LuaCSFunction setOldFingerDistanceFn = null;
	static LuaCSFunction getLockPinchFn = null;
	static LuaCSFunction setLockPinchFn = null;
	static LuaCSFunction getLockTwistFn = null;
	static LuaCSFunction setLockTwistFn = null;
	static LuaCSFunction getLastPinchFn = null;
	static LuaCSFunction setLastPinchFn = null;
	static LuaCSFunction getLastTwistAngleFn = null;
	static LuaCSFunction setLastTwistAngleFn = null;
	static LuaCSFunction getPickedObjectFn = null;
	static LuaCSFunction setPickedObjectFn = null;
	static LuaCSFunction getOldPickedObjectFn = null;
	static LuaCSFunction setOldPickedObjectFn = null;
	static LuaCSFunction getPickedCameraFn = null;
	static LuaCSFunction setPickedCameraFn = null;
	static LuaCSFunction getIsGuiCameraFn = null;
	static LuaCSFunction setIsGuiCameraFn = null;
	static LuaCSFunction getIsOverGuiFn = null;
	static LuaCSFunction setIsOverGuiFn = null;
	static LuaCSFunction getPickedUIElementFn = null;
	static LuaCSFunction setPickedUIElementFn = null;
	static LuaCSFunction getDragStartFn = null;
	static LuaCSFunction setDragStartFn = null;
	static LuaCSFunction getSwipeStartFn = null;
	static LuaCSFunction setSwipeStartFn = null;
	static LuaCSFunction getInSingleDoubleTapsFn = null;
	static LuaCSFunction setInSingleDoubleTapsFn = null;
	static LuaCSFunction getTapCurentTimeFn = null;
	static LuaCSFunction setTapCurentTimeFn = null;

	/// <summary>
	/// Builds the class table in a fixed order. BeginClass opens it, every RegFunction and RegVar
	/// adds an entry, and EndClass closes it. Any new entry must go between BeginClass and EndClass
	/// so it lands in this table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Lua scripts reach the class by the string "TwoFingerGesture", not by the C# namespace.
		// System.Object is given as the declared base type.
		L.BeginClass(typeof(HedgehogTeam.EasyTouch.TwoFingerGesture), typeof(System.Object),"TwoFingerGesture");
		// Lua calls this with colon syntax, g:ClearPickedObjectData(), because the callback
		// expects exactly one argument, the instance.
		L.RegFunction("ClearPickedObjectData", clearPickedObjectDataFn ?? (clearPickedObjectDataFn = new LuaCSFunction(ClearPickedObjectData)));
		L.RegFunction("ClearPickedUIData", clearPickedUIDataFn ?? (clearPickedUIDataFn = new LuaCSFunction(ClearPickedUIData)));
		// "New" is the only way Lua creates an instance, and it takes no arguments, as the count
		// check in the constructor callback enforces.
		L.RegFunction("New", createFn ?? (createFn = new LuaCSFunction(_CreateHedgehogTeam_EasyTouch_TwoFingerGesture)));
		// tostring(g) in Lua goes through ToLua.op_ToString, a shared library callback, which is
		// cached here like the local ones.
		L.RegFunction("__tostring", toStringFn ?? (toStringFn = new LuaCSFunction(ToLua.op_ToString)));
		// Each RegVar pairs a getter and a setter for one Lua field name. Reading g.currentGesture
		// calls get_currentGesture with g at stack index 1. Assigning g.currentGesture = v calls
		// set_currentGesture with g at index 1 and v at index 2.
		L.RegVar("currentGesture", getCurrentGestureFn ?? (getCurrentGestureFn = new LuaCSFunction(get_currentGesture)), setCurrentGestureFn ?? (setCurrentGestureFn = new LuaCSFunction(set_currentGesture)));
		L.RegVar("oldGesture", getOldGestureFn ?? (getOldGestureFn = new LuaCSFunction(get_oldGesture)), setOldGestureFn ?? (setOldGestureFn = new LuaCSFunction(set_oldGesture)));
		L.RegVar("finger0", getFinger0Fn ?? (getFinger0Fn = new LuaCSFunction(get_finger0)), setFinger0Fn ?? (setFinger0Fn = new LuaCSFunction(set_finger0)));
		L.RegVar("finger1", getFinger1Fn ?? (getFinger1Fn = new LuaCSFunction(get_finger1)), setFinger1Fn ?? (setFinger1Fn = new LuaCSFunction(set_finger1)));
		L.RegVar("startTimeAction", getStartTimeActionFn ?? (getStartTimeActionFn = new LuaCSFunction(get_startTimeAction)), setStartTimeActionFn ?? (setStartTimeActionFn = new LuaCSFunction(set_startTimeAction)));
		L.RegVar("timeSinceStartAction", getTimeSinceStartActionFn ?? (getTimeSinceStartActionFn = new LuaCSFunction(get_timeSinceStartAction)), setTimeSinceStartActionFn ?? (setTimeSinceStartActionFn = new LuaCSFunction(set_timeSinceStartAction)));
		L.RegVar("startPosition", getStartPositionFn ?? (getStartPositionFn = new LuaCSFunction(get_startPosition)), setStartPositionFn ?? (setStartPositionFn = new LuaCSFunction(set_startPosition)));
		L.RegVar("position", getPositionFn ?? (getPositionFn = new LuaCSFunction(get_position)), setPositionFn ?? (setPositionFn = new LuaCSFunction(set_position)));
		L.RegVar("deltaPosition", getDeltaPositionFn ?? (getDeltaPositionFn = new LuaCSFunction(get_deltaPosition)), setDeltaPositionFn ?? (setDeltaPositionFn = new LuaCSFunction(set_deltaPosition)));
		L.RegVar("oldStartPosition", getOldStartPositionFn ?? (getOldStartPositionFn = new LuaCSFunction(get_oldStartPosition)), setOldStartPositionFn ?? (setOldStartPositionFn = new LuaCSFunction(set_oldStartPosition)));
		L.RegVar("startDistance", getStartDistanceFn ?? (getStartDistanceFn = new LuaCSFunction(get_startDistance)), setStartDistanceFn ?? (setStartDistanceFn = new LuaCSFunction(set_startDistance)));
		L.RegVar("fingerDistance", getFingerDistanceFn ?? (getFingerDistanceFn = new LuaCSFunction(get_fingerDistance)), setFingerDistanceFn ?? (setFingerDistanceFn = new LuaCSFunction(set_fingerDistance)));
		L.RegVar("oldFingerDistance", getOldFingerDistanceFn ?? (getOldFingerDistanceFn = new LuaCSFunction(get_oldFingerDistance)), setOldFingerDistanceFn ?? (setOldFingerDistanceFn = new LuaCSFunction(set_oldFingerDistance)));
		L.RegVar("lockPinch", getLockPinchFn ?? (getLockPinchFn = new LuaCSFunction(get_lockPinch)), setLockPinchFn ?? (setLockPinchFn = new LuaCSFunction(set_lockPinch)));
		L.RegVar("lockTwist", getLockTwistFn ?? (getLockTwistFn = new LuaCSFunction(get_lockTwist)), setLockTwistFn ?? (setLockTwistFn = new LuaCSFunction(set_lockTwist)));
		L.RegVar("lastPinch", getLastPinchFn ?? (getLastPinchFn = new LuaCSFunction(get_lastPinch)), setLastPinchFn ?? (setLastPinchFn = new LuaCSFunction(set_lastPinch)));
		L.RegVar("lastTwistAngle", getLastTwistAngleFn ?? (getLastTwistAngleFn = new LuaCSFunction(get_lastTwistAngle)), setLastTwistAngleFn ?? (setLastTwistAngleFn = new LuaCSFunction(set_lastTwistAngle)));
		L.RegVar("pickedObject", getPickedObjectFn ?? (getPickedObjectFn = new LuaCSFunction(get_pickedObject)), setPickedObjectFn ?? (setPickedObjectFn = new LuaCSFunction(set_pickedObject)));
		L.RegVar("oldPickedObject", getOldPickedObjectFn ?? (getOldPickedObjectFn = new LuaCSFunction(get_oldPickedObject)), setOldPickedObjectFn ?? (setOldPickedObjectFn = new LuaCSFunction(set_oldPickedObject)));
		L.RegVar("pickedCamera", getPickedCameraFn ?? (getPickedCameraFn = new LuaCSFunction(get_pickedCamera)), setPickedCameraFn ?? (setPickedCameraFn = new LuaCSFunction(set_pickedCamera)));
		L.RegVar("isGuiCamera", getIsGuiCameraFn ?? (getIsGuiCameraFn = new LuaCSFunction(get_isGuiCamera)), setIsGuiCameraFn ?? (setIsGuiCameraFn = new LuaCSFunction(set_isGuiCamera)));
		L.RegVar("isOverGui", getIsOverGuiFn ?? (getIsOverGuiFn = new LuaCSFunction(get_isOverGui)), setIsOverGuiFn ?? (setIsOverGuiFn = new LuaCSFunction(set_isOverGui)));
		L.RegVar("pickedUIElement", getPickedUIElementFn ?? (getPickedUIElementFn = new LuaCSFunction(get_pickedUIElement)), setPickedUIElementFn ?? (setPickedUIElementFn = new LuaCSFunction(set_pickedUIElement)));
		L.RegVar("dragStart", getDragStartFn ?? (getDragStartFn = new LuaCSFunction(get_dragStart)), setDragStartFn ?? (setDragStartFn = new LuaCSFunction(set_dragStart)));
		L.RegVar("swipeStart", getSwipeStartFn ?? (getSwipeStartFn = new LuaCSFunction(get_swipeStart)), setSwipeStartFn ?? (setSwipeStartFn = new LuaCSFunction(set_swipeStart)));
		L.RegVar("inSingleDoubleTaps", getInSingleDoubleTapsFn ?? (getInSingleDoubleTapsFn = new LuaCSFunction(get_inSingleDoubleTaps)), setInSingleDoubleTapsFn ?? (setInSingleDoubleTapsFn = new LuaCSFunction(set_inSingleDoubleTaps)));
		// The Lua name "tapCurentTime" is kept letter for letter the same as the C# field, so
		// scripts must use this exact spelling.
		L.RegVar("tapCurentTime", getTapCurentTimeFn ?? (getTapCurentTimeFn = new LuaCSFunction(get_tapCurentTime)), setTapCurentTimeFn ?? (setTapCurentTimeFn = new LuaCSFunction(set_tapCurentTime)));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native code call this static method through a function pointer under AOT
	/// builds such as IL2CPP. Every callback in the class carries it for that reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateHedgehogTeam_EasyTouch_TwoFingerGesture(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments Lua passed. TwoFingerGesture.New() gives 0
			// and builds an object. TwoFingerGesture:New() also passes the class table, giving 1
			// and taking the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				var obj = new HedgehogTeam.EasyTouch.TwoFingerGesture();
				// Pushes the new instance onto the Lua stack. The return value of 1 tells Lua that
				// one result is waiting there.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// There is no overload with parameters, so any nonzero argument count raises a Lua
				// error carrying this message instead of constructing anything.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: HedgehogTeam.EasyTouch.TwoFingerGesture.New");
			}

		}
		catch(Exception e)
		{
			// A managed exception, such as one from the constructor itself, is turned into a Lua
			// error here rather than escaping the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearPickedObjectData(IntPtr L)
	{
		try
		{
			// Requires exactly one argument. g.ClearPickedObjectData() with a dot passes none and
			// fails, and so does passing extra arguments after the instance.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject<T> checks the value at index 1 against TwoFingerGesture before the call,
			// so a value of another type raises an error instead of reaching the method.
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.TwoFingerGesture>(L, 1);
			obj.ClearPickedObjectData();
			// The wrapped method returns void, so nothing is pushed and Lua receives no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearPickedUIData(IntPtr L)
	{
		try
		{
			// Same calling contract as ClearPickedObjectData: colon syntax with the instance as
			// the only argument.
			ToLua.CheckArgsCount(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)ToLua.CheckObject<HedgehogTeam.EasyTouch.TwoFingerGesture>(L, 1);
			obj.ClearPickedUIData();
			// No results are returned to Lua for this void call either.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_currentGesture(IntPtr L)
	{
		// Declared outside the try so the catch block can hand the receiver to toluaL_exception.
		// If index 1 held nil, o stays null, the cast gives null, and the field read throws
		// NullReferenceException. That nil-receiver case is the one the message text describes.
		object o = null;

		try
		{
			// ToObject fetches the value at index 1. The explicit cast on the next line is what
			// rejects a value of another type, and the InvalidCastException it throws is caught
			// below.
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// GestureType is an enum nested in the EasyTouch class. Its value is copied out before
			// pushing, so later changes to the gesture do not affect what Lua already holds.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.currentGesture;
			// The enum goes through ToLua.Push. The matching setter reads it back with CheckObject
			// and the enum type, so a value read here can be assigned back unchanged.
			ToLua.Push(L, ret);
			// Every getter returns 1, the single pushed value. A getter that pushed nothing but
			// still returned 1 would hand Lua a stale stack slot.
			return 1;
		}
		catch(Exception e)
		{
			// The message is passed together with o, so the error reflects whether the receiver
			// was missing. The same pattern repeats in every getter and setter below.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldGesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same enum path as currentGesture. Reading both lets a script compare the current and
			// previous gesture type.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType ret = obj.oldGesture;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_finger0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// finger0 is an int and goes out through lua_pushinteger, so Lua receives exactly the
			// stored index.
			int ret = obj.finger0;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_finger1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// finger1 follows the same integer path as finger0. The two fields are independent and
			// nothing here keeps them distinct.
			int ret = obj.finger1;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startTimeAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The float is widened to a Lua number by lua_pushnumber. Widening is exact, so 0.1f
			// arrives as 0.100000001490116..., not as 0.1.
			float ret = obj.startTimeAction;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_timeSinceStartAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same float widening as startTimeAction. This getter reads the stored field and does
			// not compute any elapsed time itself.
			float ret = obj.timeSinceStartAction;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeSinceStartAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Vector2 is a struct, so ret is a copy. Nothing done to the pushed Lua value writes
			// back into the gesture; change the field by assigning a whole vector through
			// set_startPosition.
			UnityEngine.Vector2 ret = obj.startPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same copy semantics as startPosition. Updating g.position.x in Lua changes only the
			// Lua value, so assign a full vector back instead.
			UnityEngine.Vector2 ret = obj.position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_deltaPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// deltaPosition is pushed as its own Vector2 copy. This getter does not derive it from
			// position.
			UnityEngine.Vector2 ret = obj.deltaPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldStartPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// A separate stored Vector2, read independently of startPosition.
			UnityEngine.Vector2 ret = obj.oldStartPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldStartPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_startDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// startDistance, fingerDistance and oldFingerDistance are three separate stored
			// floats. Each getter pushes only its own field and works out no relation between
			// them.
			float ret = obj.startDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_fingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			float ret = obj.fingerDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldFingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The value is pushed as stored. Lua can compare it with fingerDistance itself, since
			// no difference is computed here.
			float ret = obj.oldFingerDistance;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldFingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lockPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// bool goes out through lua_pushboolean, so Lua sees true or false, never nil.
			bool ret = obj.lockPinch;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lockTwist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.lockTwist;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Float widened to a Lua number exactly, as in the other float getters.
			float ret = obj.lastPinch;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_lastTwistAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// lastTwistAngle is pushed unchanged. No unit conversion or wrapping of the angle
			// happens in this wrapper.
			float ret = obj.lastTwistAngle;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastTwistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// UnityEngine.GameObject is a sealed class, and PushSealed is the ToLua push variant
			// used for it and for Camera below.
			UnityEngine.GameObject ret = obj.pickedObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_oldPickedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same GameObject push as pickedObject. It reads the separate oldPickedObject field.
			UnityEngine.GameObject ret = obj.oldPickedObject;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// UnityEngine.Camera is sealed as well, so it takes the same PushSealed path as the
			// GameObject fields.
			UnityEngine.Camera ret = obj.pickedCamera;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isGuiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// isGuiCamera and isOverGui are independent stored flags. This wrapper does not derive
			// either one from pickedCamera.
			bool ret = obj.isGuiCamera;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGuiCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isOverGui(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.isOverGui;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOverGui on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_pickedUIElement(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// pickedUIElement is a GameObject field separate from pickedObject, and it is pushed
			// the same way.
			UnityEngine.GameObject ret = obj.pickedUIElement;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_dragStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// dragStart, swipeStart and inSingleDoubleTaps are plain stored bools pushed as Lua
			// booleans.
			bool ret = obj.dragStart;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_swipeStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.swipeStart;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_inSingleDoubleTaps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			bool ret = obj.inSingleDoubleTaps;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inSingleDoubleTaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tapCurentTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The float is widened exactly to a Lua number. The name matches the registered Lua
			// field "tapCurentTime".
			float ret = obj.tapCurentTime;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCurentTime on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_currentGesture(IntPtr L)
	{
		// Setters share the getter shape: receiver at index 1, new value at index 2, store, then
		// return 0 because an assignment gives Lua no result.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// CheckObject with the enum type checks index 2 before the cast unboxes it. A wrong
			// type raises an error before currentGesture is touched.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			// The value is written only after both the receiver cast and the argument check
			// succeed, so a failed assignment leaves the field unchanged.
			obj.currentGesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index currentGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldGesture(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same enum check and unboxing as set_currentGesture, written to oldGesture.
			HedgehogTeam.EasyTouch.EasyTouch.GestureType arg0 = (HedgehogTeam.EasyTouch.EasyTouch.GestureType)ToLua.CheckObject(L, 2, typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType));
			obj.oldGesture = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldGesture on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_finger0(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// luaL_checknumber raises a Lua error if index 2 is not a number. The double is then
			// cast to int, which truncates toward zero: 2.9 stores 2 and -1.5 stores -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.finger0 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger0 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_finger1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same truncating conversion as finger0. Passing 1.0 stores 1, and a fractional value
			// loses its fraction without any error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.finger1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index finger1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startTimeAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The Lua number is a double narrowed to float, so it rounds to the nearest float.
			// Assigning 0.1 stores 0.100000001490116..., and that is what the getter then returns.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startTimeAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimeAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_timeSinceStartAction(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same narrowing as startTimeAction. Values beyond float precision, such as 16777217,
			// round to a nearby float (16777216).
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.timeSinceStartAction = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index timeSinceStartAction on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// ToVector2 builds a Vector2 from the Lua value at index 2, and the assignment copies
			// that struct. Later changes to the Lua vector therefore do not reach the gesture.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.startPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same one-time copy as set_startPosition. To move the position again from Lua, assign
			// again.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_deltaPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Stores the given vector as is; nothing here checks it against position or
			// startPosition.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.deltaPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index deltaPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldStartPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same copy-in path as the other Vector2 setters.
			UnityEngine.Vector2 arg0 = ToLua.ToVector2(L, 2);
			obj.oldStartPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldStartPosition on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_startDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Narrowed from double to float like the other float setters. No range check is
			// applied, so negative distances are stored as given.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.startDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index startDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_fingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Stored independently; setting fingerDistance does not update oldFingerDistance or
			// startDistance.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.fingerDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index fingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldFingerDistance(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Written only when called; no setter here shifts fingerDistance into
			// oldFingerDistance.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.oldFingerDistance = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldFingerDistance on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lockPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// luaL_checkboolean accepts only a Lua boolean at index 2. Lua truthiness does not
			// apply, so g.lockPinch = 1 or g.lockPinch = nil raises an error instead of storing
			// true or false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockPinch = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lockTwist(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same strict boolean check as lockPinch, so a script must pass true or false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.lockTwist = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lockTwist on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastPinch(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Double narrowed to float before storing, with the same rounding as the other float
			// setters.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lastPinch = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastPinch on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_lastTwistAngle(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The angle is stored after float narrowing, with no normalisation into any range.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.lastTwistAngle = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index lastTwistAngle on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// CheckObject with typeof(GameObject) checks index 2 before the cast, so a value of
			// another Unity type raises an error instead of being stored.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pickedObject = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_oldPickedObject(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same GameObject check as pickedObject. Assigning here leaves pickedObject untouched.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.oldPickedObject = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index oldPickedObject on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// The check uses typeof(Camera), so passing a GameObject that holds a camera is
			// rejected; the Camera component itself must be passed.
			UnityEngine.Camera arg0 = (UnityEngine.Camera)ToLua.CheckObject(L, 2, typeof(UnityEngine.Camera));
			obj.pickedCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isGuiCamera(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Strict boolean check; storing isGuiCamera does not change pickedCamera.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isGuiCamera = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isGuiCamera on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isOverGui(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Strict boolean check, as in the other bool setters.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.isOverGui = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isOverGui on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_pickedUIElement(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same GameObject check as pickedObject, written to the separate pickedUIElement
			// field.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			obj.pickedUIElement = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index pickedUIElement on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_dragStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// dragStart accepts only true or false from Lua and is stored with no other side
			// effect.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.dragStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index dragStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_swipeStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same strict boolean path as dragStart, written to swipeStart.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.swipeStart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index swipeStart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_inSingleDoubleTaps(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Same strict boolean path, written to inSingleDoubleTaps.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.inSingleDoubleTaps = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index inSingleDoubleTaps on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tapCurentTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HedgehogTeam.EasyTouch.TwoFingerGesture obj = (HedgehogTeam.EasyTouch.TwoFingerGesture)o;
			// Double narrowed to float before storing in tapCurentTime, the last field in the
			// registered list.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.tapCurentTime = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tapCurentTime on a nil value");
		}
	}
}
