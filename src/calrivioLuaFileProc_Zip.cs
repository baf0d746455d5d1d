/*
 * Serves Lua script bytes to the Lua loader from a list of registered zip archives, and builds
 * shared archives from bundled resources. Callers register archives with AddCalrivioZipFile, and
 * ReadFile then searches them. Load_ToLua and Load_Launcher each cache their archive in a static
 * field after the first success; the launcher bytes are decrypted before being opened as a zip.
 */
using LuaInterface;
using System.Collections.Generic;
using UnityEngine;

public class calrivioLuaFileProc_Zip : ILuaFileProc
{
    private List<calrivioZipFile> zipFiles = new List<calrivioZipFile>();

    public void AddCalrivioZipFile(calrivioZipFile zip)
    {
        if (null == zip)
        {
            return;
        }

        zipFiles.Add(zip);
        // Entries are cached on every registration, and the list keeps duplicates, so adding the
        // same archive twice searches it twice.
        zip.CacheEntry();
    }

    public string FindFile(string fileName)
    {
        // The name is passed through unchanged; ReadFile adds the ".lua" suffix itself.
        return fileName;
    }

    public byte[] ReadFile(string fileName)
    {
        // Archives are searched in registration order and the first match wins, so
        // ReadFile("main") returns the first archive's "main.lua", or null if no archive has it.
        foreach (var f in zipFiles)
        {
            if (null == f)
            {
                continue;
            }

            calrivioZipEntry entry = f.GetEntryByName(fileName + ".lua");
            if (null == entry)
            {
                continue;
            }

            byte[] binary = f.Extract(entry);
            return binary;
        }

        return null;
    }

    public string FindFileError(string fileName)
    {
        return "Can't find file '" + fileName + "' in calrivioZipFile";
    }
    // 共享的加载：ToLua
    private static calrivioZipFile sharedToLua = null;
    public static calrivioZipFile Load_ToLua()
    {
        // A failed load leaves the field null, so later calls try the resource again.
        if (null != sharedToLua)
        {
            return sharedToLua;
        }

        TextAsset scriptRes = Resources.Load<TextAsset>("ToLua");
        if (null == scriptRes || null == scriptRes.bytes)
        {
            return null;
        }

        sharedToLua = new calrivioZipFile(scriptRes.bytes);
        return sharedToLua;
    }
    // 共享的加载：launcher
    private static calrivioZipFile sharedLauncher = null;
    public static calrivioZipFile Load_Launcher()
    {
        if (null != sharedLauncher)
        {
            return sharedLauncher;
        }

        TextAsset scriptRes = Resources.Load<TextAsset>("Launcher");
        byte[] scriptLauncherBytes = null;
        // If the "Launcher" resource is missing or empty, the bytes come from the binary asset
        // "Launcher.zip" instead.
        if (scriptRes == null || scriptRes.bytes == null)
        {
            calrivioLogUtil.GLog("Launcher(Resoure): Load failed, Try Load from BinaryAssets.");
            scriptLauncherBytes = calrivio.GResources.LoadBinary("Launcher.zip");
            if (scriptLauncherBytes == null)
            {
                calrivioLogUtil.GError("BinaryAssets/Launcher.zip : Load failed. ");
                calrivioLogUtil.GError("Launcher initialize failed !!!");
                return null;
            }
        }
        else
        {
            scriptLauncherBytes = scriptRes.bytes;
        }

        // 做解密
        byte[] res = calrivioDesHelper.Decrypt(scriptLauncherBytes, 0, scriptLauncherBytes.Length,
            calrivio.LuaHelper.LuaDesKey, calrivio.LuaHelper.LuaDesIV);
        // Both sources are encrypted with the same key and IV, and a null result stops the load
        // before any zip is built.
        if (null == res)
        {
            calrivioLogUtil.GError("Launcher : Decrypt failed.");
            return null;
        }

        sharedLauncher = new calrivioZipFile(res);

        return sharedLauncher;
    }
}
