// Stand-in for tolua's LuaState over Debian's Lua 5.1, part of the replacement of tolua's runtime:
// one Lua state with its C# functions, the tables that registered modules, classes, enums and
// static libs become, the map between C# objects and their userdata, and loading of Lua files.
// Each C# function reaches Lua as a C closure of one native entry point (Dispatch) wrapped in a
// small Lua function: the C# side never raises a Lua error, it returns false and the message, and
// the Lua wrapper raises it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

namespace LuaInterface
{
    public class LuaState : IDisposable
    {
        const string CoreLua = @"
local rawget, rawset, getmetatable, error, type, tostring, gmatch = rawget, rawset, getmetatable, error, type, tostring, string.gmatch
local core = {}
local function check(ok, ...)
  if ok then return ... end
  error((...), 3)
end
function core.wrap(f) return function(...) return check(f(...)) end end
local function lookup(c, k)
  while c do
    local v = rawget(c, k)
    if v ~= nil then return v end
    c = rawget(c, '.base')
  end
end
local function find(c, part, k)
  while c do
    local f = rawget(c, part)[k]
    if f then return f end
    c = rawget(c, '.base')
  end
end
function core.index(o, k)
  local c = getmetatable(o)
  local v = lookup(c, k)
  if v ~= nil then return v end
  local g = find(c, '.get', k)
  if g then return check(g(o)) end
end
local function readonly(c, k)
  error((find(c, '.get', k) and ""property '%s' is read-only"" or ""field or property '%s' does not exist""):format(tostring(k)), 3)
end
function core.newindex(o, k, v)
  local s = find(getmetatable(o), '.set', k)
  if not s then readonly(getmetatable(o), k) end
  local ok, err = s(o, v)
  if not ok then error(err, 2) end
end
function core.sindex(t, k)
  local v = lookup(rawget(t, '.base'), k)
  if v ~= nil then return v end
  local g = find(t, '.get', k)
  if g then return check(g(t)) end
end
function core.snewindex(t, k, v)
  local s = find(t, '.set', k)
  if not s then
    if find(t, '.get', k) then readonly(t, k) end
    return rawset(t, k, v)
  end
  local ok, err = s(t, v)
  if not ok then error(err, 2) end
end
-- tolua's print: the arguments as Lua's print joins them, handed to log (Debugger.Log).
function core.print(log)
  return function(...)
    local t = {}
    for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
    log(table.concat(t, '\t'))
  end
end
function core.getpath(name)
  local v = _G
  for part in gmatch(name, '[^%.]+') do
    if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end
return core";

        static readonly Dictionary<int, LuaState> states = new Dictionary<int, LuaState>();
        static int nextStateId = 1;
        // Every registered C# function stays alive here; Lua closures hold its index.
        static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
        static readonly Dictionary<LuaCSFunction, int> functionIds = new Dictionary<LuaCSFunction, int>();
        static readonly LuaCSFunction dispatch = Dispatch;
        static readonly IntPtr dispatchPtr = Marshal.GetFunctionPointerForDelegate(dispatch);

        public IntPtr L;
        public IntPtr nativePointer { get { return L; } }
        int id;
        int coreRef, wrapRef, uboxRef, refMapRef;
        readonly List<string> searchPaths = new List<string>();
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly List<object> objects = new List<object>();
        readonly Stack<int> freeIds = new Stack<int>();
        readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(new ObjectComparer());
        readonly Dictionary<int, WeakReference> refs = new Dictionary<int, WeakReference>();
        readonly List<int> collected = new List<int>();
        /// <summary>
        /// Entries hold the LuaDelegate itself, so a target stays alive until RefreshDelegateMap
        /// sees its func or self gone. tolua keeps a WeakReference per key and drops the entry once
        /// the target has been collected.
        /// </summary>
        readonly Dictionary<long, LuaDelegate> delegateMap = new Dictionary<long, LuaDelegate>();
        readonly List<LuaBaseRef> delayDispose = new List<LuaBaseRef>();

        class ObjectComparer : IEqualityComparer<object>
        {
            // Boxed values (enums, 64-bit integers) share one userdata per value; others per instance.
            public new bool Equals(object x, object y) { return x.GetType().IsValueType ? x.Equals(y) : ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return o.GetType().IsValueType ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o); }
        }

