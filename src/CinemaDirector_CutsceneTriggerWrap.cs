/*
 * Exposes the CutsceneTrigger component to Lua scripts through the tolua binding layer. Register
 * opens a Lua class table for CutsceneTrigger with MonoBehaviour as its base, binds four methods,
 * the __eq and __tostring metamethods and nine get/set properties, then closes the table. Each
 * bound function is a static callback: it reads its arguments from the Lua stack at L, calls the
 * matching member on the component, pushes any result and returns how many values it pushed. No
 * .NET exception crosses back into Lua, because every callback catches it and turns it into a Lua
 * error through toluaL_exception.
 */
using System;
using CinemaDirector;
using LuaInterface;

public class CinemaDirector_CutsceneTriggerWrap
{
	/// <summary>
	/// Each callback delegate is created once and kept in a static field. A later Register call on
	/// another LuaState reuses the same instance, and the delegate stays referenced for as long as
	/// native Lua code may call through it. A delegate reclaimed by the garbage collector would
	/// leave Lua holding a dangling function pointer.
	/// </summary>
	private static LuaCSFunction skipCutsceneFunc;
	private static LuaCSFunction setEntityAgentTargetIdFunc;
	private static LuaCSFunction isSkippableFunc;
	private static LuaCSFunction preloadFunc;
	private static LuaCSFunction equalityFunc;
	private static LuaCSFunction toStringFunc;
	private static LuaCSFunction getStartMethodFunc;
	private static LuaCSFunction setStartMethodFunc;
	private static LuaCSFunction getTriggerObjectFunc;
	private static LuaCSFunction setTriggerObjectFunc;
	private static LuaCSFunction getSkipButtonNameFunc;
	private static LuaCSFunction setSkipButtonNameFunc;
	private static LuaCSFunction getTriggerButtonNameFunc;
	private static LuaCSFunction setTriggerButtonNameFunc;
	private static LuaCSFunction getDelayFunc;
	private static LuaCSFunction setDelayFunc;
	private static LuaCSFunction getIsForceStartFunc;
	private static LuaCSFunction setIsForceStartFunc;
	private static LuaCSFunction getIsTriggerStoryFunc;
	private static LuaCSFunction setIsTriggerStoryFunc;
	private static LuaCSFunction getOnCutscenFinishedFunc;
	private static LuaCSFunction setOnCutscenFinishedFunc;
	private static LuaCSFunction getOnCutsceneStartFunc;
	private static LuaCSFunction setOnCutsceneStartFunc;

	public CinemaDirector_CutsceneTriggerWrap()
	{
	}

