using LuaInterface;

/// <summary>
/// Lua file source after the zip packs: the launcher's and tolua's script files as single
/// buffers of BinaryAssets (BinaryAssets/Launcher/, BinaryAssets/ToLua/), read through
/// GResources.LoadBinary, a patched copy in the persistent data folder before the shipped one.
/// </summary>
public class calrivioLuaFileProc_BufferPacker : ILuaFileProc
{
    public string FindFile(string fileName)
    {
        return fileName;
    }

    public byte[] ReadFile(string fileName)
    {
        return calrivio.GResources.LoadBinary("Launcher/" + fileName + ".lua")
            ?? calrivio.GResources.LoadBinary("ToLua/" + fileName + ".lua");
    }

    public string FindFileError(string fileName)
    {
        return "Can't find file '" + fileName + "' in BinaryAssets";
    }
}
