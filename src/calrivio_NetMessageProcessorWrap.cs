/*
 * Exposes NetMessageProcessor to Lua as a class named "NetMessageProcessor" with a constructor,
 * Subscribe, Unsubscribe, Init, a string conversion and a static Me property. Register builds the
 * class table, creating each binding delegate on first use and reusing it afterwards. Each binding
 * checks its Lua arguments, turns Lua numbers into ints, calls the matching C# member and reports
 * how many results it pushed. An exception thrown inside a binding is turned into a Lua error
 * instead of escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for calrivio.NetMessageProcessor. Each binding returns the number of values it
/// leaves on the Lua stack.
/// </summary>
public class calrivio_NetMessageProcessorWrap
{
	/// <summary>
	/// Created lazily by the first Register call and reused by later calls, so each binding has one
	/// delegate instance for the life of the process.
	/// </summary>
	private static LuaInterface.LuaCSFunction subscribeFunction;
	private static LuaInterface.LuaCSFunction unsubscribeFunction;
	private static LuaInterface.LuaCSFunction initFunction;
	private static LuaInterface.LuaCSFunction createFunction;
	private static LuaInterface.LuaCSFunction toStringFunction;
	private static LuaInterface.LuaCSFunction getMeFunction;

	public static void Register(LuaState L)
	{
		// Every RegFunction and RegVar call between BeginClass and EndClass attaches to this class
		// table, so the registrations must stay inside that pair.
		L.BeginClass(typeof(calrivio.NetMessageProcessor), typeof(object), "NetMessageProcessor");
		if (calrivio_NetMessageProcessorWrap.subscribeFunction == null)
		{
			calrivio_NetMessageProcessorWrap.subscribeFunction = new LuaInterface.LuaCSFunction(calrivio_NetMessageProcessorWrap.Subscribe);
		}
		L.RegFunction("Subscribe", calrivio_NetMessageProcessorWrap.subscribeFunction);
		if (calrivio_NetMessageProcessorWrap.unsubscribeFunction == null)
		{
			calrivio_NetMessageProcessorWrap.unsubscribeFunction = new LuaInterface.LuaCSFunction(calrivio_NetMessageProcessorWrap.Unsubscribe);
		}
		L.RegFunction("Unsubscribe", calrivio_NetMessageProcessorWrap.unsubscribeFunction);
		if (calrivio_NetMessageProcessorWrap.initFunction == null)
		{
			calrivio_NetMessageProcessorWrap.initFunction = new LuaInterface.LuaCSFunction(calrivio_NetMessageProcessorWrap.Init);
		}
		L.RegFunction("Init", calrivio_NetMessageProcessorWrap.initFunction);
		if (calrivio_NetMessageProcessorWrap.createFunction == null)
		{
			calrivio_NetMessageProcessorWrap.createFunction = new LuaInterface.LuaCSFunction(calrivio_NetMessageProcessorWrap._Createcalrivio_NetMessageProcessor);
		}
		L.RegFunction("New", calrivio_NetMessageProcessorWrap.createFunction);
		if (calrivio_NetMessageProcessorWrap.toStringFunction == null)
		{
			calrivio_NetMessageProcessorWrap.toStringFunction = new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString);
		}
		L.RegFunction("__tostring", calrivio_NetMessageProcessorWrap.toStringFunction);
		if (calrivio_NetMessageProcessorWrap.getMeFunction == null)
		{
			calrivio_NetMessageProcessorWrap.getMeFunction = new LuaInterface.LuaCSFunction(calrivio_NetMessageProcessorWrap.get_Me);
		}
		// The setter is null, so Lua can read Me but no setter is registered for it.
		L.RegVar("Me", calrivio_NetMessageProcessorWrap.getMeFunction, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, as Mono and IL2CPP ahead-of-time
	/// builds require.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _Createcalrivio_NetMessageProcessor(IntPtr L)
	{
		int result;
		try
		{
			// The stack height is the argument count, and only zero is accepted; for example,
			// NetMessageProcessor.New(1) gives a count of 1 and raises the ctor error.
			int count = LuaDLL.lua_gettop(L);
			if (count == 0)
			{
				calrivio.NetMessageProcessor o = new calrivio.NetMessageProcessor();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: calrivio.NetMessageProcessor.New");
			}
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Subscribe(IntPtr L)
	{
		int result;
		try
		{
			// Six slots means the instance plus five values, as in proc:Subscribe(module, group,
			// cmd, order, fn) with colon syntax putting proc in slot 1.
			ToLua.CheckArgsCount(L, 6);
			calrivio.NetMessageProcessor netMessageProcessor = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1.
			int module = (int)LuaDLL.luaL_checknumber(L, 2);
			int filterProtocolGroup = (int)LuaDLL.luaL_checknumber(L, 3);
			int filterProtocolCmd = (int)LuaDLL.luaL_checknumber(L, 4);
			int orderLevel = (int)LuaDLL.luaL_checknumber(L, 5);
			// Raises a Lua error if slot 6 is not a function.
			LuaFunction handler = ToLua.CheckLuaFunction(L, 6);
			netMessageProcessor.Subscribe(module, filterProtocolGroup, filterProtocolCmd, orderLevel, handler);
			// Zero results, because nothing was pushed onto the stack.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Unsubscribe(IntPtr L)
	{
		int result;
		try
		{
			// Uses the same argument layout as Subscribe, so a caller passes the same six values
			// to undo a subscription.
			ToLua.CheckArgsCount(L, 6);
			calrivio.NetMessageProcessor netMessageProcessor = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			int module = (int)LuaDLL.luaL_checknumber(L, 2);
			int filterProtocolGroup = (int)LuaDLL.luaL_checknumber(L, 3);
			int filterProtocolCmd = (int)LuaDLL.luaL_checknumber(L, 4);
			int orderLevel = (int)LuaDLL.luaL_checknumber(L, 5);
			LuaFunction handler = ToLua.CheckLuaFunction(L, 6);
			netMessageProcessor.Unsubscribe(module, filterProtocolGroup, filterProtocolCmd, orderLevel, handler);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(IntPtr L)
	{
		int result;
		try
		{
			// Only the instance is expected, so a call such as proc:Init() works and any extra
			// argument is an error.
			ToLua.CheckArgsCount(L, 1);
			calrivio.NetMessageProcessor netMessageProcessor = (calrivio.NetMessageProcessor)ToLua.CheckObject<calrivio.NetMessageProcessor>(L, 1);
			netMessageProcessor.Init();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Me(IntPtr L)
	{
		int result;
		try
		{
			// Pushes whatever the static Me holds at call time, giving Lua one result.
			ToLua.PushObject(L, calrivio.NetMessageProcessor.Me);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
