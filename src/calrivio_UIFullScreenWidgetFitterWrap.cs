/// <summary>
/// Lua binding for calrivio.UIFullScreenWidgetFitter. Each callback reads its arguments from the Lua
/// stack and returns how many values it pushed back, so 0 for setters and Fit, and 1 for getters
/// and the equality test.
/// </summary>
public class calrivio_UIFullScreenWidgetFitterWrap {
	/// <summary>
	/// Registers the wrapper with the Lua state. Every RegFunction and RegVar call must sit between
	/// BeginClass and EndClass so that the names land in the class table for
	/// UIFullScreenWidgetFitter. Its Lua base is set to MonoBehaviour, so members not listed here
	/// resolve through that parent class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(calrivio.UIFullScreenWidgetFitter), typeof(UnityEngine.MonoBehaviour), "UIFullScreenWidgetFitter");
		L.RegFunction("Fit", Fit);
		// Maps Lua's == metamethod to op_Equality, so == between two wrapped fitters in Lua is
		// decided by the comparison below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under one Lua field name: reading obj.IsFitAll
		// calls get_IsFitAll, and assigning it calls set_IsFitAll. The Lua names keep the C#
		// casing exactly, so alignWidth, stretcher and the other lower-case names must be written
		// that way in scripts.
		L.RegVar("IsFitAll", get_IsFitAll, set_IsFitAll);
		L.RegVar("StandardResolution", get_StandardResolution, set_StandardResolution);
		L.RegVar("AlignOffsetW", get_AlignOffsetW, set_AlignOffsetW);
		L.RegVar("AlignOffsetH", get_AlignOffsetH, set_AlignOffsetH);
		L.RegVar("Target", get_Target, set_Target);
		L.RegVar("CanvasUpdate", get_CanvasUpdate, set_CanvasUpdate);
		L.RegVar("alignWidth", get_alignWidth, set_alignWidth);
		L.RegVar("alignHeight", get_alignHeight, set_alignHeight);
		L.RegVar("stretcher", get_stretcher, set_stretcher);
		L.RegVar("ignorer", get_ignorer, set_ignorer);
		L.RegVar("WaitUntil", get_WaitUntil, set_WaitUntil);
		L.RegVar("DoFit", get_DoFit, set_DoFit);
		L.EndClass();
	}

	/// <summary>
	/// Runs Fit on the instance passed as self, so Lua must call obj:Fit() or pass the object
	/// explicitly as the first argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Fit(System.IntPtr L) {
		try {
			// Exactly one stack slot is accepted. A call with no self, or with any extra argument,
			// throws here, and the catch turns that into a Lua error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike the property accessors below, CheckObject rejects a value that is not a
			// UIFullScreenWidgetFitter before Fit runs.
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)LuaInterface.ToLua.CheckObject<calrivio.UIFullScreenWidgetFitter>(L, 1);
			obj.Fit();
			return 0;
		}
		catch(System.Exception e) {
			// Any exception, including one thrown from inside Fit itself, is handed to
			// toluaL_exception so that it surfaces in Lua as an error instead of escaping this
			// callback.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs the __eq metamethod. Both operands are read without a type check and cast to
	/// UnityEngine.Object, not to the fitter type.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// A nil slot yields null. A value that is not a UnityEngine.Object makes the cast
			// throw, and the catch reports that as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a fitter whose native object has been
			// destroyed compares equal to null, and two nil arguments give true.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Every get_ method below follows this pattern: self is read from slot 1 and cast to the
	/// fitter type, then the field's value is pushed as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_IsFitAll(System.IntPtr L) {
		// Declared outside the try so that the catch can pass whatever was read, possibly still
		// null, to toluaL_exception together with the nil-index message.
		object o = null;
		try {
			// ToObject does no type check here. A nil self gives null, so the field read below
			// throws NullReferenceException, and an object of another type makes the cast throw
			// InvalidCastException.
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			bool ret = obj.IsFitAll;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsFitAll on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_StandardResolution(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Vector2 is a struct, so Lua receives a copy of the value. Changing that copy in Lua
			// does not alter the fitter until it is assigned back through set_StandardResolution.
			UnityEngine.Vector2 ret = obj.StandardResolution;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardResolution on a nil value");
		}
	}

	/// <summary>
	/// Same copy semantics as StandardResolution: editing the returned vector in Lua leaves
	/// AlignOffsetW unchanged until it is written back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AlignOffsetW(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			UnityEngine.Vector2 ret = obj.AlignOffsetW;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignOffsetW on a nil value");
		}
	}

	/// <summary>
	/// Mirrors get_AlignOffsetW for the height offset, and likewise returns a copy of the Vector2
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_AlignOffsetH(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			UnityEngine.Vector2 ret = obj.AlignOffsetH;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignOffsetH on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Target(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Transform is a reference type, so, unlike the Vector2 getters, Lua receives the same
			// Transform the fitter holds, and changes made to it act on that object directly.
			UnityEngine.Transform ret = obj.Target;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CanvasUpdate(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			float ret = obj.CanvasUpdate;
			// The float is widened to a Lua number. For example, 0.1f reads back in Lua as about
			// 0.10000000149 rather than exactly 0.1.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanvasUpdate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alignWidth(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// AlignMethod is a type nested in the fitter. ToLua.Push hands it to Lua, and
			// set_alignWidth reads it back with CheckObject against the same type.
			calrivio.UIFullScreenWidgetFitter.AlignMethod ret = obj.alignWidth;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alignWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_alignHeight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Shares AlignMethod with alignWidth, so a value read from either field can be
			// assigned to the other.
			calrivio.UIFullScreenWidgetFitter.AlignMethod ret = obj.alignHeight;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alignHeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_stretcher(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Pushed with the ToLua.Push overload that matches StretchMethod. set_stretcher
			// expects the same type back.
			calrivio.UIFullScreenWidgetFitter.StretchMethod ret = obj.stretcher;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index stretcher on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ignorer(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Pushed with the ToLua.Push overload that matches IgnoreMethod. set_ignorer expects
			// the same type back.
			calrivio.UIFullScreenWidgetFitter.IgnoreMethod ret = obj.ignorer;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ignorer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_WaitUntil(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			bool ret = obj.WaitUntil;
			// Lua booleans map directly, so the field's true or false arrives in Lua unchanged.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WaitUntil on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_DoFit(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Reads DoFit only. Reading it does not run Fit, which Lua must call through the
			// registered Fit function.
			bool ret = obj.DoFit;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DoFit on a nil value");
		}
	}

	/// <summary>
	/// Every set_ method below follows this pattern: self comes from slot 1 and the new value from
	/// slot 2. The value is stored straight into the fitter and nothing else is called, so a refit
	/// has to come from Fit or from the fitter's own code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_IsFitAll(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// luaL_checkboolean requires slot 2 to hold a boolean. A number or a string raises a
			// type error rather than being treated as truthy.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.IsFitAll = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index IsFitAll on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_StandardResolution(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// ToVector2 reads the Lua vector at slot 2 into a new struct, so later edits to that
			// Lua value do not reach the fitter.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.StandardResolution = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardResolution on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AlignOffsetW(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Same conversion as StandardResolution. The offset is copied into the fitter, not
			// linked to the Lua value.
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.AlignOffsetW = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignOffsetW on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_AlignOffsetH(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			UnityEngine.Vector2 arg0 = LuaInterface.ToLua.ToVector2(L, 2);
			obj.AlignOffsetH = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index AlignOffsetH on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Target(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// CheckObject<Transform> rejects a value in slot 2 that is not a Transform, raising a
			// Lua error instead of storing it.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.Target = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index Target on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_CanvasUpdate(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// luaL_checknumber returns a double, and the cast narrows it to float. For example,
			// 0.1 from Lua is stored as 0.1f, and a value beyond float range becomes infinity.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.CanvasUpdate = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index CanvasUpdate on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alignWidth(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Goes through the non-generic CheckObject with the AlignMethod type, which rejects a
			// value of another type before the cast runs.
			calrivio.UIFullScreenWidgetFitter.AlignMethod arg0 = (calrivio.UIFullScreenWidgetFitter.AlignMethod)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.UIFullScreenWidgetFitter.AlignMethod));
			obj.alignWidth = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alignWidth on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_alignHeight(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Same check as set_alignWidth. Only an AlignMethod value is stored in alignHeight.
			calrivio.UIFullScreenWidgetFitter.AlignMethod arg0 = (calrivio.UIFullScreenWidgetFitter.AlignMethod)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.UIFullScreenWidgetFitter.AlignMethod));
			obj.alignHeight = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index alignHeight on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_stretcher(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// CheckObject is given the StretchMethod type, so a mismatched value in slot 2 fails
			// before it reaches the field.
			calrivio.UIFullScreenWidgetFitter.StretchMethod arg0 = (calrivio.UIFullScreenWidgetFitter.StretchMethod)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.UIFullScreenWidgetFitter.StretchMethod));
			obj.stretcher = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index stretcher on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_ignorer(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// CheckObject is given the IgnoreMethod type, so a mismatched value in slot 2 fails
			// before it reaches the field.
			calrivio.UIFullScreenWidgetFitter.IgnoreMethod arg0 = (calrivio.UIFullScreenWidgetFitter.IgnoreMethod)LuaInterface.ToLua.CheckObject(L, 2, typeof(calrivio.UIFullScreenWidgetFitter.IgnoreMethod));
			obj.ignorer = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ignorer on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_WaitUntil(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Same boolean check as set_IsFitAll. Passing a non-boolean value for WaitUntil is an
			// error.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.WaitUntil = arg0;
			return 0;
		}
		catch(System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index WaitUntil on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_DoFit(System.IntPtr L) {
		object o = null;
		try {
			o = LuaInterface.ToLua.ToObject(L, 1);
			calrivio.UIFullScreenWidgetFitter obj = (calrivio.UIFullScreenWidgetFitter)o;
			// Setting DoFit only stores the flag. It does not invoke Fit from here.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.DoFit = arg0;
			return 0;
		}
		catch(System.Exception e) {
			// As in every accessor, o is still null if the failure happened while reading self,
			// and the nil-index message is passed along with it.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index DoFit on a nil value");
		}
	}
}
