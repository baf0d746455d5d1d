/*
 * Exposes HttpDownloadThread's static members to Lua. Register binds each Lua name to a callback
 * that checks the argument count and types on the Lua stack, forwards the values to the static
 * member, and pushes any result back. Methods read their arguments from stack index 1 because they
 * are called as static functions. The Exit setter reads index 2, where a property assignment puts
 * the value after the receiver. Properties registered with a null setter cannot be assigned from
 * Lua.
 */
using System;
using LuaInterface;

/// <summary>
/// Lua bindings for calrivio.HttpDownloadThread, registered as "calrivio.HttpDownloadThread": its
/// static API (the [NoToLua] members stay out). Each binding returns the number of values it
/// leaves on the Lua stack; a C# exception becomes a Lua error through toluaL_exception.
/// </summary>
public class calrivio_HttpDownloadThreadWrap
{
	public static void Register(LuaState L)
	{
		// Binds the C# type with object as its base under the Lua name HttpDownloadThread; every
		// function and variable registered before EndClass belongs to it.
		L.BeginClass(typeof(calrivio.HttpDownloadThread), typeof(object), "HttpDownloadThread");
		L.RegFunction("Start", new LuaCSFunction(Start));
		L.RegFunction("Pause", new LuaCSFunction(Pause));
		L.RegFunction("Resume", new LuaCSFunction(Resume));
		L.RegFunction("Finish", new LuaCSFunction(Finish));
		L.RegFunction("DownloadFile", new LuaCSFunction(DownloadFile));
		L.RegFunction("DownloadFileRetry", new LuaCSFunction(DownloadFileRetry));
		L.RegFunction("UnzipFile", new LuaCSFunction(UnzipFile));
		L.RegFunction("EndUnzipFile", new LuaCSFunction(EndUnzipFile));
		// RegVar pairs a getter with a setter, and a null setter makes the property read-only, so
		// Exit is the only one Lua can assign.
		L.RegVar("TotalDownloadedSize", new LuaCSFunction(get_TotalDownloadedSize), null);
		L.RegVar("DownloadSpeed", new LuaCSFunction(get_DownloadSpeed), null);
		L.RegVar("Exit", new LuaCSFunction(get_Exit), new LuaCSFunction(set_Exit));
		L.RegVar("IsRunning", new LuaCSFunction(get_IsRunning), null);
		L.RegVar("IsStarted", new LuaCSFunction(get_IsStarted), null);
		// Lua scripts must use this exact name, IsFinsihed, the same as the C# property.
		L.RegVar("IsFinsihed", new LuaCSFunction(get_IsFinsihed), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Start(IntPtr L)
	{
		try
		{
			// CheckArgsCount throws when Lua passes any argument, so a call with extra values
			// fails instead of ignoring them.
			ToLua.CheckArgsCount(L, 0);
			calrivio.HttpDownloadThread.Start();
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error, and the binding returns
			// whatever it returns.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Pause(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.HttpDownloadThread.Pause();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Resume(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			calrivio.HttpDownloadThread.Resume();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int Finish(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Argument 1 must be a boolean and argument 2 a function; a failed check throws and is
			// reported through the catch.
			calrivio.HttpDownloadThread.Finish(LuaDLL.luaL_checkboolean(L, 1), ToLua.CheckLuaFunction(L, 2));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DownloadFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			// Takes two strings and a callback, and returns 1 because it pushes DownloadFile's
			// boolean result.
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.DownloadFile(ToLua.CheckString(L, 1), ToLua.CheckString(L, 2), ToLua.CheckLuaFunction(L, 3)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int DownloadFileRetry(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.DownloadFileRetry(ToLua.CheckString(L, 1), ToLua.CheckString(L, 2), ToLua.CheckLuaFunction(L, 3)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int UnzipFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			// Takes three strings and a callback, and pushes UnzipFile's boolean result as its
			// single return value.
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.UnzipFile(ToLua.CheckString(L, 1), ToLua.CheckString(L, 2), ToLua.CheckString(L, 3), ToLua.CheckLuaFunction(L, 4)));
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EndUnzipFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			calrivio.HttpDownloadThread.EndUnzipFile(ToLua.CheckString(L, 1));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_TotalDownloadedSize(IntPtr L)
	{
		try
		{
			// Pushed as a Lua integer, whereas DownloadSpeed below uses lua_pushnumber and reaches
			// Lua as a float.
			LuaDLL.lua_pushinteger(L, calrivio.HttpDownloadThread.TotalDownloadedSize);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_DownloadSpeed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushnumber(L, calrivio.HttpDownloadThread.DownloadSpeed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_Exit(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.Exit);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsRunning(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.IsRunning);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsStarted(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.IsStarted);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_IsFinsihed(IntPtr L)
	{
		try
		{
			LuaDLL.lua_pushboolean(L, calrivio.HttpDownloadThread.IsFinsihed);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_Exit(IntPtr L)
	{
		try
		{
			// There is no argument count check here; index 1 holds the receiver, and the value at
			// index 2 must be a boolean or the check throws.
			calrivio.HttpDownloadThread.Exit = LuaDLL.luaL_checkboolean(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
