// Stand-in for tolua's LuaCoroutine, part of the replacement of tolua's runtime: Lua globals that
// run a Lua function after a wait, through coroutines on the given MonoBehaviour.
using System;
using System.Collections;
using UnityEngine;

namespace LuaInterface
{
    public static class LuaCoroutine
    {
        static MonoBehaviour mb;

        public static void Register(LuaState state, MonoBehaviour behaviour)
        {
            mb = behaviour;
            state.BeginModule(null);
            state.RegFunction("WaitForSeconds", WaitForSeconds);
            state.RegFunction("WaitForFixedUpdate", WaitForFixedUpdate);
            state.RegFunction("WaitForEndOfFrame", WaitForEndOfFrame);
            state.RegFunction("Yield", Yield);
            state.RegFunction("StopCoroutine", StopCoroutine);
            state.EndModule();
        }

        static IEnumerator Run(object wait, LuaFunction func)
        {
            yield return wait;
            using (func)
            {
                func.Call();
            }
        }

        static int Start(IntPtr L, object wait, int funcIdx)
        {
            LuaFunction func = ToLua.CheckLuaFunction(L, funcIdx);
            ToLua.Push(L, mb.StartCoroutine(Run(wait, func)));
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WaitForSeconds(IntPtr L) { return Start(L, new WaitForSeconds((float)LuaDLL.luaL_checknumber(L, 1)), 2); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WaitForFixedUpdate(IntPtr L) { return Start(L, new WaitForFixedUpdate(), 1); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int WaitForEndOfFrame(IntPtr L) { return Start(L, new WaitForEndOfFrame(), 1); }

        // Yield(value, func): waits for what value stands for (nil: the next frame).
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Yield(IntPtr L) { return Start(L, ToLua.ToObject(L, 1), 2); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int StopCoroutine(IntPtr L)
        {
            Coroutine co = ToLua.ToObject(L, 1) as Coroutine;
            if (co != null) mb.StopCoroutine(co);
            return 0;
        }
    }
}
