using UnityEngine;

/// <summary>
/// Settings of the tolua runtime that the start code reads: whether socket and the ZeroBrane
/// debugger are opened, and the Lua folders.
/// </summary>
public static class LuaConst
{
    public static string osDir = Application.persistentDataPath;
    public static string luaResDir = Application.persistentDataPath + "/Lua";
    public static string zbsDir = "";
    public static bool openLuaSocket = true;
    public static bool openLuaDebugger = false;
}
