using System;
using LuaInterface;

namespace calrivio
{
    /// <summary>
    /// The core library's door into Lua: the Lua constants and entry points that BaseHelper hands
    /// in (luaConst), and the keys of the encrypted script packs.
    /// </summary>
    public static class LuaHelper
    {
        /// <summary>
        /// Set by BaseHelper.Init; every call below goes through it.
        /// </summary>
        public static ILuaConst luaConst;

        /// <summary>
        /// File extension of the encrypted script files, and the DES key and IV of the encrypted
        /// packs: hidden resources the code does not hold, so they stay empty.
        /// </summary>
        public static string LuaCryptoExt = string.Empty;
        public static byte[] LuaDesKey = null;
        public static byte[] LuaDesIV = null;

        public static LuaState GetLuaState()
        {
            return luaConst != null ? luaConst.GetLuaState() : null;
        }

        public static calrivioLuaInvoker INVOKE(string funcName)
        {
            return luaConst != null ? luaConst.INVOKE(funcName) : new calrivioLuaInvoker();
        }

        public static void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel)
        {
            if (luaConst != null)
                luaConst.ShowConfirmWindow(msg, titleOK, cbOK, titleCancel, cbCancel);
        }
    }
}
