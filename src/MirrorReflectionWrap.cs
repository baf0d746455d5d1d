/*
 * Exposes the MirrorReflection component to Lua through ToLua. Register declares the class with
 * MonoBehaviour as its base, then binds one method, equality and string metamethods, and a
 * getter/setter pair for each of four fields, all between BeginClass and EndClass. Each callback
 * receives the Lua state pointer, reads the target from stack slot 1 and any new value from slot
 * 2, and returns how many results it pushed. Exceptions are handed to toluaL_exception instead of
 * propagating into native code.
 */
using System;
using LuaInterface;

public class MirrorReflectionWrap
{
	public static void Register(LuaState L)
	{
		// The string is the name under which Lua scripts reach the type.
		L.BeginClass(typeof(MirrorReflection), typeof(UnityEngine.MonoBehaviour), "MirrorReflection");
		L.RegFunction("OnWillRenderObject", OnWillRenderObject);
		// __eq routes Lua's == on two such userdata to op_Equality.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("m_DisablePixelLights", get_m_DisablePixelLights, set_m_DisablePixelLights);
		L.RegVar("m_TextureSize", get_m_TextureSize, set_m_TextureSize);
		L.RegVar("m_ClipPlaneOffset", get_m_ClipPlaneOffset, set_m_ClipPlaneOffset);
		L.RegVar("m_ReflectLayers", get_m_ReflectLayers, set_m_ReflectLayers);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT platforms such as IL2CPP call this static method back from native
	/// code; every callback here carries it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int OnWillRenderObject(IntPtr L)
	{
		try
		{
			// Exactly one argument, the component itself, is accepted, and nothing is pushed back,
			// hence the 0 return.
			ToLua.CheckArgsCount(L, 1);
			MirrorReflection obj = (MirrorReflection)ToLua.CheckObject<MirrorReflection>(L, 1);
			obj.OnWillRenderObject();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a non-UnityEngine.Object argument throws
			// InvalidCastException here, which the catch hands to toluaL_exception.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed component compares equal
			// to nil.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_DisablePixelLights(IntPtr L)
	{
		// o lives outside the try so the catch can pass whatever was read, possibly null, with the
		// nil-index message; a nil self fails at the field access.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			bool ret = obj.m_DisablePixelLights;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DisablePixelLights on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_TextureSize(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			int ret = obj.m_TextureSize;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TextureSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_ClipPlaneOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			float ret = obj.m_ClipPlaneOffset;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ClipPlaneOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_ReflectLayers(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			UnityEngine.LayerMask ret = obj.m_ReflectLayers;
			ToLua.PushLayerMask(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReflectLayers on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_DisablePixelLights(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// Setters read the assigned value from slot 2 and push nothing, returning 0.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.m_DisablePixelLights = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_DisablePixelLights on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_TextureSize(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// The Lua number is cast to int, truncating toward zero: 512.9 becomes 512 and -1.5
			// becomes -1, with no range check.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.m_TextureSize = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_TextureSize on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_ClipPlaneOffset(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			// Narrowing from double to float can lose precision; 0.1 is stored as the nearest
			// float.
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.m_ClipPlaneOffset = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ClipPlaneOffset on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_ReflectLayers(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			MirrorReflection obj = (MirrorReflection)o;
			UnityEngine.LayerMask arg0 = ToLua.ToLayerMask(L, 2);
			obj.m_ReflectLayers = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_ReflectLayers on a nil value");
		}
	}
}
