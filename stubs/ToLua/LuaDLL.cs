// Stand-in for tolua's LuaDLL: the Lua C API of Debian's Lua 5.1 (liblua5.1.so.0) and the native
// module openers from Debian's lua-cjson, lua-lpeg and lua-socket packages, part of the replacement
// of tolua's runtime. tolua's checking extensions (luaL_throw, toluaL_exception, luaL_check*, int64)
// never raise a Lua error from C#: they throw or record the error, and the Lua wrapper of the
// running C# function raises it in Lua (see LuaState.PushCSFunction).
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public unsafe struct Lua_Debug
    {
        public int eventcode;
        IntPtr _name;
        IntPtr _namewhat;
        IntPtr _what;
        IntPtr _source;
        public int currentline;
        public int nups;
        public int linedefined;
        public int lastlinedefined;
        fixed byte _short_src[60];
        public int i_ci;

        public string what { get { return Marshal.PtrToStringAnsi(_what); } }
        public string source { get { return Marshal.PtrToStringAnsi(_source); } }
        public string short_src { get { fixed (byte* p = _short_src) return Marshal.PtrToStringAnsi((IntPtr)p); } }
    }

    public static class LuaDLL
    {
        const string LUADLL = "liblua5.1.so.0";
        const int RTLD_NOW = 2, RTLD_GLOBAL = 0x100;

        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);

        static bool loaded;

        // The module libraries leave Lua's symbols unresolved: Lua must be in the global scope.
        static void LoadGlobal()
        {
            if (loaded) return;
            loaded = true;
            if (dlopen(LUADLL, RTLD_NOW | RTLD_GLOBAL) == IntPtr.Zero)
                throw new LuaException("can't load " + LUADLL + " (install liblua5.1-0)");
        }

        [ThreadStatic] internal static string pendingError;

        [DllImport(LUADLL, EntryPoint = "luaL_newstate")] static extern IntPtr _luaL_newstate();
        public static IntPtr luaL_newstate() { LoadGlobal(); return _luaL_newstate(); }
        [DllImport(LUADLL)] public static extern void lua_close(IntPtr L);
        [DllImport(LUADLL)] public static extern void luaL_openlibs(IntPtr L);
        [DllImport(LUADLL)] public static extern int lua_gettop(IntPtr L);
        [DllImport(LUADLL)] public static extern void lua_settop(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_pushvalue(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_remove(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_insert(IntPtr L, int idx);
        [DllImport(LUADLL, EntryPoint = "lua_type")] static extern int _lua_type(IntPtr L, int idx);
        public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)_lua_type(L, idx); }
        [DllImport(LUADLL)] public static extern int lua_isnumber(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern int lua_isuserdata(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern double lua_tonumber(IntPtr L, int idx);
        [DllImport(LUADLL, EntryPoint = "lua_tointeger")] static extern long _lua_tointeger(IntPtr L, int idx);
        public static int lua_tointeger(IntPtr L, int idx) { return (int)_lua_tointeger(L, idx); }
        [DllImport(LUADLL, EntryPoint = "lua_toboolean")] static extern int _lua_toboolean(IntPtr L, int idx);
        public static bool lua_toboolean(IntPtr L, int idx) { return _lua_toboolean(L, idx) != 0; }
        [DllImport(LUADLL)] static extern IntPtr lua_tolstring(IntPtr L, int idx, out UIntPtr len);
        [DllImport(LUADLL)] public static extern UIntPtr lua_objlen(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern IntPtr lua_touserdata(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern IntPtr lua_newuserdata(IntPtr L, UIntPtr size);
        [DllImport(LUADLL)] public static extern void lua_pushnil(IntPtr L);
        [DllImport(LUADLL)] public static extern void lua_pushnumber(IntPtr L, double n);
        [DllImport(LUADLL, EntryPoint = "lua_pushinteger")] static extern void _lua_pushinteger(IntPtr L, long n);
        public static void lua_pushinteger(IntPtr L, int n) { _lua_pushinteger(L, n); }
        [DllImport(LUADLL)] static extern void lua_pushlstring(IntPtr L, byte[] s, UIntPtr len);
        [DllImport(LUADLL)] public static extern void lua_pushcclosure(IntPtr L, IntPtr fn, int n);
        [DllImport(LUADLL, EntryPoint = "lua_pushboolean")] static extern void _lua_pushboolean(IntPtr L, int b);
        public static void lua_pushboolean(IntPtr L, bool b) { _lua_pushboolean(L, b ? 1 : 0); }
        [DllImport(LUADLL)] public static extern void lua_getfield(IntPtr L, int idx, string k);
        [DllImport(LUADLL)] public static extern void lua_setfield(IntPtr L, int idx, string k);
        [DllImport(LUADLL)] public static extern void lua_rawget(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_rawset(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_rawgeti(IntPtr L, int idx, int n);
        [DllImport(LUADLL)] public static extern void lua_rawseti(IntPtr L, int idx, int n);
        [DllImport(LUADLL)] public static extern void lua_createtable(IntPtr L, int narr, int nrec);
        [DllImport(LUADLL)] public static extern int lua_getmetatable(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern int lua_setmetatable(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern void lua_call(IntPtr L, int nargs, int nresults);
        [DllImport(LUADLL)] public static extern int lua_pcall(IntPtr L, int nargs, int nresults, int errfunc);
        [DllImport(LUADLL)] public static extern int lua_next(IntPtr L, int idx);
        [DllImport(LUADLL)] public static extern int lua_gc(IntPtr L, int what, int data);
        [DllImport(LUADLL)] public static extern int luaL_loadbuffer(IntPtr L, byte[] buff, UIntPtr sz, string name);
        [DllImport(LUADLL)] public static extern int luaL_ref(IntPtr L, int t);
        [DllImport(LUADLL)] public static extern void luaL_unref(IntPtr L, int t, int r);
        [DllImport(LUADLL)] public static extern int lua_getstack(IntPtr L, int level, ref Lua_Debug ar);
        [DllImport(LUADLL)] public static extern int lua_getinfo(IntPtr L, string what, ref Lua_Debug ar);

        [DllImport("liblua5.1-cjson.so.0")] public static extern int luaopen_cjson(IntPtr L);
        [DllImport("liblua5.1-cjson.so.0")] public static extern int luaopen_cjson_safe(IntPtr L);
        [DllImport("liblua5.1-lpeg.so.2")] public static extern int luaopen_lpeg(IntPtr L);
        [DllImport("liblua5.1-socket.so.2")] public static extern int luaopen_socket_core(IntPtr L);
        [DllImport("liblua5.1-mime.so.2")] public static extern int luaopen_mime_core(IntPtr L);

        // pb and struct have no Debian package: plain stand-ins that open an empty module.
        public static int luaopen_pb(IntPtr L) { return OpenEmptyModule(L, "pb"); }
        public static int luaopen_struct(IntPtr L) { return OpenEmptyModule(L, "struct"); }

        static int OpenEmptyModule(IntPtr L, string name)
        {
            lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "_LOADED");
            lua_newtable(L);
            lua_pushvalue(L, -1);
            lua_setfield(L, -3, name);
            lua_pushvalue(L, -1);
            lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, name);
            lua_remove(L, -2);
            return 1;
        }

        public static int lua_upvalueindex(int i) { return LuaIndexes.LUA_GLOBALSINDEX - i; }
        public static void lua_pop(IntPtr L, int n) { lua_settop(L, -n - 1); }
        public static void lua_newtable(IntPtr L) { lua_createtable(L, 0, 0); }
        public static bool lua_isnil(IntPtr L, int idx) { return lua_type(L, idx) == LuaTypes.LUA_TNIL; }

        public static string lua_tostring(IntPtr L, int idx)
        {
            byte[] b = tolua_tobytes(L, idx);
            return b == null ? null : Encoding.UTF8.GetString(b);
        }

        internal static byte[] tolua_tobytes(IntPtr L, int idx)
        {
            UIntPtr len;
            IntPtr p = lua_tolstring(L, idx, out len);
            if (p == IntPtr.Zero) return null;
            byte[] b = new byte[(int)len];
            Marshal.Copy(p, b, 0, b.Length);
            return b;
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) { lua_pushnil(L); return; }
            byte[] b = Encoding.UTF8.GetBytes(s);
            lua_pushlstring(L, b, (UIntPtr)b.Length);
        }

        public static void tolua_pushlstring(IntPtr L, byte[] s, int len)
        {
            lua_pushlstring(L, s, (UIntPtr)len);
        }

        static string TypeName(IntPtr L, int idx)
        {
            LuaTypes t = lua_type(L, idx);
            return t == LuaTypes.LUA_TNONE ? "no value" : t.ToString().Substring(5).ToLower();
        }

        /// <summary>
        /// Lua 5.1's luaL_argerror words this as "bad argument #n to 'name' (...)", where name is
        /// the function or "?". This text leaves out the "to" part.
        /// </summary>
        internal static LuaException ArgError(IntPtr L, int idx, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", idx, expected, TypeName(L, idx)));
        }

        public static double luaL_checknumber(IntPtr L, int idx)
        {
            if (lua_isnumber(L, idx) == 0) throw ArgError(L, idx, "number");
            return lua_tonumber(L, idx);
        }

        public static int luaL_checkinteger(IntPtr L, int idx)
        {
            if (lua_isnumber(L, idx) == 0) throw ArgError(L, idx, "number");
            return lua_tointeger(L, idx);
        }

        public static bool luaL_checkboolean(IntPtr L, int idx)
        {
            if (lua_type(L, idx) != LuaTypes.LUA_TBOOLEAN) throw ArgError(L, idx, "boolean");
            return lua_toboolean(L, idx);
        }

        // Hands the message to the Lua wrapper of the running C# function, which raises it.
        public static int luaL_throw(IntPtr L, string msg)
        {
            pendingError = msg;
            return -1;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }

        // A missing receiver is reported with the wrap's "attempt to index" text.
        public static int toluaL_exception(IntPtr L, Exception e, object o, string msg)
        {
            return luaL_throw(L, o == null && msg != null ? msg : e.Message);
        }

        // 64-bit integers travel as boxed values (see ToLua.Push(long)) or as plain numbers.
        public static long tolua_toint64(IntPtr L, int idx)
        {
            object o = ToLua.ToObject(L, idx);
            if (o is long) return (long)o;
            if (o is ulong) return (long)(ulong)o;
            return (long)lua_tonumber(L, idx);
        }

        public static long tolua_checkint64(IntPtr L, int idx)
        {
            if (lua_isnumber(L, idx) == 0 && !(ToLua.ToObject(L, idx) is long) && !(ToLua.ToObject(L, idx) is ulong)) throw ArgError(L, idx, "int64");
            return tolua_toint64(L, idx);
        }

        public static ulong tolua_checkuint64(IntPtr L, int idx)
        {
            object o = lua_type(L, idx) == LuaTypes.LUA_TUSERDATA ? ToLua.ToObject(L, idx) : null;
            if (o is ulong) return (ulong)o;
            if (o is long) return (ulong)(long)o;
            if (lua_isnumber(L, idx) == 0) throw ArgError(L, idx, "uint64");
            return (ulong)lua_tonumber(L, idx);
        }
    }
}
