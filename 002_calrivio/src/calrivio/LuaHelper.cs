namespace calrivio
{
    /// <summary>
    /// The core library's door into Lua: the Lua constants and entry points that BaseHelper hands
    /// in (luaConst), and the keys of the encrypted script packs.
    /// </summary>
    public static class LuaHelper
    {
    }
}
