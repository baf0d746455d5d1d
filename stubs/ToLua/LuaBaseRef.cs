// Stand-in for tolua's LuaBaseRef, LuaFunction and LuaTable, part of the replacement of tolua's
// runtime over Debian's Lua 5.1: C# handles on Lua values held in the registry. The same Lua value
// gives the same handle while it is held; each hand-out counts, Dispose releases one.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    /// <summary>
    /// Each handle holds a registry reference and a hand-out count starting at 1: AddRef raises it,
    /// Dispose lowers it and frees the reference at zero, after which PushSelf throws. An
    /// undisposed handle is queued for release by its finalizer. LuaFunction calls nest: BeginPCall
    /// saves the outer stack base and EndPCall restores it. A failing PCall ends its own call
    /// before rethrowing, so the caller must not call EndPCall again.
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        protected int reference;
        protected LuaState luaState;
        int count = 1;

        protected LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        public bool IsAlive { get { return reference >= 0 && luaState.L != IntPtr.Zero; } }
        public int GetReference() { return reference; }
        public LuaState GetLuaState() { return IsAlive ? luaState : null; }
        internal void AddRef() { ++count; }

        public void Dispose()
        {
            if (!IsAlive || --count > 0) return;
            luaState.Unref(reference);
            reference = -1;
            GC.SuppressFinalize(this);
        }

        ~LuaBaseRef()
        {
            if (reference >= 0) luaState.QueueCollect(reference);
        }

        internal void PushSelf(IntPtr L)
        {
            if (!IsAlive) throw new LuaException("the Lua state or value is already disposed");
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, reference);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> calls = new Stack<int>();
        int argBase, retPos;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        public void BeginPCall()
        {
            calls.Push(argBase);
            argBase = LuaDLL.lua_gettop(L);
            PushSelf(L);
        }

        public void Push(object o)
        {
            ToLua.Push(L, o);
        }

        // Runs the call; a Lua error ends the call and comes back as a LuaException.
        public void PCall()
        {
            try
            {
                luaState.PCall(LuaDLL.lua_gettop(L) - argBase - 1, -1);
                retPos = argBase + 1;
            }
            catch
            {
                EndPCall();
                throw;
            }
        }

        public void EndPCall()
        {
            if (luaState.L != IntPtr.Zero) LuaDLL.lua_settop(L, argBase);
            argBase = calls.Count > 0 ? calls.Pop() : 0;
        }

        public double CheckNumber() { return LuaDLL.luaL_checknumber(L, retPos++); }
        public bool CheckBoolean() { return LuaDLL.luaL_checkboolean(L, retPos++); }
        public T CheckValue<T>() { return (T)ToLua.CheckObject(L, retPos++, typeof(T)); }

        public void Call()
        {
            BeginPCall();
            PCall();
            EndPCall();
        }

        public void Call<T1>(T1 a1)
        {
            BeginPCall();
            Push(a1);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2>(T1 a1, T2 a2)
        {
            BeginPCall();
            Push(a1);
            Push(a2);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            BeginPCall();
            Push(a1);
            Push(a2);
            Push(a3);
            PCall();
            EndPCall();
        }

        public R Invoke<R>()
        {
            BeginPCall();
            PCall();
            R ret = (R)ToLua.ToVarObject(L, retPos, typeof(R));
            EndPCall();
            return ret;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        IntPtr L { get { return luaState.L; } }

        public int Length
        {
            get
            {
                PushSelf(L);
                int n = (int)LuaDLL.lua_objlen(L, -1);
                LuaDLL.lua_pop(L, 1);
                return n;
            }
        }

        public object this[string key]
        {
            get { return RawGet(key); }
            set { RawSet(key, value); }
        }

        public object this[int key]
        {
            get { return RawGet(key); }
            set { RawSet(key, value); }
        }

        object RawGet(object key)
        {
            PushSelf(L);
            ToLua.Push(L, key);
            LuaDLL.lua_rawget(L, -2);
            object o = ToLua.ToObject(L, -1);
            LuaDLL.lua_pop(L, 2);
            return o;
        }

        void RawSet(object key, object value)
        {
            PushSelf(L);
            ToLua.Push(L, key);
            ToLua.Push(L, value);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        public void SetNumber(string key, double value) { RawSet(key, value); }
        public void SetString(string key, string value) { RawSet(key, value); }
        public void SetValue(string key, object value) { RawSet(key, value); }

        public long CheckLongI(int i)
        {
            PushSelf(L);
            LuaDLL.lua_rawgeti(L, -1, i);
            try
            {
                return LuaDLL.tolua_checkint64(L, -1);
            }
            finally
            {
                LuaDLL.lua_pop(L, 2);
            }
        }
    }
}
