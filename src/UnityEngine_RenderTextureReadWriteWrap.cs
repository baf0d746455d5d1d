/*
 * Exposes Unity's RenderTextureReadWrite enum to Lua. Register builds an enum table with three
 * read-only values and an IntToEnum function, then installs CheckType and Push in the generic
 * TypeTraits and StackTraits slots so other bindings can check and push this enum. Each delegate
 * is cached in a static field, so repeated registration reuses the same instance.
 */
using System;
using LuaInterface;
using UnityEngine;

public class UnityEngine_RenderTextureReadWriteWrap
{
	private static LuaCSFunction defaultGetter;

	private static LuaCSFunction linearGetter;

	private static LuaCSFunction sRGBGetter;

	private static LuaCSFunction intToEnumFunction;

	private static Func<IntPtr, int, bool> checkTypeFunction;

	private static Action<IntPtr, RenderTextureReadWrite> pushFunction;

	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(RenderTextureReadWrite), "RenderTextureReadWrite");
		if(defaultGetter == null)
		{
			defaultGetter = new LuaCSFunction(get_Default);
		}
		// Passing null as the setter registers no way to assign Default from Lua.
		L.RegVar("Default", defaultGetter, null);
		if(linearGetter == null)
		{
			linearGetter = new LuaCSFunction(get_Linear);
		}
		L.RegVar("Linear", linearGetter, null);
		if(sRGBGetter == null)
		{
			sRGBGetter = new LuaCSFunction(get_sRGB);
		}
		L.RegVar("sRGB", sRGBGetter, null);
		if(intToEnumFunction == null)
		{
			intToEnumFunction = new LuaCSFunction(IntToEnum);
		}
		L.RegFunction("IntToEnum", intToEnumFunction);
		L.EndEnum();
		if (checkTypeFunction == null)
		{
			checkTypeFunction = CheckType;
		}
		TypeTraits<RenderTextureReadWrite>.Check = checkTypeFunction;
		if (pushFunction == null)
		{
			pushFunction = Push;
		}
		StackTraits<RenderTextureReadWrite>.Push = pushFunction;
	}

	private static void Push(IntPtr L, RenderTextureReadWrite arg)
	{
		ToLua.Push(L, (Enum)arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(RenderTextureReadWrite), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Default(IntPtr L)
	{
		ToLua.Push(L, (Enum)RenderTextureReadWrite.Default);
		// The return value is the number of results pushed onto the Lua stack, here the one enum
		// value.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Linear(IntPtr L)
	{
		ToLua.Push(L, (Enum)RenderTextureReadWrite.Linear);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_sRGB(IntPtr L)
	{
		ToLua.Push(L, (Enum)RenderTextureReadWrite.sRGB);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// Argument 1 is read as a double and the cast truncates toward zero, so 1.9 becomes 1. Any
		// int, including one with no named member, is cast and pushed.
		int value = (int)LuaDLL.lua_tonumber(L, 1);
		RenderTextureReadWrite arg = (RenderTextureReadWrite)value;
		ToLua.Push(L, (Enum)arg);
		return 1;
	}
}
