/*
 * Builds DOTween getter and setter delegates for string, Vector2, Vector3, Vector4, Quaternion,
 * Color and Rect values, plus a getter for RectOffset, out of Lua functions, and offers a matching
 * stack check and push for each delegate type. Each factory method takes one of three paths. With
 * no function, it hands back a do-nothing delegate that is created once and kept in a field.
 * Otherwise it wraps the function in a per-type event object and binds that object's Call or, when
 * the flag is set, its CallWithSelf, which also carries the Lua table. The Check methods ask
 * TypeChecker whether the value at a stack position fits the delegate type, and the Push methods
 * hand a delegate to ToLua to put on the Lua state.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG.Tweening.Core;

public partial class DelegateFactory
{
	/// <summary>
	/// Returns a DOGetter&lt;string&gt; for func. A null func is tested before flag, so both flag
	/// values then get the same cached placeholder. The self table is read only when flag is true;
	/// with flag false it is ignored even if it is non-null.
	/// </summary>
	public DG.Tweening.Core.DOGetter<System.String> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			// The placeholder is made on the first null-func call and kept in stringGetter. Later
			// null-func calls return that same delegate instance instead of a new one, so
			// comparing placeholders by reference holds across calls.
			if (stringGetter == null)
			{
				stringGetter = () =>
				{
					// A string is a reference type, so the placeholder getter yields null rather
					// than an empty string.
					return null;
				};
			}

			return stringGetter;
		}
		else if (flag == false)
		{
			// A new wrapper is built on every call, even for the same func, so two calls with one
			// LuaFunction give two distinct delegates that do not compare equal.
			DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func);
			DG.Tweening.Core.DOGetter<System.String> result = target.Call;
			// Stores the MethodInfo of the bound Call method back on the wrapper before the
			// delegate is handed out. The two non-null branches of every factory here do this
			// step.
			target.method = result.Method;
			return result;
		}
		else
		{
			// In this branch the wrapper gets both func and self, and the delegate is bound to
			// CallWithSelf instead of Call.
			DelegateFactory.DG_Tweening_Core_DOGetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_string_Event(func, self);
			DG.Tweening.Core.DOGetter<System.String> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	/// <summary>
	/// True when TypeChecker accepts the Lua value at stack index pos of state L as a
	/// DOGetter&lt;string&gt;. Each Check method below differs only in the delegate type it passes.
	/// </summary>
	private bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.String>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DG.Tweening.Core.DOGetter<System.String> o)
	{
		// Pushes delegate o onto the Lua stack of L by way of ToLua.Push.
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Same three-way choice as the string getter, for a DOSetter&lt;string&gt;: a cached no-op
	/// when func is null, a Call-bound wrapper when flag is false, and a CallWithSelf-bound wrapper
	/// that also holds self otherwise.
	/// </summary>
	public DG.Tweening.Core.DOSetter<System.String> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (stringSetter == null)
			{
				// The placeholder setter discards every value it is given. A tween that drives it
				// still runs but changes nothing.
				stringSetter = (System.String param0) =>
				{
					return;
				};
			}

			return stringSetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func);
			DG.Tweening.Core.DOSetter<System.String> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_string_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_string_Event(func, self);
			DG.Tweening.Core.DOSetter<System.String> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.String>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DG.Tweening.Core.DOSetter<System.String> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector2 getter factory. It keeps the same null-func, flag-false and flag-true order as the
	/// string version.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector2Getter == null)
			{
				vector2Getter = () =>
				{
					// new Vector2() is the struct default, (0, 0), so a tween reading from this
					// placeholder always starts at the origin.
					return new Vector2();
				};
			}

			return vector2Getter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector2> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector2 setter factory. A null func gives the cached vector2Setter, and otherwise a fresh
	/// wrapper is made per call.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector2> DG_Tweening_Core_DOSetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector2Setter == null)
			{
				// Ignores its Vector2 argument. The delegate is created only once and then reused
				// from vector2Setter.
				vector2Setter = (UnityEngine.Vector2 param0) =>
				{
					return;
				};
			}

			return vector2Setter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector2> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector3 getter factory. When func is non-null, flag alone picks between Call and
	/// CallWithSelf.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector3Getter == null)
			{
				vector3Getter = () =>
				{
					// Yields (0, 0, 0), the default Vector3.
					return new Vector3();
				};
			}

			return vector3Getter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector3> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector3 setter factory. It follows the same branch order, and self is read only on the
	/// flag-true path.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector3> DG_Tweening_Core_DOSetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector3Setter == null)
			{
				// Discards the Vector3 it receives. It is shared by every null-func request for a
				// Vector3 setter.
				vector3Setter = (UnityEngine.Vector3 param0) =>
				{
					return;
				};
			}

			return vector3Setter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector3> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector4 getter factory, built like the others, with vector4Getter caching the placeholder.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector4Getter == null)
			{
				vector4Getter = () =>
				{
					// Yields (0, 0, 0, 0), the default Vector4.
					return new Vector4();
				};
			}

			return vector4Getter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Vector4> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Vector4> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Vector4 setter factory. The wrapper type matches the setter delegate, so Call here takes a
	/// Vector4.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (vector4Setter == null)
			{
				// Accepts and drops the Vector4 value.
				vector4Setter = (UnityEngine.Vector4 param0) =>
				{
					return;
				};
			}

			return vector4Setter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Vector4> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Vector4> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Quaternion getter factory. Apart from the cached default value, it matches the Vector getter
	/// factories.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (quaternionGetter == null)
			{
				quaternionGetter = () =>
				{
					// new Quaternion() has x, y, z and w all zero, which differs from
					// Quaternion.identity, (0, 0, 0, 1). A tween that starts from this value does
					// not start from the identity rotation.
					return new Quaternion();
				};
			}

			return quaternionGetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Quaternion setter factory. The null-func placeholder is kept in quaternionSetter.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (quaternionSetter == null)
			{
				// Drops the rotation it is given.
				quaternionSetter = (UnityEngine.Quaternion param0) =>
				{
					return;
				};
			}

			return quaternionSetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Color getter factory. The placeholder is cached in colorGetter on first use.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (colorGetter == null)
			{
				colorGetter = () =>
				{
					// new Color() sets all four channels, alpha included, to zero, so the
					// placeholder reads as fully transparent black.
					return new Color();
				};
			}

			return colorGetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Color> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Color> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Color setter factory. A fresh wrapper is built for each non-null func, as in the other
	/// factories.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (colorSetter == null)
			{
				// Discards the Color it receives.
				colorSetter = (UnityEngine.Color param0) =>
				{
					return;
				};
			}

			return colorSetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Color> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Color> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Rect getter factory, following the shared three-branch pattern.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (rectGetter == null)
			{
				rectGetter = () =>
				{
					// The default Rect has x, y, width and height all zero.
					return new Rect();
				};
			}

			return rectGetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.Rect> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.Rect> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// Rect setter factory. rectSetter holds the shared no-op delegate.
	/// </summary>
	public DG.Tweening.Core.DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (rectSetter == null)
			{
				// Ignores the Rect passed in.
				rectSetter = (UnityEngine.Rect param0) =>
				{
					return;
				};
			}

			return rectSetter;
		}
		else if (flag == false)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
			DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
			DG.Tweening.Core.DOSetter<UnityEngine.Rect> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.Rect> o)
	{
		ToLua.Push(L, o);
	}

	/// <summary>
	/// RectOffset getter factory. Only a getter is built for RectOffset here, unlike the paired
	/// getters and setters above.
	/// </summary>
	public DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, bool flag)
	{

		if (func == null)
		{
			if (rectOffsetGetter == null)
			{
				rectOffsetGetter = () =>
				{
					// RectOffset is a class, so, as with string, the placeholder returns null
					// rather than a zeroed value. Callers that read from it must handle a null
					// result.
					return null;
				};
			}

			return rectOffsetGetter;
		}
		else if (flag == false)
		{
			// Same per-call wrapper as the other types, bound to Call without self.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func);
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			// Binds CallWithSelf so the Lua table travels with func.
			DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(func, self);
			DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}
	}

	private bool Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, int pos)
	{
		// Checks the slot against DOGetter<RectOffset>.
		return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>), L, pos);
	}

	private void Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> o)
	{
		// Pushes the RectOffset getter onto the stack of L.
		ToLua.Push(L, o);
	}
}
