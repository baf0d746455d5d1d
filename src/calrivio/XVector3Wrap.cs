using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// Lua binding for calrivio.XVector3. Its members read vectors off the Lua stack for other
    /// wraps (XEntityViewWrap) and take the stack itself, so none of them is callable from Lua: the
    /// class is registered by name only, as calrivio.XVector3.
    /// </summary>
    public class XVector3Wrap
    {
        public static void Register(LuaState L)
        {
            L.BeginModule(null);
            L.BeginModule("calrivio");
            L.BeginStaticLibs("XVector3");
            L.EndStaticLibs();
            L.EndModule();
            L.EndModule();
        }
    }
}
