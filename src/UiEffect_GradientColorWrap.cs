/*
 * Exposes the UiEffect.GradientColor mesh effect to Lua scripts through ToLua. Register binds each
 * static callback below to a Lua name on the class table. Each callback reads its arguments from
 * the Lua stack and returns how many values it pushed back. It turns any .NET exception into a Lua
 * error rather than letting it cross into native code.
 */
using System;
using LuaInterface;

public class UiEffect_GradientColorWrap
{
	/// <summary>
	/// Call once per LuaState, before any script touches GradientColor; all registration calls must
	/// sit between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming BaseMeshEffect as the base type lets Lua find inherited members there that this
		// wrapper does not register itself.
		L.BeginClass(typeof(UiEffect.GradientColor), typeof(UnityEngine.UI.BaseMeshEffect), "GradientColor");
		L.RegFunction("ModifyMesh", ModifyMesh);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so Lua reads and assignments on these fields go
		// through the get_ and set_ callbacks below.
		L.RegVar("colorTop", get_colorTop, set_colorTop);
		L.RegVar("colorBottom", get_colorBottom, set_colorBottom);
		L.RegVar("colorLeft", get_colorLeft, set_colorLeft);
		L.RegVar("colorRight", get_colorRight, set_colorRight);
		L.RegVar("gradientOffsetVertical", get_gradientOffsetVertical, set_gradientOffsetVertical);
		L.RegVar("gradientOffsetHorizontal", get_gradientOffsetHorizontal, set_gradientOffsetHorizontal);
		L.RegVar("splitTextGradient", get_splitTextGradient, set_splitTextGradient);
		L.EndClass();
	}

	/// <summary>
	/// Picks a C# overload at run time, since Lua has no static types; the stack holds the effect
	/// at index 1 and the argument at index 2, so a call like effect:ModifyMesh(vh) gives count 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyMesh(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The Mesh overload is tested first; only when index 2 is not a Mesh is the
			// VertexHelper overload tried.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Mesh>(L, 2))
			{
				// CheckObject raises a Lua error if index 1 is not a GradientColor. The argument
				// at index 2 can use the plain ToObject because CheckTypes has already matched its
				// type.
				UiEffect.GradientColor obj = (UiEffect.GradientColor)ToLua.CheckObject<UiEffect.GradientColor>(L, 1);
				UnityEngine.Mesh arg0 = (UnityEngine.Mesh)ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				// Returning 0 tells Lua that no results were pushed.
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.UI.VertexHelper>(L, 2))
			{
				UiEffect.GradientColor obj = (UiEffect.GradientColor)ToLua.CheckObject<UiEffect.GradientColor>(L, 1);
				UnityEngine.UI.VertexHelper arg0 = (UnityEngine.UI.VertexHelper)ToLua.ToObject(L, 2);
				obj.ModifyMesh(arg0);
				return 0;
			}
			else
			{
				// Any other argument count or argument type ends up here as a Lua error.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UiEffect.GradientColor.ModifyMesh");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod, comparing through UnityEngine.Object's overloaded ==, so a
	/// destroyed object compares equal to nil.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			// One boolean result is left on the stack.
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters receive only the object at index 1. A nil there gives a null obj, so the field read
	/// throws, and the catch reports it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorTop(IntPtr L)
	{
		// Declared outside the try so the catch can pass the object read so far, which is still
		// null when index 1 was nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color ret = obj.colorTop;
			// Color is pushed through ToLua.Push, which hands Lua its own Color value rather than
			// a plain number.
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorTop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color ret = obj.colorBottom;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorBottom on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color ret = obj.colorLeft;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorLeft on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_colorRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color ret = obj.colorRight;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorRight on a nil value");
		}
	}

	/// <summary>
	/// Float fields are widened and pushed as Lua numbers.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gradientOffsetVertical(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			float ret = obj.gradientOffsetVertical;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientOffsetVertical on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_gradientOffsetHorizontal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			float ret = obj.gradientOffsetHorizontal;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientOffsetHorizontal on a nil value");
		}
	}

	/// <summary>
	/// Bool fields are pushed as Lua booleans.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_splitTextGradient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			bool ret = obj.splitTextGradient;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index splitTextGradient on a nil value");
		}
	}

	/// <summary>
	/// Setters take the object at index 1 and the new value at index 2, and push nothing back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorTop(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			// ToColor turns the Lua value at index 2 into a UnityEngine.Color.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.colorTop = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorTop on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorBottom(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.colorBottom = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorBottom on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorLeft(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.colorLeft = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorLeft on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_colorRight(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.colorRight = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index colorRight on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber raises a Lua error if index 2 is not a number, and the double result is
	/// narrowed to float.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gradientOffsetVertical(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.gradientOffsetVertical = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientOffsetVertical on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_gradientOffsetHorizontal(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			float arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.gradientOffsetHorizontal = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gradientOffsetHorizontal on a nil value");
		}
	}

	/// <summary>
	/// luaL_checkboolean requires a boolean at index 2, and the field is left unchanged if that
	/// check throws.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_splitTextGradient(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UiEffect.GradientColor obj = (UiEffect.GradientColor)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.splitTextGradient = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index splitTextGradient on a nil value");
		}
	}
}
