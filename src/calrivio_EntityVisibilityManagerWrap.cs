/*
 * Exposes calrivio.EntityVisibilityManager to Lua through ToLua by mapping its members to static
 * callbacks. Register builds the class table with MonoBehaviour as its base. From then on, Lua
 * reads, writes and calls go to the matching callback, with arguments on the stack L. The instance
 * getters and setters take the manager at index 1 and any new value at index 2, convert between
 * Lua numbers and the member's C# type, and push any result. Me differs: it maps to a static
 * member shared by all callers. Every callback wraps its work in try/catch and, on failure,
 * returns what LuaDLL.toluaL_exception gives.
 */
using LuaInterface;
using System;

/// <summary>
/// Binds calrivio.EntityVisibilityManager for Lua. Every callback follows the Lua C function rule:
/// it returns the number of values it pushed, so getters return 1 and setters return 0.
/// </summary>
public class calrivio_EntityVisibilityManagerWrap
{
	/// <summary>
	/// Builds the Lua-side class for the manager. BeginClass opens the class with
	/// UnityEngine.MonoBehaviour named as its base and EndClass closes it, so every RegFunction and
	/// RegVar call must stay between the two. The string given to BeginClass is the class name Lua
	/// code sees. Each registered name is what Lua scripts index, so renaming one here changes the
	/// Lua API even if the C# member keeps its name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(calrivio.EntityVisibilityManager), typeof(UnityEngine.MonoBehaviour), "EntityVisibilityManager");
		// This is the only manager method exposed as a callable function; every other entry below
		// is a field-style property.
		L.RegFunction("InitEntityCreateVisiable", InitEntityCreateVisiable);
		// __eq is the Lua metamethod behind ==, so comparing two wrapped managers in Lua runs
		// op_Equality and its Unity equality instead of a plain userdata identity check.
		L.RegFunction("__eq", op_Equality);
		// The string form comes from ToLua's shared op_ToString helper, not from a callback in
		// this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a get_ callback, run on read, and a set_
		// callback, run on assignment with the new value at stack index 2.
		L.RegVar("refreshSkipInterval", get_refreshSkipInterval, set_refreshSkipInterval);
		L.RegVar("refreshHideInterval", get_refreshHideInterval, set_refreshHideInterval);
		L.RegVar("refreshMaxShowActorNumInterval", get_refreshMaxShowActorNumInterval, set_refreshMaxShowActorNumInterval);
		L.RegVar("ignoreRefreshMaxShowActorNumInterval", get_ignoreRefreshMaxShowActorNumInterval, set_ignoreRefreshMaxShowActorNumInterval);
		L.RegVar("refreshEffectLODInterval", get_refreshEffectLODInterval, set_refreshEffectLODInterval);
		L.RegVar("ignoreEffectLODInterval", get_ignoreEffectLODInterval, set_ignoreEffectLODInterval);
		L.RegVar("maxShowWingNum", get_maxShowWingNum, set_maxShowWingNum);
		L.RegVar("maxShowTreasureNum", get_maxShowTreasureNum, set_maxShowTreasureNum);
		L.RegVar("maxShowEffectNum", get_maxShowEffectNum, set_maxShowEffectNum);
		L.RegVar("maxShowTitleNum", get_maxShowTitleNum, set_maxShowTitleNum);
		L.RegVar("maxShowActorDist", get_maxShowActorDist, set_maxShowActorDist);
		L.RegVar("maxShowWingDist", get_maxShowWingDist, set_maxShowWingDist);
		L.RegVar("maxShowTreasureDist", get_maxShowTreasureDist, set_maxShowTreasureDist);
		L.RegVar("showTitleDist", get_showTitleDist, set_showTitleDist);
		L.RegVar("hideTitleDist", get_hideTitleDist, set_hideTitleDist);
		L.RegVar("showSkipTitle", get_showSkipTitle, set_showSkipTitle);
		L.RegVar("showSkipShadowQuad", get_showSkipShadowQuad, set_showSkipShadowQuad);
		// Me is backed by a static member of the manager, so its two callbacks ignore any instance
		// and share one class-wide value.
		L.RegVar("Me", get_Me, set_Me);
		L.RegVar("MaxShowActorNum", get_MaxShowActorNum, set_MaxShowActorNum);
		L.RegVar("HidePet", get_HidePet, set_HidePet);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int InitEntityCreateVisiable(IntPtr L)
	{
		int result;
		try
		{
			// Exactly five stack values are required: the manager as self, as Lua colon syntax
			// passes it, then id, position, type and subtype. Calling with a dot and no self, or
			// with an extra argument, fails this count check and is reported through the catch.
			ToLua.CheckArgsCount(L, 5);
			// CheckObject verifies that index 1 holds a manager, so a call on the wrong object
			// fails before any other argument is read.
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 1);
			// The id uses ToLua's int64 reader to match the long parameter, rather than
			// luaL_checknumber as the two ints below do.
			long entityId = LuaDLL.tolua_checkint64(L, 2);
			// ToVector3 turns the Lua value at index 3 into a Unity Vector3 for the position
			// argument.
			UnityEngine.Vector3 newCreatePos = ToLua.ToVector3(L, 3);
			// luaL_checknumber yields a double, and the cast to int drops the fraction toward
			// zero: 3.9 becomes 3 and -2.5 becomes -2. The subtype on the next line is converted
			// the same way.
			int entityType = (int)LuaDLL.luaL_checknumber(L, 4);
			int entitySubType = (int)LuaDLL.luaL_checknumber(L, 5);
			bool b = entityVisibilityManager.InitEntityCreateVisiable(entityId, newCreatePos, entityType, entitySubType);
			// The manager's bool answer is pushed as a Lua boolean, and result = 1 tells Lua one
			// return value sits on the stack.
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the managed exception into a Lua error, and its return value
			// is handed back as this callback's result.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// Lua passes both operands of == as the two arguments, and the count check rejects any
			// other number of values.
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check. The cast to UnityEngine.Object throws
			// InvalidCastException for a non-Unity value, which the catch reports as a Lua error.
			// A nil operand becomes null and casts without error.
			UnityEngine.Object x = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object y = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded == is used, so a manager whose native object has been destroyed
			// compares equal to null, and two references to the same object compare equal.
			bool b = x == y;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_refreshSkipInterval(IntPtr L)
	{
		// obj is declared before the try so the catch can still pass whatever was read from index
		// 1 to toluaL_exception, along with the nil-index message.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 is nil, obj is null and this cast succeeds; the field read on the next
			// line then throws NullReferenceException, which the catch reports with the message
			// naming refreshSkipInterval. A value of another type fails the cast here instead.
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshSkipInterval = entityVisibilityManager.refreshSkipInterval;
			// The float widens to double exactly, but a value written from Lua was already
			// narrowed to float: setting 0.1 stores 0.1f, and reading it back here gives
			// 0.10000000149011612.
			LuaDLL.lua_pushnumber(L, (double)refreshSkipInterval);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshSkipInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_refreshHideInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshHideInterval = entityVisibilityManager.refreshHideInterval;
			// Each getter reads the field when Lua indexes it, so Lua always sees the current
			// value rather than one captured at registration.
			LuaDLL.lua_pushnumber(L, (double)refreshHideInterval);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshHideInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_refreshMaxShowActorNumInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshMaxShowActorNumInterval = entityVisibilityManager.refreshMaxShowActorNumInterval;
			LuaDLL.lua_pushnumber(L, (double)refreshMaxShowActorNumInterval);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshMaxShowActorNumInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ignoreRefreshMaxShowActorNumInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float ignoreRefreshMaxShowActorNumInterval = entityVisibilityManager.ignoreRefreshMaxShowActorNumInterval;
			LuaDLL.lua_pushnumber(L, (double)ignoreRefreshMaxShowActorNumInterval);
			result = 1;
		}
		catch (Exception e)
		{
			// The text in each catch names the field being accessed, so an error on a nil self
			// points to the exact field; a getter copied for a new field needs this string changed
			// too.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreRefreshMaxShowActorNumInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_refreshEffectLODInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshEffectLODInterval = entityVisibilityManager.refreshEffectLODInterval;
			LuaDLL.lua_pushnumber(L, (double)refreshEffectLODInterval);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshEffectLODInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ignoreEffectLODInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float ignoreEffectLODInterval = entityVisibilityManager.ignoreEffectLODInterval;
			LuaDLL.lua_pushnumber(L, (double)ignoreEffectLODInterval);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreEffectLODInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowWingNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowWingNum = entityVisibilityManager.maxShowWingNum;
			// Integer fields are pushed with lua_pushinteger rather than lua_pushnumber, so no
			// float step is involved and the Lua value matches the stored int.
			LuaDLL.lua_pushinteger(L, maxShowWingNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowWingNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowTreasureNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowTreasureNum = entityVisibilityManager.maxShowTreasureNum;
			LuaDLL.lua_pushinteger(L, maxShowTreasureNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTreasureNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowEffectNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowEffectNum = entityVisibilityManager.maxShowEffectNum;
			LuaDLL.lua_pushinteger(L, maxShowEffectNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowEffectNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowTitleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowTitleNum = entityVisibilityManager.maxShowTitleNum;
			LuaDLL.lua_pushinteger(L, maxShowTitleNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTitleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowActorDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float maxShowActorDist = entityVisibilityManager.maxShowActorDist;
			LuaDLL.lua_pushnumber(L, (double)maxShowActorDist);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowActorDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowWingDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float maxShowWingDist = entityVisibilityManager.maxShowWingDist;
			LuaDLL.lua_pushnumber(L, (double)maxShowWingDist);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowWingDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_maxShowTreasureDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float maxShowTreasureDist = entityVisibilityManager.maxShowTreasureDist;
			LuaDLL.lua_pushnumber(L, (double)maxShowTreasureDist);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTreasureDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showTitleDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float showTitleDist = entityVisibilityManager.showTitleDist;
			LuaDLL.lua_pushnumber(L, (double)showTitleDist);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showTitleDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_hideTitleDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float hideTitleDist = entityVisibilityManager.hideTitleDist;
			LuaDLL.lua_pushnumber(L, (double)hideTitleDist);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hideTitleDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showSkipTitle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			bool showSkipTitle = entityVisibilityManager.showSkipTitle;
			// Booleans pass to Lua as true or false with no conversion step.
			LuaDLL.lua_pushboolean(L, showSkipTitle);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSkipTitle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_showSkipShadowQuad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			bool showSkipShadowQuad = entityVisibilityManager.showSkipShadowQuad;
			LuaDLL.lua_pushboolean(L, showSkipShadowQuad);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSkipShadowQuad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Me(IntPtr L)
	{
		int result;
		try
		{
			// Me is static, so nothing is read from the stack; the cast to UnityEngine.Object
			// selects the Push overload for Unity objects.
			ToLua.Push(L, (UnityEngine.Object)calrivio.EntityVisibilityManager.Me);
			result = 1;
		}
		catch (Exception e)
		{
			// No instance is read here, so the error goes out without an object or field message,
			// unlike the instance getters.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxShowActorNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// The int read through MaxShowActorNum is pushed unchanged; the matching setter
			// further down truncates Lua numbers to int before writing.
			int maxShowActorNum = entityVisibilityManager.MaxShowActorNum;
			LuaDLL.lua_pushinteger(L, maxShowActorNum);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxShowActorNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HidePet(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// HidePet is read and pushed like the other boolean members, and set_HidePet writes
			// through the same member name.
			bool hidePet = entityVisibilityManager.HidePet;
			LuaDLL.lua_pushboolean(L, hidePet);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index HidePet on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_refreshSkipInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// luaL_checknumber raises a Lua error when index 2 is neither a number nor a numeric
			// string, such as nil or a table. The double is then narrowed to float, so 1e40
			// becomes positive infinity and 1e-50 becomes zero.
			float refreshSkipInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			// The assignment happens only after the value has been read and converted, so a failed
			// check leaves the field unchanged.
			entityVisibilityManager.refreshSkipInterval = refreshSkipInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshSkipInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_refreshHideInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshHideInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.refreshHideInterval = refreshHideInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshHideInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_refreshMaxShowActorNumInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// Like every float field here, intervals accept any number, including zero and
			// negatives, since this binding applies no range check.
			float refreshMaxShowActorNumInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.refreshMaxShowActorNumInterval = refreshMaxShowActorNumInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshMaxShowActorNumInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ignoreRefreshMaxShowActorNumInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float ignoreRefreshMaxShowActorNumInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.ignoreRefreshMaxShowActorNumInterval = ignoreRefreshMaxShowActorNumInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreRefreshMaxShowActorNumInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_refreshEffectLODInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float refreshEffectLODInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.refreshEffectLODInterval = refreshEffectLODInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index refreshEffectLODInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ignoreEffectLODInterval(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float ignoreEffectLODInterval = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.ignoreEffectLODInterval = ignoreEffectLODInterval;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index ignoreEffectLODInterval on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowWingNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// The cast drops any fraction: setting 2.8 stores 2 and -0.5 stores 0. Whole Lua
			// numbers arrive unchanged.
			int maxShowWingNum = (int)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowWingNum = maxShowWingNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowWingNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowTreasureNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowTreasureNum = (int)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowTreasureNum = maxShowTreasureNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTreasureNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowEffectNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowEffectNum = (int)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowEffectNum = maxShowEffectNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowEffectNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowTitleNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			int maxShowTitleNum = (int)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowTitleNum = maxShowTitleNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTitleNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowActorDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// Distances are narrowed to float like the intervals above: writing 1000.1 and reading
			// it back through the getter gives 1000.0999755859375.
			float maxShowActorDist = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowActorDist = maxShowActorDist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowActorDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowWingDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float maxShowWingDist = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowWingDist = maxShowWingDist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowWingDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_maxShowTreasureDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float maxShowTreasureDist = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.maxShowTreasureDist = maxShowTreasureDist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index maxShowTreasureDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showTitleDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// showTitleDist and hideTitleDist are separate fields set independently, and this
			// binding does not compare one against the other.
			float showTitleDist = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.showTitleDist = showTitleDist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showTitleDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_hideTitleDist(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			float hideTitleDist = (float)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.hideTitleDist = hideTitleDist;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index hideTitleDist on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showSkipTitle(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// luaL_checkboolean reads the new flag from index 2, following the same index layout
			// as the number setters.
			bool showSkipTitle = LuaDLL.luaL_checkboolean(L, 2);
			entityVisibilityManager.showSkipTitle = showSkipTitle;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSkipTitle on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_showSkipShadowQuad(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			bool showSkipShadowQuad = LuaDLL.luaL_checkboolean(L, 2);
			entityVisibilityManager.showSkipShadowQuad = showSkipShadowQuad;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index showSkipShadowQuad on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Me(IntPtr L)
	{
		int result;
		try
		{
			// The new value is read from index 2 and checked as a manager; index 1 is never read
			// because a static member has no owning instance.
			calrivio.EntityVisibilityManager me = (calrivio.EntityVisibilityManager)ToLua.CheckObject<calrivio.EntityVisibilityManager>(L, 2);
			// This replaces the single class-wide reference, so every later get_Me call returns
			// the new manager.
			calrivio.EntityVisibilityManager.Me = me;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxShowActorNum(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			// The same truncating int cast as the other counts applies: 10.9 stores 10.
			int maxShowActorNum = (int)LuaDLL.luaL_checknumber(L, 2);
			entityVisibilityManager.MaxShowActorNum = maxShowActorNum;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index MaxShowActorNum on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_HidePet(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			calrivio.EntityVisibilityManager entityVisibilityManager = (calrivio.EntityVisibilityManager)obj;
			bool hidePet = LuaDLL.luaL_checkboolean(L, 2);
			// The flag is written only after luaL_checkboolean returns, so a bad argument leaves
			// HidePet as it was.
			entityVisibilityManager.HidePet = hidePet;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index HidePet on a nil value");
		}
		return result;
	}
}