        public LuaState()
        {
            L = LuaDLL.luaL_newstate();
            LuaDLL.luaL_openlibs(L);
            id = nextStateId++;
            states[id] = this;
            LuaDLL.lua_pushnumber(L, id);
            LuaDLL.lua_setfield(L, LuaIndexes.LUA_REGISTRYINDEX, "tolua_state");
            byte[] core = Encoding.UTF8.GetBytes(CoreLua);
            LuaDLL.luaL_loadbuffer(L, core, (UIntPtr)core.Length, "=tolua_core");
            LuaDLL.lua_call(L, 0, 1);
            LuaDLL.lua_getfield(L, -1, "wrap");
            wrapRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_getfield(L, -1, "print");
            PushCSFunction(L, Print);
            LuaDLL.lua_call(L, 1, 1);
            LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "print");
            coreRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_pushstring(L, "v");
            LuaDLL.lua_setfield(L, -2, "__mode");
            LuaDLL.lua_setmetatable(L, -2);
            uboxRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_newtable(L);
            refMapRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            AddLoader();
            RegisterRuntimeClasses();
            string dir = FindRuntimeLuaDir();
            if (dir != null) runtimePath = Path.Combine(dir, "?.lua");
        }

        string runtimePath;

        // The runtime's own Lua files: copied beside the build (stubs/ToLua/Lua), else found in the repo.
        static string FindRuntimeLuaDir()
        {
            for (string d = AppContext.BaseDirectory; d != null; d = Path.GetDirectoryName(d))
            {
                string p = Path.Combine(d, "stubs/ToLua/Lua");
                if (File.Exists(Path.Combine(p, "tolua.lua"))) return p;
            }
            return null;
        }

        public static LuaState Get(IntPtr L)
        {
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_REGISTRYINDEX, "tolua_state");
            int sid = (int)LuaDLL.lua_tonumber(L, -1);
            LuaDLL.lua_pop(L, 1);
            LuaState s;
            return states.TryGetValue(sid, out s) ? s : null;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Dispatch(IntPtr L)
        {
            LuaCSFunction fn = functions[(int)LuaDLL.lua_tonumber(L, LuaDLL.lua_upvalueindex(1))];
            LuaDLL.pendingError = null;
            int n = 0;
            try
            {
                n = fn(L);
            }
            catch (Exception e)
            {
                LuaDLL.pendingError = e.Message;
            }
            string err = LuaDLL.pendingError;
            if (err != null || n < 0)
            {
                LuaDLL.pendingError = null;
                LuaDLL.lua_settop(L, 0);
                LuaDLL.lua_pushboolean(L, false);
                LuaDLL.lua_pushstring(L, err ?? "error in C# function");
                return 2;
            }
            LuaDLL.lua_pushboolean(L, true);
            LuaDLL.lua_insert(L, -n - 1);
            return n + 1;
        }

        // Lua's print goes to Unity's log, as in tolua.
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Print(IntPtr L)
        {
            Debugger.Log(LuaDLL.lua_tostring(L, 1));
            return 0;
        }

        // Pushes f as a Lua function that raises the errors f hands back.
        // Getters and setters stay unwrapped: the class's __index/__newindex raise their errors.
        internal void PushCSFunction(IntPtr L, LuaCSFunction f, bool wrap = true)
        {
            int fid;
            if (!functionIds.TryGetValue(f, out fid))
            {
                fid = functions.Count;
                functions.Add(f);
                functionIds[f] = fid;
            }
            if (wrap) LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, wrapRef);
            LuaDLL.lua_pushnumber(L, fid);
            LuaDLL.lua_pushcclosure(L, dispatchPtr, 1);
            if (wrap) LuaDLL.lua_call(L, 1, 1);
        }

        // Calls the function below nargs arguments; a Lua error comes back as a LuaException.
        internal void PCall(int nargs, int nresults)
        {
            int func = LuaDLL.lua_gettop(L) - nargs;
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "debug");
            LuaDLL.lua_getfield(L, -1, "traceback");
            LuaDLL.lua_remove(L, -2);
            LuaDLL.lua_insert(L, func);
            int status = LuaDLL.lua_pcall(L, nargs, nresults, func);
            LuaDLL.lua_remove(L, func);
            if (status != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1) ?? "error in error handling";
                LuaDLL.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        void LoadBuffer(byte[] buffer, string chunkName)
        {
            if (LuaDLL.luaL_loadbuffer(L, buffer, (UIntPtr)buffer.Length, chunkName) != 0)
            {
                string msg = LuaDLL.lua_tostring(L, -1);
                LuaDLL.lua_pop(L, 1);
                throw new LuaException(msg);
            }
        }

        public void LuaDoString(string chunk, string chunkName = "LuaDoString")
        {
            int top = LuaDLL.lua_gettop(L);
            LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName);
            PCall(0, -1);
            LuaDLL.lua_settop(L, top);
        }

        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            LuaDoString(chunk, chunkName);
        }

        public void DoFile(string fileName)
        {
            byte[] buffer = ReadFile(fileName);
            if (buffer == null) throw new LuaException(string.Format("cannot open {0}: {1}", fileName, FindFileError(fileName)));
            int top = LuaDLL.lua_gettop(L);
            LoadBuffer(buffer, "@" + fileName);
            PCall(0, -1);
            LuaDLL.lua_settop(L, top);
        }

        public void Start()
        {
            DoFile("tolua.lua");
        }

        // Files come from the registered file procs first, then from the search paths.
        byte[] ReadFile(string fileName)
        {
            string name = fileName.EndsWith(".lua") ? fileName.Substring(0, fileName.Length - 4) : fileName;
            byte[] buffer = LuaFileUtils.Instance.ReadFile(name);
            if (buffer != null) return buffer;
            foreach (string pattern in AllSearchPaths())
            {
                string path = pattern.Replace("?", name);
                if (File.Exists(path)) return File.ReadAllBytes(path);
            }
            return null;
        }

        string FindFileError(string fileName)
        {
            StringBuilder sb = new StringBuilder(LuaFileUtils.Instance.FindFileError(fileName));
            foreach (string pattern in AllSearchPaths()) sb.Append("\n\tno file '").Append(pattern).Append('\'');
            return sb.ToString();
        }

        IEnumerable<string> AllSearchPaths()
        {
            foreach (string p in searchPaths) yield return p;
            if (runtimePath != null) yield return runtimePath;
        }

        // Takes ready-made patterns ("dir/?", "dir/?.lua", ...); a folder gets "?.lua" added.
        public void AddSearchPath(string path)
        {
            // tolua's AddSearchPath throws a LuaException for any path that is not rooted, null
            // and empty included. Here null or empty is silently ignored, and a relative pattern
            // is kept as given, so File.Exists resolves it against the current directory.
            if (string.IsNullOrEmpty(path)) return;
            if (!path.Contains("?")) path = Path.Combine(path, "?.lua");
            path = path.Replace('\\', '/');
            if (!searchPaths.Contains(path)) searchPaths.Add(path);
        }

        // require("a.b") reads a/b through the same file sources as DoFile.
        void AddLoader()
        {
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "table");
            LuaDLL.lua_getfield(L, -1, "insert");
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "package");
            LuaDLL.lua_getfield(L, -1, "loaders");
            LuaDLL.lua_remove(L, -2);
            LuaDLL.lua_pushnumber(L, 2);
            PushCSFunction(L, Loader);
            LuaDLL.lua_call(L, 3, 0);
            LuaDLL.lua_pop(L, 1);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Loader(IntPtr L)
        {
            LuaState state = Get(L);
            string name = ToLua.CheckString(L, 1).Replace('.', '/');
            byte[] buffer = state.ReadFile(name);
            if (buffer == null)
            {
                LuaDLL.lua_pushstring(L, "\n\t" + state.FindFileError(name).Replace("\n", " "));
                return 1;
            }
            if (LuaDLL.luaL_loadbuffer(L, buffer, (UIntPtr)buffer.Length, "@" + name + ".lua") != 0)
                return LuaDLL.luaL_throw(L, LuaDLL.lua_tostring(L, -1));
            return 1;
        }

        // Calls an opener and leaves its first result on the stack.
        public void OpenLibs(LuaCSFunction open)
        {
            int top = LuaDLL.lua_gettop(L);
            int n = open(L);
            if (n == 0) LuaDLL.lua_pushnil(L);
            else LuaDLL.lua_settop(L, LuaDLL.lua_gettop(L) - n + 1);
            if (LuaDLL.lua_gettop(L) != top + 1)
            {
                LuaDLL.lua_insert(L, top + 1);
                LuaDLL.lua_settop(L, top + 1);
            }
        }

        public void LuaSetTop(int top) { LuaDLL.lua_settop(L, top); }
        public void LuaGetField(int idx, string key) { LuaDLL.lua_getfield(L, idx, key); }
        public void LuaSetField(int idx, string key) { LuaDLL.lua_setfield(L, idx, key); }

        public void BeginPreLoad()
        {
            LuaDLL.lua_getfield(L, LuaIndexes.LUA_GLOBALSINDEX, "package");
            LuaDLL.lua_getfield(L, -1, "preload");
            LuaDLL.lua_remove(L, -2);
        }

        public void EndPreLoad() { LuaDLL.lua_pop(L, 1); }

        // ---- registration: Begin* pushes the table that the Reg* calls fill, End* pops it ----

        public void BeginModule(string name)
        {
            if (name == null)
            {
                LuaDLL.lua_pushvalue(L, LuaIndexes.LUA_GLOBALSINDEX);
                return;
            }
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_rawget(L, -2);
            if (LuaDLL.lua_type(L, -1) != LuaTypes.LUA_TTABLE)
            {
                LuaDLL.lua_pop(L, 1);
                LuaDLL.lua_newtable(L);
                LuaDLL.lua_pushstring(L, name);
                LuaDLL.lua_pushvalue(L, -2);
                LuaDLL.lua_rawset(L, -4);
            }
        }

        public void EndModule() { LuaDLL.lua_pop(L, 1); }

        public void BeginClass(Type t, Type baseType, string name)
        {
            PushClass(L, t, baseType);
            SetInTable(name);
        }

        public void EndClass() { LuaDLL.lua_pop(L, 1); }

        public void BeginEnum(Type t, string name) { BeginClass(t, null, name); }
        public void EndEnum() { EndClass(); }

        public void BeginStaticLibs(string name)
        {
            NewClassTable(L, null);
            SetInTable(name);
        }

        public void EndStaticLibs() { EndClass(); }

        void SetInTable(string name)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawset(L, -4);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            LuaDLL.lua_pushstring(L, name);
            PushCSFunction(L, func);
            LuaDLL.lua_rawset(L, -3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) SetInPart(".get", name, get);
            if (set != null) SetInPart(".set", name, set);
        }

        void SetInPart(string part, string name, LuaCSFunction f)
        {
            LuaDLL.lua_pushstring(L, part);
            LuaDLL.lua_rawget(L, -2);
            LuaDLL.lua_pushstring(L, name);
            PushCSFunction(L, f, false);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
        }

        public void RegConstant(string name, double value)
        {
            LuaDLL.lua_pushstring(L, name);
            LuaDLL.lua_pushnumber(L, value);
            LuaDLL.lua_rawset(L, -3);
        }

        // Pushes the class table of t, made on first use; an unregistered base gets a table too.
        void PushClass(IntPtr L, Type t, Type baseType)
        {
            int r;
            if (classRefs.TryGetValue(t, out r))
            {
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, r);
                return;
            }
            NewClassTable(L, t);
            if (baseType != null && t != typeof(object))
            {
                LuaDLL.lua_pushstring(L, ".base");
                PushClass(L, baseType, baseType.BaseType ?? (baseType == typeof(object) ? null : typeof(object)));
                LuaDLL.lua_rawset(L, -3);
            }
        }

        void NewClassTable(IntPtr L, Type t)
        {
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_setfield(L, -2, ".get");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_setfield(L, -2, ".set");
            LuaDLL.lua_pushboolean(L, true);
            LuaDLL.lua_setfield(L, -2, "__tolua");
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, coreRef);
            LuaDLL.lua_getfield(L, -1, "index");
            LuaDLL.lua_setfield(L, -3, "__index");
            LuaDLL.lua_getfield(L, -1, "newindex");
            LuaDLL.lua_setfield(L, -3, "__newindex");
            LuaDLL.lua_newtable(L);
            LuaDLL.lua_getfield(L, -2, "sindex");
            LuaDLL.lua_setfield(L, -2, "__index");
            LuaDLL.lua_getfield(L, -2, "snewindex");
            LuaDLL.lua_setfield(L, -2, "__newindex");
            LuaDLL.lua_setmetatable(L, -3);
            LuaDLL.lua_pop(L, 1);
            PushCSFunction(L, Collect);
            LuaDLL.lua_setfield(L, -2, "__gc");
            PushCSFunction(L, ToLua.op_ToString);
            LuaDLL.lua_setfield(L, -2, "__tostring");
            if (t != null)
            {
                LuaDLL.lua_pushvalue(L, -1);
                classRefs[t] = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            }
        }

        // ---- C# objects as userdata ----

        internal void PushObject(IntPtr L, object o)
        {
            int oid;
            if (objectIds.TryGetValue(o, out oid))
            {
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, uboxRef);
                LuaDLL.lua_rawgeti(L, -1, oid);
                LuaDLL.lua_remove(L, -2);
                if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TUSERDATA) return;
                LuaDLL.lua_pop(L, 1);
            }
            if (freeIds.Count > 0)
            {
                oid = freeIds.Pop();
                objects[oid] = o;
            }
            else
            {
                oid = objects.Count;
                objects.Add(o);
            }
            objectIds[o] = oid;
            Marshal.WriteInt32(LuaDLL.lua_newuserdata(L, (UIntPtr)4), oid);
            Type t = o.GetType();
            while (!classRefs.ContainsKey(t) && t != typeof(object)) t = t.BaseType ?? typeof(object);
            PushClass(L, t, null);
            LuaDLL.lua_setmetatable(L, -2);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, uboxRef);
            LuaDLL.lua_pushvalue(L, -2);
            LuaDLL.lua_rawseti(L, -2, oid);
            LuaDLL.lua_pop(L, 1);
        }

        // The object id of a userdata made by PushObject, or -1.
        internal int ToObjectId(IntPtr L, int idx)
        {
            if (LuaDLL.lua_type(L, idx) != LuaTypes.LUA_TUSERDATA || LuaDLL.lua_getmetatable(L, idx) == 0) return -1;
            LuaDLL.lua_pushstring(L, "__tolua");
            LuaDLL.lua_rawget(L, -2);
            bool ours = LuaDLL.lua_toboolean(L, -1);
            LuaDLL.lua_pop(L, 2);
            return ours ? Marshal.ReadInt32(LuaDLL.lua_touserdata(L, idx)) : -1;
        }

        internal object GetObject(int oid)
        {
            return oid >= 0 && oid < objects.Count ? objects[oid] : null;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int Collect(IntPtr L)
        {
            LuaState state = Get(L);
            int oid = state == null ? -1 : state.ToObjectId(L, 1);
            object o = oid < 0 ? null : state.objects[oid];
            if (o == null) return 0;
            int current;
            if (state.objectIds.TryGetValue(o, out current) && current == oid) state.objectIds.Remove(o);
            state.objects[oid] = null;
            state.freeIds.Push(oid);
            return 0;
        }

        // EventObject takes "+ f" / "- f"; a pushed delegate can be called from Lua.
        void RegisterRuntimeClasses()
        {
            PushClass(L, typeof(EventObject), typeof(object));
            RegFunction("__add", EventObject.op_Add);
            RegFunction("__sub", EventObject.op_Sub);
            LuaDLL.lua_pop(L, 1);
            PushClass(L, typeof(Delegate), typeof(object));
            RegFunction("__call", ToLua.CallDelegate);
            LuaDLL.lua_pop(L, 1);
        }

        // ---- references ----

        // The same Lua function or table gives the same LuaFunction/LuaTable while it is held.
        internal T GetRef<T>(IntPtr L, int idx, Func<int, T> create) where T : LuaBaseRef
        {
            if (idx < 0 && idx > LuaIndexes.LUA_REGISTRYINDEX) idx = LuaDLL.lua_gettop(L) + idx + 1;
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, refMapRef);
            LuaDLL.lua_pushvalue(L, idx);
            LuaDLL.lua_rawget(L, -2);
            int r = LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TNUMBER ? (int)LuaDLL.lua_tonumber(L, -1) : -1;
            LuaDLL.lua_pop(L, 1);
            WeakReference w;
            if (r >= 0 && refs.TryGetValue(r, out w))
            {
                LuaBaseRef b = w.Target as LuaBaseRef;
                if (b is T || b == null) LuaDLL.lua_pop(L, 1);
                if (b is T)
                {
                    b.AddRef();
                    return (T)b;
                }
                if (b == null)
                {
                    T again = create(r);
                    refs[r] = new WeakReference(again);
                    return again;
                }
            }
            LuaDLL.lua_pushvalue(L, idx);
            r = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
            LuaDLL.lua_pushvalue(L, idx);
            LuaDLL.lua_pushnumber(L, r);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
            T created = create(r);
            refs[r] = new WeakReference(created);
            return created;
        }

        // A handle that nobody disposed was garbage collected: its reference is freed next frame.
        internal void QueueCollect(int r)
        {
            lock (collected) collected.Add(r);
        }

        internal void Unref(int r)
        {
            if (L == IntPtr.Zero) return;
            refs.Remove(r);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, refMapRef);
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, r);
            LuaDLL.lua_pushnil(L);
            LuaDLL.lua_rawset(L, -3);
            LuaDLL.lua_pop(L, 1);
            LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, r);
        }

        // A global (dotted names reach into tables) as a LuaFunction, or null.
        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            int top = LuaDLL.lua_gettop(L);
            try
            {
                LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, coreRef);
                LuaDLL.lua_getfield(L, -1, "getpath");
                LuaDLL.lua_pushstring(L, name);
                PCall(1, 1);
                if (LuaDLL.lua_type(L, -1) == LuaTypes.LUA_TFUNCTION)
                    return GetRef(L, -1, r => new LuaFunction(r, this));
                if (beLogMiss) Debugger.LogWarning("Lua function " + name + " not exists");
                return null;
            }
            finally
            {
                LuaDLL.lua_settop(L, top);
            }
        }

        public LuaTable CreateLuaTable(int narr = 0, int nrec = 0)
        {
            LuaDLL.lua_createtable(L, narr, nrec);
            LuaTable t = GetRef(L, -1, r => new LuaTable(r, this));
            LuaDLL.lua_pop(L, 1);
            return t;
        }

        public void Call<T1, T2, T3, T4, T5>(string name, T1 a1, T2 a2, T3 a3, T4 a4, T5 a5, bool logMiss)
        {
            LuaFunction func = GetFunction(name, logMiss);
            if (func == null) return;
            using (func)
            {
                func.BeginPCall();
                func.Push(a1);
                func.Push(a2);
                func.Push(a3);
                func.Push(a4);
                func.Push(a5);
                func.PCall();
                func.EndPCall();
            }
        }

        // ---- delegates over Lua functions ----

        static long DelegateKey(LuaFunction func, LuaTable self)
        {
            return ((long)func.GetReference() << 32) | (uint)(self == null ? 0 : self.GetReference());
        }

        public LuaDelegate GetLuaDelegate(LuaFunction func) { return GetLuaDelegate(func, null); }

        /// <summary>
        /// A null func throws a NullReferenceException in DelegateKey here, where tolua's
        /// GetLuaDelegate returns null for it.
        /// </summary>
        public LuaDelegate GetLuaDelegate(LuaFunction func, LuaTable self)
        {
            LuaDelegate d;
            return delegateMap.TryGetValue(DelegateKey(func, self), out d) ? d : null;
        }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func) { AddLuaDelegate(target, func, null); }

        public void AddLuaDelegate(LuaDelegate target, LuaFunction func, LuaTable self)
        {
            delegateMap[DelegateKey(func, self)] = target;
        }

        public void DelayDispose(LuaBaseRef br)
        {
            if (br != null) delayDispose.Add(br);
        }

        // Releases what was handed to DelayDispose or collected, and forgets delegates whose function is gone.
        public void RefreshDelegateMap()
        {
            List<LuaBaseRef> list = new List<LuaBaseRef>(delayDispose);
            delayDispose.Clear();
            foreach (LuaBaseRef br in list) br.Dispose();
            int[] gone;
            lock (collected)
            {
                gone = collected.ToArray();
                collected.Clear();
            }
            WeakReference w;
            foreach (int r in gone)
                if (refs.TryGetValue(r, out w) && w.Target == null) Unref(r);
            List<long> dead = new List<long>();
            foreach (KeyValuePair<long, LuaDelegate> kv in delegateMap)
                if (!kv.Value.func.IsAlive || (kv.Value.self != null && !kv.Value.self.IsAlive)) dead.Add(kv.Key);
            foreach (long k in dead) delegateMap.Remove(k);
        }

        public void Dispose()
        {
            if (L == IntPtr.Zero) return;
            IntPtr l = L;
            states.Remove(id);
            L = IntPtr.Zero;
            refs.Clear();
            LuaDLL.lua_close(l);
            delegateMap.Clear();
            objects.Clear();
            objectIds.Clear();
        }
    }
}
