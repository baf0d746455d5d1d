/// <summary>
/// DES decryption of the encrypted Lua packs. The packs and their key are the game's hidden
/// resources: the key is not part of this code (LuaHelper.LuaDesKey/LuaDesIV stay empty), so this
/// decodes nothing and reports every pack as undecryptable, and the launcher reads its plain
/// scripts from its search path instead.
/// </summary>
public static class calrivioDesHelper
{
    /// <summary>
    /// The decrypted bytes of data[offset, offset + count), or null when they can't be decrypted.
    /// </summary>
    public static byte[] Decrypt(byte[] data, int offset, int count, byte[] key, byte[] iv)
    {
        return null;
    }
}
