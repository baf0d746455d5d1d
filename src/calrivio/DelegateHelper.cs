using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// The delegate factory that BaseHelper.Init hands over: the Lua runtime builds a C# delegate
    /// over a Lua function through these (ToLua.CheckDelegate, DelegateTraits).
    /// </summary>
    public static class DelegateHelper
    {
        public static Func<Type, LuaFunction, Delegate> callCreator;
        public static Func<Type, LuaFunction, LuaTable, Delegate> callCreatorLua;
        public static Func<Delegate, LuaFunction, Delegate> callRemove;
    }
}