	/// <summary>
	/// BeginClass and EndClass bracket every RegFunction and RegVar call, so a new member has to be
	/// registered between them. The string names are what Lua code uses, so renaming one here
	/// breaks scripts even when the C# member is unchanged.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MonoBehaviour is passed as the base type, linking this table to that class's binding for
		// inherited members.
		L.BeginClass(typeof(CutsceneTrigger), typeof(UnityEngine.MonoBehaviour), "CutsceneTrigger");
		if (skipCutsceneFunc == null)
		{
			skipCutsceneFunc = new LuaCSFunction(SkipCutscene);
		}
		L.RegFunction("SkipCutscene", skipCutsceneFunc);
		if (setEntityAgentTargetIdFunc == null)
		{
			setEntityAgentTargetIdFunc = new LuaCSFunction(SetEntityAgentTargetID);
		}
		L.RegFunction("SetEntityAgentTargetID", setEntityAgentTargetIdFunc);
		if (isSkippableFunc == null)
		{
			isSkippableFunc = new LuaCSFunction(isSkippable);
		}
		L.RegFunction("isSkippable", isSkippableFunc);
		if (preloadFunc == null)
		{
			preloadFunc = new LuaCSFunction(Preload);
		}
		L.RegFunction("Preload", preloadFunc);
		if (equalityFunc == null)
		{
			equalityFunc = new LuaCSFunction(op_Equality);
		}
		// __eq and __tostring are Lua metamethod names, so == and tostring() applied to a
		// CutsceneTrigger in Lua are routed to these callbacks.
		L.RegFunction("__eq", equalityFunc);
		if (toStringFunc == null)
		{
			toStringFunc = new LuaCSFunction(ToLua.op_ToString);
		}
		L.RegFunction("__tostring", toStringFunc);
		if (getStartMethodFunc == null)
		{
			getStartMethodFunc = new LuaCSFunction(get_StartMethod);
		}
		// Each property pairs a getter and a setter delegate under one Lua field name, and the
		// same pattern repeats for every property below.
		LuaCSFunction startMethodGetter = getStartMethodFunc;
		if (setStartMethodFunc == null)
		{
			setStartMethodFunc = new LuaCSFunction(set_StartMethod);
		}
		L.RegVar("StartMethod", startMethodGetter, setStartMethodFunc);
		if (getTriggerObjectFunc == null)
		{
			getTriggerObjectFunc = new LuaCSFunction(get_TriggerObject);
		}
		LuaCSFunction triggerObjectGetter = getTriggerObjectFunc;
		if (setTriggerObjectFunc == null)
		{
			setTriggerObjectFunc = new LuaCSFunction(set_TriggerObject);
		}
		L.RegVar("TriggerObject", triggerObjectGetter, setTriggerObjectFunc);
		if (getSkipButtonNameFunc == null)
		{
			getSkipButtonNameFunc = new LuaCSFunction(get_SkipButtonName);
		}
		LuaCSFunction skipButtonGetter = getSkipButtonNameFunc;
		if (setSkipButtonNameFunc == null)
		{
			setSkipButtonNameFunc = new LuaCSFunction(set_SkipButtonName);
		}
		L.RegVar("SkipButtonName", skipButtonGetter, setSkipButtonNameFunc);
		if (getTriggerButtonNameFunc == null)
		{
			getTriggerButtonNameFunc = new LuaCSFunction(get_TriggerButtonName);
		}
		LuaCSFunction triggerButtonGetter = getTriggerButtonNameFunc;
		if (setTriggerButtonNameFunc == null)
		{
			setTriggerButtonNameFunc = new LuaCSFunction(set_TriggerButtonName);
		}
		L.RegVar("TriggerButtonName", triggerButtonGetter, setTriggerButtonNameFunc);
		if (getDelayFunc == null)
		{
			getDelayFunc = new LuaCSFunction(get_Delay);
		}
		LuaCSFunction delayGetter = getDelayFunc;
		if (setDelayFunc == null)
		{
			setDelayFunc = new LuaCSFunction(set_Delay);
		}
		L.RegVar("Delay", delayGetter, setDelayFunc);
		if (getIsForceStartFunc == null)
		{
			getIsForceStartFunc = new LuaCSFunction(get_IsForceStart);
		}
		LuaCSFunction forceStartGetter = getIsForceStartFunc;
		if (setIsForceStartFunc == null)
		{
			setIsForceStartFunc = new LuaCSFunction(set_IsForceStart);
		}
		L.RegVar("IsForceStart", forceStartGetter, setIsForceStartFunc);
		if (getIsTriggerStoryFunc == null)
		{
			getIsTriggerStoryFunc = new LuaCSFunction(get_IsTriggerStory);
		}
		LuaCSFunction triggerStoryGetter = getIsTriggerStoryFunc;
		if (setIsTriggerStoryFunc == null)
		{
			setIsTriggerStoryFunc = new LuaCSFunction(set_IsTriggerStory);
		}
		L.RegVar("IsTriggerStory", triggerStoryGetter, setIsTriggerStoryFunc);
		if (getOnCutscenFinishedFunc == null)
		{
			getOnCutscenFinishedFunc = new LuaCSFunction(get_onCutscenFinished);
		}
		LuaCSFunction finishedGetter = getOnCutscenFinishedFunc;
		if (setOnCutscenFinishedFunc == null)
		{
			setOnCutscenFinishedFunc = new LuaCSFunction(set_onCutscenFinished);
		}
		L.RegVar("onCutscenFinished", finishedGetter, setOnCutscenFinishedFunc);
		if (getOnCutsceneStartFunc == null)
		{
			getOnCutsceneStartFunc = new LuaCSFunction(get_onCutsceneStart);
		}
		LuaCSFunction startGetter = getOnCutsceneStartFunc;
		if (setOnCutsceneStartFunc == null)
		{
			setOnCutsceneStartFunc = new LuaCSFunction(set_onCutsceneStart);
		}
		L.RegVar("onCutsceneStart", startGetter, setOnCutsceneStartFunc);
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
	/// compiled platforms such as IL2CPP require for static callbacks handed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SkipCutscene(IntPtr L)
	{
		try
		{
			// Exactly one argument is accepted, the component itself, which Lua supplies as
			// argument 1 with colon syntax such as trigger:SkipCutscene(). Any other count raises
			// an error.
			ToLua.CheckArgsCount(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)ToLua.CheckObject<CutsceneTrigger>(L, 1);
			trigger.SkipCutscene();
			// Returning 0 tells Lua the call produced no values.
			return 0;
		}
		catch (Exception e)
		{
			// Turns the .NET exception into a Lua error instead of letting it unwind through
			// native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetEntityAgentTargetID(IntPtr L)
	{
		try
		{
			// Three arguments are required: the trigger, an agent name string and a target id.
			ToLua.CheckArgsCount(L, 3);
			CutsceneTrigger trigger = (CutsceneTrigger)ToLua.CheckObject<CutsceneTrigger>(L, 1);
			string agentName = ToLua.CheckString(L, 2);
			// The id is read as a 64-bit integer to match the long parameter of
			// SetEntityAgentTargetID.
			long targetId = LuaDLL.tolua_checkint64(L, 3);
			trigger.SetEntityAgentTargetID(agentName, targetId);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int isSkippable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)ToLua.CheckObject<CutsceneTrigger>(L, 1);
			bool skippable = trigger.isSkippable();
			// The bool is pushed and 1 is returned, so Lua receives it as the call's single return
			// value.
			LuaDLL.lua_pushboolean(L, skippable);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Preload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)ToLua.CheckObject<CutsceneTrigger>(L, 1);
			// Preload is a static call on CinemaSuite_Extension that takes the trigger, not an
			// instance member of CutsceneTrigger.
			CinemaSuite_Extension.Preload(trigger);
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
			// Operands are read with ToObject and cast without a type check. A non-Unity operand
			// therefore raises an InvalidCastException, which the catch reports as a Lua error.
			UnityEngine.Object left = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This uses the overloaded == of UnityEngine.Object, so a destroyed component compares
			// equal to null, unlike a plain reference comparison.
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
	private static int get_StartMethod(IntPtr L)
	{
		// target is declared outside the try so the catch can pass it to toluaL_exception together
		// with a message naming the property. The getters skip argument checks and rely on the
		// cast and the member access to throw when argument 1 is missing or of the wrong type.
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			CinemaDirector.StartMethod value = trigger.StartMethod;
			ToLua.Push(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index StartMethod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerObject(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			UnityEngine.GameObject value = trigger.TriggerObject;
			// GameObject is a sealed class, which is why it is pushed with PushSealed rather than
			// PushObject.
			ToLua.PushSealed(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index TriggerObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SkipButtonName(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			string value = trigger.SkipButtonName;
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkipButtonName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TriggerButtonName(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			string value = trigger.TriggerButtonName;
			LuaDLL.lua_pushstring(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index TriggerButtonName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Delay(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			float value = trigger.Delay;
			// The float is widened to a double for Lua, and set_Delay narrows it back. Writing 0.1
			// therefore stores 0.1f, and a later read returns 0.10000000149011612.
			LuaDLL.lua_pushnumber(L, (double)value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsForceStart(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			bool value = trigger.IsForceStart;
			LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index IsForceStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsTriggerStory(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			bool value = trigger.IsTriggerStory;
			LuaDLL.lua_pushboolean(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index IsTriggerStory on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onCutscenFinished(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			GameObjectEvent value = trigger.onCutscenFinished;
			ToLua.PushObject(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onCutscenFinished on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_onCutsceneStart(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			GameObjectEvent value = trigger.onCutsceneStart;
			ToLua.PushObject(L, value);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onCutsceneStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_StartMethod(IntPtr L)
	{
		// Setters read the component from index 1 and the new value from index 2.
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// The value is checked against the StartMethod type before the boxed result is cast
			// back to it, so a value of another type raises an error instead of being assigned.
			CinemaDirector.StartMethod value = (CinemaDirector.StartMethod)ToLua.CheckObject(L, 2, typeof(CinemaDirector.StartMethod));
			trigger.StartMethod = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index StartMethod on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerObject(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// CheckObject validates argument 2 as a GameObject before it is assigned.
			UnityEngine.GameObject value = (UnityEngine.GameObject)ToLua.CheckObject(L, 2, typeof(UnityEngine.GameObject));
			trigger.TriggerObject = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index TriggerObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_SkipButtonName(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// CheckString raises an error if argument 2 cannot be used as a string.
			string value = ToLua.CheckString(L, 2);
			trigger.SkipButtonName = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index SkipButtonName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TriggerButtonName(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			string value = ToLua.CheckString(L, 2);
			trigger.TriggerButtonName = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index TriggerButtonName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Delay(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// luaL_checknumber rejects non-numeric values, and the double is then narrowed to
			// float.
			float value = (float)LuaDLL.luaL_checknumber(L, 2);
			trigger.Delay = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index Delay on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsForceStart(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// luaL_checkboolean requires a Lua boolean as argument 2.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			trigger.IsForceStart = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index IsForceStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_IsTriggerStory(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			trigger.IsTriggerStory = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index IsTriggerStory on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onCutscenFinished(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// This replaces the whole event object rather than adding a listener. Listeners on the
			// previous GameObjectEvent can no longer be reached through this field.
			GameObjectEvent value = (GameObjectEvent)ToLua.CheckObject<GameObjectEvent>(L, 2);
			trigger.onCutscenFinished = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onCutscenFinished on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_onCutsceneStart(IntPtr L)
	{
		object target = null;
		try
		{
			target = ToLua.ToObject(L, 1);
			CutsceneTrigger trigger = (CutsceneTrigger)target;
			// The same whole-object replacement applies to the start event.
			GameObjectEvent value = (GameObjectEvent)ToLua.CheckObject<GameObjectEvent>(L, 2);
			trigger.onCutsceneStart = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, target, "attempt to index onCutsceneStart on a nil value");
		}
	}
}
