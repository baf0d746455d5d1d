// Stand-in for tolua's small runtime types (delegates, attributes, enums, exception, logger),
// part of the replacement of tolua's runtime over Debian's Lua 5.1.
using System;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type t) { }
    }

    // Marks members the binding generator leaves out; it has no effect at run time.
    public sealed class NoToLuaAttribute : Attribute
    {
    }

    public static class LuaIndexes
    {
        public const int LUA_REGISTRYINDEX = -10000;
        public const int LUA_ENVIRONINDEX = -10001;
        public const int LUA_GLOBALSINDEX = -10002;
    }

    // Values equal the native lua_type codes.
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public class LuaException : Exception
    {
        public LuaException(string msg) : base(msg) { }
    }

    public static class Debugger
    {
        public static void Log(string msg) { UnityEngine.Debug.Log(msg); }
        public static void LogWarning(string msg) { UnityEngine.Debug.LogWarning(msg); }
        public static void LogError(string msg) { UnityEngine.Debug.LogError(msg); }
    }

    public static class LuaMisc
    {
        public static string GetTypeName(Type t)
        {
            return t.FullName;
        }
    }
}
