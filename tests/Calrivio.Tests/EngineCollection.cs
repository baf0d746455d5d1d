using System;
using System.IO;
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
}
