// Stand-in for tolua's ToLua, TypeChecker and the traits classes, part of the replacement of
// tolua's runtime over Debian's Lua 5.1: moves values between the Lua stack and C#. Numbers,
// booleans and strings are Lua values; Vector2/3/4, Quaternion and Color are tables with their
// fields; arrays are 1-based tables; LayerMask is its number; 64-bit integers beyond a double's
// exact range, enums, delegates and every other object are userdata that map back to the same
// C# object.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using calrivio;

namespace LuaInterface
{
    public static class ToLua
    {
        static LuaState State(IntPtr L)
        {
            LuaState s = LuaState.Get(L);
            if (s == null) throw new LuaException("no LuaState for this lua_State");
            return s;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        public static object ToObject(IntPtr L, int idx)
        {
            return ToVarObject(L, idx, typeof(object));
        }

        // The value at idx, converted to t where Lua's value allows it.
        public static object ToVarObject(IntPtr L, int idx, Type t)
        {
            switch (LuaDLL.lua_type(L, idx))
            {
                case LuaTypes.LUA_TNONE:
                case LuaTypes.LUA_TNIL:
                    return t.IsValueType && Nullable.GetUnderlyingType(t) == null ? Activator.CreateInstance(t) : null;
                case LuaTypes.LUA_TNUMBER:
                    double d = LuaDLL.lua_tonumber(L, idx);
                    if (t == typeof(object) || t == typeof(double)) return d;
                    if (t.IsEnum) return Enum.ToObject(t, (long)d);
                    if (t == typeof(LayerMask)) return (LayerMask)(int)d;
                    if (t == typeof(string)) return LuaDLL.lua_tostring(L, idx);
                    if (t.IsPrimitive) return Convert.ChangeType(t == typeof(float) || t == typeof(double) ? d : Math.Truncate(d), t);
                    return d;
                case LuaTypes.LUA_TSTRING:
                    if (t == typeof(byte[])) return LuaDLL.tolua_tobytes(L, idx);
                    string s = LuaDLL.lua_tostring(L, idx);
                    double v;
                    if (t.IsPrimitive && t != typeof(bool) && double.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out v))
                        return Convert.ChangeType(v, t);
                    return s;
                case LuaTypes.LUA_TBOOLEAN:
                    return LuaDLL.lua_toboolean(L, idx);
                case LuaTypes.LUA_TTABLE:
                    if (t == typeof(Vector3)) return ToVector3(L, idx);
                    if (t == typeof(Vector2)) return ToVector2(L, idx);
                    if (t == typeof(Vector4)) return new Vector4(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z"), Field(L, idx, "w"));
                    if (t == typeof(Quaternion)) return ToQuaternion(L, idx);
                    if (t == typeof(Color)) return ToColor(L, idx);
                    if (t.IsArray) return ToArray(L, idx, t.GetElementType());
                    return State(L).GetRef(L, idx, r => new LuaTable(r, State(L)));
                case LuaTypes.LUA_TFUNCTION:
                    if (typeof(Delegate).IsAssignableFrom(t)) return CreateDelegate(t, L, idx);
                    return State(L).GetRef(L, idx, r => new LuaFunction(r, State(L)));
                case LuaTypes.LUA_TUSERDATA:
                    LuaState state = State(L);
                    return state.GetObject(state.ToObjectId(L, idx));
            }
            return null;
        }

        static Delegate CreateDelegate(Type t, IntPtr L, int idx)
        {
            Func<Type, LuaFunction, Delegate> create = DelegateHelper.callCreator ?? DelegateFactory.CreateDelegate;
            return create(t, CheckLuaFunction(L, idx));
        }

        static Array ToArray(IntPtr L, int idx, Type elementType)
        {
            int n = (int)LuaDLL.lua_objlen(L, idx);
            Array a = Array.CreateInstance(elementType, n);
            for (int i = 0; i < n; i++)
            {
                LuaDLL.lua_rawgeti(L, idx, i + 1);
                try
                {
                    a.SetValue(CheckObject(L, LuaDLL.lua_gettop(L), elementType), i);
                }
                finally
                {
                    LuaDLL.lua_pop(L, 1);
                }
            }
            return a;
        }

        public static object CheckObject(IntPtr L, int idx, Type t)
        {
            object o = ToVarObject(L, idx, t);
            if (LuaDLL.lua_type(L, idx) <= LuaTypes.LUA_TNIL)
            {
                if (t.IsValueType && Nullable.GetUnderlyingType(t) == null) throw LuaDLL.ArgError(L, idx, t.FullName);
                return null;
            }
            if (o == null || !t.IsInstanceOfType(o)) throw LuaDLL.ArgError(L, idx, t.FullName);
            return o;
        }

        public static T CheckObject<T>(IntPtr L, int idx)
        {
            return (T)CheckObject(L, idx, typeof(T));
        }

        public static T CheckDelegate<T>(IntPtr L, int idx)
        {
            LuaTypes lt = LuaDLL.lua_type(L, idx);
            if (lt != LuaTypes.LUA_TNIL && lt != LuaTypes.LUA_TFUNCTION && lt != LuaTypes.LUA_TUSERDATA)
                throw LuaDLL.ArgError(L, idx, typeof(T).FullName);
            return CheckObject<T>(L, idx);
        }

        public static string CheckString(IntPtr L, int idx)
        {
            LuaTypes lt = LuaDLL.lua_type(L, idx);
            if (lt == LuaTypes.LUA_TNIL) return null;
            if (lt != LuaTypes.LUA_TSTRING && lt != LuaTypes.LUA_TNUMBER) throw LuaDLL.ArgError(L, idx, "string");
            return LuaDLL.lua_tostring(L, idx);
        }

        public static string[] CheckStringArray(IntPtr L, int idx) { return (string[])CheckObject(L, idx, typeof(string[])); }
        public static byte[] CheckByteBuffer(IntPtr L, int idx) { return (byte[])CheckObject(L, idx, typeof(byte[])); }
        public static T[] CheckNumberArray<T>(IntPtr L, int idx) { return (T[])CheckObject(L, idx, typeof(T[])); }
        public static T[] CheckStructArray<T>(IntPtr L, int idx) { return (T[])CheckObject(L, idx, typeof(T[])); }
        public static LuaTable CheckLuaTable(IntPtr L, int idx) { return (LuaTable)CheckObject(L, idx, typeof(LuaTable)); }
        public static Vector3 CheckVector3(IntPtr L, int idx) { return (Vector3)CheckObject(L, idx, typeof(Vector3)); }

        public static LuaFunction CheckLuaFunction(IntPtr L, int idx)
        {
            LuaTypes lt = LuaDLL.lua_type(L, idx);
            if (lt == LuaTypes.LUA_TNIL) return null;
            if (lt != LuaTypes.LUA_TFUNCTION) throw LuaDLL.ArgError(L, idx, "function");
            LuaState state = State(L);
            return state.GetRef(L, idx, r => new LuaFunction(r, state));
        }

        public static Type CheckMonoType(IntPtr L, int idx)
        {
            object o = ToObject(L, idx);
            string name = o as string;
            if (name != null)
            {
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type t = a.GetType(name);
                    if (t != null) return t;
                }
            }
            if (o != null && !(o is Type)) throw LuaDLL.ArgError(L, idx, "Type");
            return o as Type;
        }

