// Stand-in for tolua's LuaDelegate, EventObject and EventOp, part of the replacement of tolua's
// runtime over Debian's Lua 5.1. A LuaDelegate is the target of a C# delegate that calls a Lua
// function (DelegateFactory's *_Event classes); an EventObject carries "event + f" / "event - f"
// from Lua to a wrap's event setter.
using System;
using System.Reflection;

namespace LuaInterface
{
    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public MethodInfo method;

        public LuaDelegate(LuaFunction func)
        {
            this.func = func;
        }

        public LuaDelegate(LuaFunction func, LuaTable self)
        {
            this.func = func;
            this.self = self;
        }
    }

    public enum EventOp
    {
        None,
        Add,
        Sub,
    }

    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }

        static int Make(IntPtr L, EventOp op)
        {
            EventObject e = (EventObject)ToLua.CheckObject(L, 1, typeof(EventObject));
            EventObject r = new EventObject(e.type);
            r.op = op;
            r.func = (Delegate)ToLua.CheckObject(L, 2, e.type);
            ToLua.Push(L, r);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int op_Add(IntPtr L) { return Make(L, EventOp.Add); }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        internal static int op_Sub(IntPtr L) { return Make(L, EventOp.Sub); }
    }
}
