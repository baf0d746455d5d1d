/*
 * Drives LauncherStart through EngineLoop steps against a Lua script whose entry points append
 * their names to a file. Reading that file back shows which callbacks ran and in what order.
 * EntryService and calrivioLuaFileProc_Zip are tested on their own. For the zip proc,
 * LuaFileUtils' file procs are swapped out for the life of one LuaState.
 */
using System;
using System.Collections.Generic;
using System.IO;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

// The launcher: LauncherStart run by the frame loop as the Unity scene would, its Lua entry
// script found on the launcher's search path, and its script sources.
[Collection("Engine")]
public class LauncherTests
{
    /// <summary>
    /// Puts a LauncherStart.lua into the persistent folder's BinaryAssets/Launcher (where the
    /// launcher looks for its plain scripts) whose entry points append their names to a file.
    /// Start also notes whether Awake ran in the same Lua state.
    /// </summary>
    static string WriteLauncherScript(string dir)
    {
        // Forward slashes keep backslashes out of the path, since a single-quoted Lua string would
        // read them as escapes.
        string calls = Path.Combine(dir, "calls.txt").Replace('\\', '/');
        string folder = Path.Combine(dir, "BinaryAssets", "Launcher");
        Directory.CreateDirectory(folder);
        File.WriteAllText(Path.Combine(folder, "LauncherStart.lua"), @"
local function note(s) local f = io.open('" + calls + @"', 'a'); f:write(s, '\n'); f:close() end
function Awake() awoken = true; note('Awake') end
function Start() note('Start awoken=' .. tostring(awoken)) end
function OnLateUpdate() note('OnLateUpdate') end
function OnApplicationDestroy() note('OnApplicationDestroy') end");
        return calls;
    }

    static string[] Calls(string file)
    {
        // No file yet means no entry point has run, so an empty list is returned.
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    static LauncherStart StartLauncher(out string calls)
    {
        string dir = EngineCollection.Fresh();
        calls = WriteLauncherScript(dir);
        // The component is added after the script is written, so the launcher finds the script
        // when the first step runs it.
        return new GameObject("Launcher").AddComponent<LauncherStart>();
    }

    [Fact]
    public void LauncherRunsLuaAwakeThenOnLateUpdateEveryFrame()
    {
        string calls;
        StartLauncher(out calls);

        EngineLoop.Step(0.03f);
        // The first frame gives Awake and one OnLateUpdate; Start is not expected on a first
        // launch.
        Assert.Equal(new[] { "Awake", "OnLateUpdate" }, Calls(calls));
        EngineLoop.Step(0.03f);
        EngineLoop.Step(0.03f);
        Assert.Equal(new[] { "Awake", "OnLateUpdate", "OnLateUpdate", "OnLateUpdate" }, Calls(calls));
    }

    [Fact]
    public void ReAwakeTearsDownTheStateAndStartsAFreshOneWithStart()
    {
        string calls;
        LauncherStart launcher = StartLauncher(out calls);
        EngineLoop.Step(0.03f);

        launcher.ReAwake();
        // A dozen frames give the teardown and the start of the new state room to complete.
        for (int i = 0; i < 12; i++)
            EngineLoop.Step(0.03f);

        string[] seen = Calls(calls);
        int destroyed = Array.IndexOf(seen, "OnApplicationDestroy");
        // awoken=nil shows Start ran in a new Lua state, where Awake never set that global.
        int started = Array.IndexOf(seen, "Start awoken=nil");
        // The joined lines are the failure message, so a wrong order shows the whole sequence.
        Assert.True(destroyed > 0 && started > destroyed, string.Join(",", seen));
        // The last line being OnLateUpdate shows the per-frame calls resumed in the new state.
        Assert.Equal("OnLateUpdate", seen[seen.Length - 1]);
        // Awake appears only once, because the fresh state is entered through Start.
        Assert.Single(Array.FindAll(seen, s => s == "Awake"));
        Assert.Same(launcher, LauncherStart.Instance);
    }

    [Fact]
    public void QuitCallsOnApplicationDestroyOnce()
    {
        string calls;
        StartLauncher(out calls);
        EngineLoop.Step(0.03f);
        // Quitting is for the whole process; EngineCollection.Fresh clears it for the next test.
        EngineLoop.Shutdown();
        Assert.True(CoreUtility.IsAppQuiting);
        // After Shutdown, OnApplicationDestroy follows the one frame's calls exactly once.
        Assert.Equal(new[] { "Awake", "OnLateUpdate", "OnApplicationDestroy" }, Calls(calls));
    }

    [Fact]
    public void EntryServiceFinishesOnALaterFrameWithTheShippedEntries()
    {
        EngineCollection.Fresh();
        bool finished = false;
        EntryService.Me.Initialize();
        // LauncherStart adds its listener after calling Initialize.
        EntryService.OnInitalizeFinish.AddListener(() => finished = true);
        EngineLoop.Step(0.03f);
        EngineLoop.Step(0.03f);
        // Two steps show the finish is reported on a later frame, not inside Initialize.
        Assert.True(finished);
        Assert.StartsWith("http://127.0.0.1:", EntryService.Me.game_entry);
        Assert.EndsWith("/", EntryService.Me.game_entry);
        // An entry name the service does not hold gives null rather than an exception.
        Assert.Null(EntryService.Me.GetEntry("no_such_entry"));
    }

    [Fact]
    public void ZipFileProcServesScriptsFromAZip()
    {
        byte[] zip = EngineCollection.Zip(new Dictionary<string, byte[]> { { "Greeting.lua", System.Text.Encoding.UTF8.GetBytes("function greet() return 'hello from the zip' end") } });

        var proc = new calrivioLuaFileProc_Zip();
        proc.AddCalrivioZipFile(new calrivioZipFile(zip));
        // Asking the proc directly shows a name absent from the zip yields null.
        Assert.Null(proc.ReadFile("Missing"));

        // Only the zip proc stays registered, so DoFile resolves scripts through it alone.
        LuaFileUtils.Instance.RemoveAllLuaFileProc();
        LuaFileUtils.Instance.AddLuaFileProc(proc);
        try
        {
            using (var L = new LuaState())
            {
                L.DoFile("Greeting.lua");
                Assert.Equal("hello from the zip", L.GetFunction("greet").Invoke<string>());
                var e = Assert.Throws<LuaException>(() => L.DoFile("Missing.lua"));
                Assert.Contains("in calrivioZipFile", e.Message);
            }
        }
        finally
        {
            // Clearing the procs again keeps later tests from resolving files through this test's
            // zip.
            LuaFileUtils.Instance.RemoveAllLuaFileProc();
        }
    }
}