        static float Field(IntPtr L, int idx, string name, float def = 0)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, idx < 0 && idx > LuaIndexes.LUA_REGISTRYINDEX ? idx - 1 : idx);
            float v = LuaDLL.lua_isnumber(L, -1) != 0 ? (float)LuaDLL.lua_tonumber(L, -1) : def;
            LuaDLL.lua_pop(L, 1);
            return v;
        }

        public static Vector3 ToVector3(IntPtr L, int idx) { return new Vector3(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z")); }
        public static Vector2 ToVector2(IntPtr L, int idx) { return new Vector2(Field(L, idx, "x"), Field(L, idx, "y")); }
        public static Color ToColor(IntPtr L, int idx) { return new Color(Field(L, idx, "r"), Field(L, idx, "g"), Field(L, idx, "b"), Field(L, idx, "a", 1)); }
        public static Quaternion ToQuaternion(IntPtr L, int idx) { return new Quaternion(Field(L, idx, "x"), Field(L, idx, "y"), Field(L, idx, "z"), Field(L, idx, "w", 1)); }
        public static LayerMask ToLayerMask(IntPtr L, int idx) { return (LayerMask)(int)LuaDLL.lua_tonumber(L, idx); }

        static void PushFields(IntPtr L, string names, params float[] values)
        {
            LuaDLL.lua_createtable(L, 0, values.Length);
            for (int i = 0; i < values.Length; i++)
            {
                LuaDLL.lua_pushnumber(L, values[i]);
                LuaDLL.lua_setfield(L, -2, names[i].ToString());
            }
        }

        /// <summary>
        /// Vectors, Quaternion and Color go out here as plain tables of fields with no metatable.
        /// Real tolua gives them its Lua-side Vector3, Quaternion and Color metatables, so their
        /// methods and operators work in Lua. Arrays become 1-based tables of separately pushed
        /// elements rather than userdata, so Lua changes to such a table never reach the C# array.
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null)) { LuaDLL.lua_pushnil(L); return; }
            if (o is string) { LuaDLL.lua_pushstring(L, (string)o); return; }
            if (o is bool) { LuaDLL.lua_pushboolean(L, (bool)o); return; }
            if (o is LuaBaseRef) { ((LuaBaseRef)o).PushSelf(L); return; }
            if (o is byte[]) { byte[] b = (byte[])o; LuaDLL.tolua_pushlstring(L, b, b.Length); return; }
            if (o is Vector3) { Vector3 v = (Vector3)o; PushFields(L, "xyz", v.x, v.y, v.z); return; }
            if (o is Vector2) { Vector2 v = (Vector2)o; PushFields(L, "xy", v.x, v.y); return; }
            if (o is Vector4) { Vector4 v = (Vector4)o; PushFields(L, "xyzw", v.x, v.y, v.z, v.w); return; }
            if (o is Quaternion) { Quaternion q = (Quaternion)o; PushFields(L, "xyzw", q.x, q.y, q.z, q.w); return; }
            if (o is Color) { Color c = (Color)o; PushFields(L, "rgba", c.r, c.g, c.b, c.a); return; }
            if (o is LayerMask) { LuaDLL.lua_pushnumber(L, ((LayerMask)o).value); return; }
            // A 64-bit integer is a number while a double holds it exactly, else a boxed userdata.
            if ((o is long && (long)o >= -(1L << 53) && (long)o <= 1L << 53) || (o is ulong && (ulong)o <= 1UL << 53))
            {
                // A long within ±2^53, or a ulong up to 2^53, becomes a plain Lua number here.
                // Real tolua pushes a long as its int64 userdata. For example, 5L arrives in Lua
                // as the number 5 rather than an int64 object.
                LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
                return;
            }
            if (o.GetType().IsPrimitive && !(o is long) && !(o is ulong) && !(o is IntPtr) && !(o is UIntPtr))
            {
                LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
                return;
            }
            Array a = o as Array;
            if (a != null)
            {
                LuaDLL.lua_createtable(L, a.Length, 0);
                for (int i = 0; i < a.Length; i++)
                {
                    Push(L, a.GetValue(i));
                    LuaDLL.lua_rawseti(L, -2, i + 1);
                }
                return;
            }
            State(L).PushObject(L, o);
        }

        public static void PushObject(IntPtr L, object o) { Push(L, o); }
        public static void PushSealed<T>(IntPtr L, T o) { Push(L, o); }
        public static void PushValue<T>(IntPtr L, T o) where T : struct { Push(L, o); }
        public static void PushLayerMask(IntPtr L, LayerMask mask) { Push(L, mask); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        // __call of a delegate pushed to Lua: converts the arguments to its parameters.
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int CallDelegate(IntPtr L)
        {
            Delegate d = (Delegate)ToObject(L, 1);
            MethodInfo invoke = d.GetType().GetMethod("Invoke");
            ParameterInfo[] ps = invoke.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++) args[i] = CheckObject(L, i + 2, ps[i].ParameterType);
            object ret;
            try
            {
                ret = d.DynamicInvoke(args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
            if (invoke.ReturnType == typeof(void)) return 0;
            Push(L, ret);
            return 1;
        }
    }

    public static class TypeChecker
    {
        public static bool CheckType(Type t, IntPtr L, int pos)
        {
            switch (LuaDLL.lua_type(L, pos))
            {
                case LuaTypes.LUA_TNIL:
                    return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
                case LuaTypes.LUA_TNUMBER:
                    return t == typeof(object) || (t.IsPrimitive && t != typeof(bool)) || t == typeof(LayerMask);
                case LuaTypes.LUA_TSTRING:
                    return t == typeof(string) || t == typeof(object) || t == typeof(byte[]);
                case LuaTypes.LUA_TBOOLEAN:
                    return t == typeof(bool) || t == typeof(object);
                case LuaTypes.LUA_TTABLE:
                    return t == typeof(LuaTable) || t == typeof(object) || t.IsArray || t == typeof(Vector2) || t == typeof(Vector3)
                        || t == typeof(Vector4) || t == typeof(Quaternion) || t == typeof(Color);
                case LuaTypes.LUA_TFUNCTION:
                    return t == typeof(LuaFunction) || t == typeof(object) || typeof(Delegate).IsAssignableFrom(t);
                case LuaTypes.LUA_TUSERDATA:
                    return t.IsInstanceOfType(ToLua.ToObject(L, pos));
            }
            return false;
        }

        public static bool CheckTypes<T>(IntPtr L, int pos)
        {
            return TypeTraits<T>.Check(L, pos);
        }

        public static bool CheckDelegateType(Type t, IntPtr L, int pos)
        {
            return CheckType(t, L, pos);
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            return LuaDLL.lua_type(L, pos) == LuaTypes.LUA_TUSERDATA && t.IsInstanceOfType(ToLua.ToObject(L, pos));
        }
    }

    // Per-type hooks that the wraps and DelegateFactory may replace.
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => TypeChecker.CheckType(typeof(T), L, pos);
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, value) => ToLua.Push(L, value);

        public static T Check(IntPtr L, int pos)
        {
            return ToLua.CheckObject<T>(L, pos);
        }
    }

    public static class DelegateTraits<T>
    {
        public static Delegate Create(LuaFunction func)
        {
            return (DelegateHelper.callCreator ?? DelegateFactory.CreateDelegate)(typeof(T), func);
        }

        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return (DelegateHelper.callCreatorLua ?? DelegateFactory.CreateDelegate)(typeof(T), func, self);
        }
    }
}
