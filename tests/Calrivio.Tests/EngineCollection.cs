using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// Tests that touch the engine stand-in's static state (frame loop, settings) or Lua run one at a time.
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
    /// <summary>A fresh frame loop and a fresh persistent data folder for one test.</summary>
    static string s_LastDir;

    public static string Fresh()
    {
        EngineLoop.Reset();
        try { if (s_LastDir != null) Directory.Delete(s_LastDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        string dir = Path.Combine(Path.GetTempPath(), "calrivio-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        s_LastDir = dir;
        StandInSettings.PersistentDataPath = dir;
        // As in a new process: the app is not quitting.
        typeof(CoreUtility).GetField("s_AppQuiting", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        typeof(calrivio.StatusMonitor).GetField("sInst", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
        return dir;
    }

    /// <summary>A zip in memory holding the given entries (name → bytes).</summary>
    public static byte[] Zip(Dictionary<string, byte[]> entries)
    {
        var ms = new MemoryStream();
        using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
        {
            foreach (var e in entries)
                using (Stream s = zip.CreateEntry(e.Key).Open())
                    s.Write(e.Value, 0, e.Value.Length);
        }
        return ms.ToArray();
    }

    /// <summary>A port of 127.0.0.1 that is free now.</summary>
    public static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }
}
