using System;
using LuaInterface;

/// <summary>
/// The Lua constants and entry points the client hands to the core library (LuaHelper.luaConst);
/// BaseHelper implements it.
/// </summary>
public interface ILuaConst
{
    string GetOSDir();
    string GetResDir();
    bool isOpenDebugger();
    LuaState GetLuaState();
    LuaFunction GetGlobalMethod(string methodName);
    void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel);
    calrivioLuaInvoker INVOKE(string funcName);
}
