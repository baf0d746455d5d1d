using System;
using LuaInterface;
using calrivio;

/// <summary>
/// Lua binding for the protocol that mjbLuaClient loads (ProtocolCenter), as calrivio.ProtocolCenter:
/// MessageToBytes(msg) gives the bytes of a message table (head and body) as a string, or nil when
/// it names no known message; BytesToMessage(bytes) gives the table of a received message.
/// </summary>
public class ProtocolWrapper
{
    public static void Register(LuaState L)
    {
        L.BeginModule(null);
        L.BeginModule("calrivio");
        L.BeginStaticLibs("ProtocolCenter");
        L.RegFunction("MessageToBytes", new LuaCSFunction(MessageToBytes));
        L.RegFunction("BytesToMessage", new LuaCSFunction(BytesToMessage));
        L.EndStaticLibs();
        L.EndModule();
        L.EndModule();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int MessageToBytes(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            LuaTable msg = ToLua.CheckLuaTable(L, 1);
            byte[] data = ProtocolCenter.MessageToBytes(msg);
            msg.Dispose();
            if (data == null)
            {
                LuaDLL.lua_pushnil(L);
            }
            else
            {
                LuaDLL.tolua_pushlstring(L, data, data.Length);
            }
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int BytesToMessage(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            byte[] data = ToLua.CheckByteBuffer(L, 1);
            LuaTable msg = ProtocolCenter.BytesToMessage(LuaState.Get(L), data);
            ToLua.Push(L, msg);
            msg.Dispose();
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
