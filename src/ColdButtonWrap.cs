/*
 * Binds the ColdButton UI component into Lua through tolua, with UnityEngine.UI.Button registered
 * as its base. Register builds the class table with the OnPointerClick method, the __eq and
 * __tostring metamethods and the clickColdTime and onColdClick properties. Each static callback
 * reads the Lua stack, works on the component and returns the number of values it pushed, turning
 * any exception into a Lua error.
 */
using System;
using LuaInterface;

public class ColdButtonWrap
{
	/// <summary>
	/// These delegates are created on the first Register and reused afterwards, so native Lua keeps
	/// calling instances that stay referenced.
	/// </summary>
	private static LuaCSFunction onPointerClickFunc;
	private static LuaCSFunction equalityFunc;
	private static LuaCSFunction toStringFunc;
	private static LuaCSFunction getClickColdTimeFunc;
	private static LuaCSFunction setClickColdTimeFunc;
	private static LuaCSFunction getOnColdClickFunc;
	private static LuaCSFunction setOnColdClickFunc;

	public ColdButtonWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(ColdButton), typeof(UnityEngine.UI.Button), "ColdButton");
		if (onPointerClickFunc == null)
		{
			onPointerClickFunc = new LuaCSFunction(OnPointerClick);
		}
		L.RegFunction("OnPointerClick", onPointerClickFunc);
		if (equalityFunc == null)
		{
			equalityFunc = new LuaCSFunction(op_Equality);
		}
		L.RegFunction("__eq", equalityFunc);
		if (toStringFunc == null)
		{
			toStringFunc = new LuaCSFunction(ToLua.op_ToString);
		}
		L.RegFunction("__tostring", toStringFunc);
		if (getClickColdTimeFunc == null)
		{
			getClickColdTimeFunc = new LuaCSFunction(get_clickColdTime);
		}
		LuaCSFunction coldTimeGetter = getClickColdTimeFunc;
		if (setClickColdTimeFunc == null)
		{
			setClickColdTimeFunc = new LuaCSFunction(set_clickColdTime);
		}
		L.RegVar("clickColdTime", coldTimeGetter, setClickColdTimeFunc);
		if (getOnColdClickFunc == null)
		{
			getOnColdClickFunc = new LuaCSFunction(get_onColdClick);
		}
		LuaCSFunction coldClickGetter = getOnColdClickFunc;
		if (setOnColdClickFunc == null)
		{
			setOnColdClickFunc = new LuaCSFunction(set_onColdClick);
		}
		L.RegVar("onColdClick", coldClickGetter, setOnColdClickFunc);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int OnPointerClick(IntPtr L)
	{
		try
		{
			// Two arguments are required, the button and a PointerEventData, which lets Lua drive
			// the click handler directly with an event object it already holds.
			ToLua.CheckArgsCount(L, 2);
			ColdButton button = (ColdButton)ToLua.CheckObject<ColdButton>(L, 1);
			UnityEngine.EventSystems.PointerEventData eventData = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			button.OnPointerClick(eventData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// The overloaded == of Unity treats a destroyed button as equal to null.
			bool equal = left == right;
			LuaDLL.lua_pushboolean(L, equal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_clickColdTime(IntPtr L)
	{
		// target sits outside the try so the catch can report it with the property-specific nil
		// message.
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			ColdButton button = (ColdButton)target;
			float value = button.clickColdTime;
			// clickColdTime reaches Lua as a double and comes back as a float in
			// set_clickColdTime, so a value of 0.3 is stored as 0.3f.
			LuaDLL.lua_pushnumber(L, (double)value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index clickColdTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onColdClick(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			ColdButton button = (ColdButton)target;
			UnityEngine.UI.Button.ButtonClickedEvent value = button.onColdClick;
			ToLua.PushObject(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onColdClick on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_clickColdTime(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			ColdButton button = (ColdButton)target;
			// luaL_checknumber raises a Lua error for a non-numeric value before the field
			// changes.
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			button.clickColdTime = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index clickColdTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onColdClick(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			ColdButton button = (ColdButton)target;
			UnityEngine.UI.Button.ButtonClickedEvent value = (UnityEngine.UI.Button.ButtonClickedEvent)ToLua.CheckObject<UnityEngine.UI.Button.ButtonClickedEvent>(L, 2);
			// Assigning swaps out the entire ButtonClickedEvent, so listeners attached to the
			// previous one can no longer be reached through onColdClick.
			button.onColdClick = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onColdClick on a nil value");
		}
	}
}
