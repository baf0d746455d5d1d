using LuaInterface;

/// <summary>
/// The client that owns the game's Lua state (mjbLuaClient), as BaseHelper reaches it.
/// </summary>
public interface ILuaClient
{
    LuaState GetMainState();
    LuaFunction GetGlobalMethod(string func);
    calrivioLuaInvoker INVOKE(string global_method);
}
