// Stand-in for tolua's LuaLooper, part of the replacement of tolua's runtime: a MonoBehaviour that
// calls the Lua update beats (UpdateBeat, LateUpdateBeat, FixedUpdateBeat of tolua.lua) each frame.
using UnityEngine;

namespace LuaInterface
{
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState;
        LuaTable updateBeat, lateUpdateBeat, fixedUpdateBeat;
        LuaFunction invoke;

        void Start()
        {
            invoke = luaState.GetFunction("UpdateBeat.Invoke", false);
            updateBeat = GetBeat("UpdateBeat");
            lateUpdateBeat = GetBeat("LateUpdateBeat");
            fixedUpdateBeat = GetBeat("FixedUpdateBeat");
            if (invoke == null || updateBeat == null || lateUpdateBeat == null || fixedUpdateBeat == null)
            {
                Destroy();
                throw new LuaException("LuaLooper needs the Lua tables UpdateBeat, LateUpdateBeat and FixedUpdateBeat (tolua.lua)");
            }
        }

        LuaTable GetBeat(string name)
        {
            LuaTable t = null;
            LuaDLL.lua_pushstring(luaState.L, name);
            LuaDLL.lua_rawget(luaState.L, LuaIndexes.LUA_GLOBALSINDEX);
            if (LuaDLL.lua_type(luaState.L, -1) == LuaTypes.LUA_TTABLE) t = (LuaTable)ToLua.ToObject(luaState.L, -1);
            LuaDLL.lua_pop(luaState.L, 1);
            return t;
        }

        bool Ready { get { return invoke != null && luaState != null && luaState.L != System.IntPtr.Zero; } }

        void Update()
        {
            // Only the scaled delta time reaches Lua in this stub; tolua's looper also passes the
            // unscaled one.
            if (Ready) invoke.Call(updateBeat, Time.deltaTime);
        }

        void LateUpdate()
        {
            if (!Ready) return;
            invoke.Call(lateUpdateBeat);
            luaState.RefreshDelegateMap();
        }

        void FixedUpdate()
        {
            if (Ready) invoke.Call(fixedUpdateBeat, Time.fixedDeltaTime);
        }

        public void Destroy()
        {
            if (invoke != null) invoke.Dispose();
            invoke = null;
            luaState = null;
            Destroy(this);
        }
    }
}
