/*
 * Starts mjbLuaClient on EngineLoop with script packs written as downloaded bundles in the
 * persistent folder. It then checks what Lua sees: Main polled until true, the clock from
 * StatusMonitor, scene loads, INVOKE calls, the shipped protocol and config, and window events
 * that reach UIManager. Messages logged by Unity are collected through one static handler. Each
 * test ends with Stop, so the client's state is gone before the next one.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using calrivio;
using LuaInterface;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[Collection("Engine")]
public class MainClientTests
{
    static byte[] Text(string s) { return Encoding.UTF8.GetBytes(s); }

    // A downloaded bundle in the persistent data folder, which mjbAssetLoader prefers to the
    // installed one; entries null gives a bundle without the asset.
    static void Bundle(string data, string name, Dictionary<string, byte[]> entries)
    {
        // BundleFolder is joined to the name by plain concatenation below, so the folder is
        // created first.
        Directory.CreateDirectory(Path.Combine(data, mjbAssetLoader.BundleFolder));
        File.WriteAllBytes(Path.Combine(data, mjbAssetLoader.BundleFolder + name), EngineCollection.Zip(entries ?? new Dictionary<string, byte[]>()));
    }

    static void ScriptPack(string data, string mainLua)
    {
        // The script pack is a zip inside the bundle's zip: Main.lua sits in a zip stored as
        // luascript.bytes in the bundle named luascript.
        byte[] pack = EngineCollection.Zip(new Dictionary<string, byte[]> { { "Main.lua", Text(mainLua) } });
        Bundle(data, "luascript", new Dictionary<string, byte[]> { { "luascript.bytes", pack } });
    }

    static List<string> s_Logs;

    // The messages logged from now on (one handler for all tests, so none piles up).
    static List<string> Logs()
    {
        // The handler reads s_Logs when a message arrives, so it is attached only once and later
        // calls just swap in a new list.
        if (s_Logs == null)
            Application.logMessageReceived += (msg, stack, type) => s_Logs.Add(msg);
        s_Logs = new List<string>();
        return s_Logs;
    }

    static mjbLuaClient StartClient(int frames)
    {
        var client = new GameObject("mjbLuaClient").AddComponent<mjbLuaClient>();
        // Each step is one frame, so the count sets how often Main can be polled before the
        // asserts.
        for (int i = 0; i < frames; ++i)
            EngineLoop.Step(0.02f);
        return client;
    }

    static void Stop(mjbLuaClient client)
    {
        Object.Destroy(client.gameObject);
        // The extra step lets the destruction run before the checks that follow.
        EngineLoop.Step(0.02f);
    }

    [Fact]
    public void MainIsPolledEachFrameUntilItReturnsTrueThenTheAppLineIsLogged()
    {
        string data = EngineCollection.Fresh();
        List<string> logs = Logs();
        ScriptPack(data, "calls = 0 function Main() calls = calls + 1 return calls == 3 end");

        // Six frames are more than the three Main needs, so a count still at 3 shows polling
        // stopped once Main returned true.
        mjbLuaClient client = StartClient(6);
        LuaState L = client.GetMainState();

        Assert.Contains("Lua instance initialized.", logs);
        Assert.Equal(3.0, GetNumber(L, "calls"));
        // The line giving the app name and version appears exactly once.
        Assert.Single(logs.FindAll(l => l.StartsWith("AppName := " + Application.identifier + " , AppVersion := " + Application.version)));
        Stop(client);
        // After Stop the client no longer holds a Lua state.
        Assert.Null(client.GetMainState());
    }

    static double GetNumber(LuaState L, string global)
    {
        // __get is redefined each call, so global can be any Lua expression, such as a dotted path
        // or a conditional.
        L.DoString("function __get() return " + global + " end");
        return L.GetFunction("__get").Invoke<double>();
    }

    [Fact]
    public void StatusMonitorReportsTheClockToLuasApplicationUtilEachSecond()
    {
        EngineCollection.Fresh();
        mjbLuaClient client = StartClient(2);
        LuaState L = client.GetMainState();

        System.DateTime before = System.DateTime.Now;
        // A 1.1 second step passes a one-second mark, so the clock is pushed to Lua during it.
        EngineLoop.Step(1.1f);
        System.DateTime after = System.DateTime.Now;

        double hour = GetNumber(L, "ApplicationUtil.hour"), minute = GetNumber(L, "ApplicationUtil.minute");
        // Either the clock before or the one after the step is accepted, in case the minute
        // changes during it.
        Assert.True((hour == before.Hour && minute == before.Minute) || (hour == after.Hour && minute == after.Minute), hour + ":" + minute);
        Stop(client);
    }

    [Fact]
    public void InvokeCallsADottedLuaGlobalWithItsArgumentsAndAMissingOneDoesNothing()
    {
        string data = EngineCollection.Fresh();
        ScriptPack(data, "Probe = {} function Probe.Add(a, b, c) Probe.sum = a + b + c end function Main() return true end");
        mjbLuaClient client = StartClient(1);

        // The arguments reach Lua in order: 2 + 5 + 10 gives 17.
        client.INVOKE("Probe.Add").Call(2, 5, 10);
        Assert.Equal(17.0, GetNumber(client.GetMainState(), "Probe.sum"));
        // Through the core library's door, which BaseHelper routes to this client.
        LuaHelper.INVOKE("Probe.Add").Call(1, 1, 1);
        // Probe.sum is overwritten, 1 + 1 + 1 giving 3, showing the second call reached the same
        // state.
        Assert.Equal(3.0, GetNumber(client.GetMainState(), "Probe.sum"));

        // A name with no Lua function is expected to do nothing rather than throw.
        client.INVOKE("Probe.Missing").Call(1);
        Stop(client);
        // After Stop, looking up a global method gives null.
        Assert.Null(client.GetGlobalMethod("Probe.Add"));
    }

    [Fact]
    public void SceneLoadReachesOnLevelWasLoadedUntilTheClientIsDestroyed()
    {
        string data = EngineCollection.Fresh();
        ScriptPack(data, "levels = '' function OnLevelWasLoaded(level) levels = levels .. level .. ';' end function Main() return true end");
        mjbLuaClient client = StartClient(1);
        LuaState L = client.GetMainState();

        SceneManager.LoadScene(3);
        SceneManager.LoadScene(5);
        L.DoString("function __levels() return levels end");
        // Each load calls OnLevelWasLoaded with its index, so 3 then 5 give "3;5;".
        Assert.Equal("3;5;", L.GetFunction("__levels").Invoke<string>());

        Stop(client);
        // Loading a scene after the client is destroyed must not fail.
        SceneManager.LoadScene(7);
    }

    [Fact]
    public void MissingScriptAssetIsLoggedAndStartupGoesOnWithTheShippedProtocolAndConfig()
    {
        string data = EngineCollection.Fresh();
        List<string> logs = Logs();
        // A null entry list gives an empty bundle, so the luascript asset is absent.
        Bundle(data, "luascript", null);

        mjbLuaClient client = StartClient(2);

        // The missing script asset is logged, yet startup continues.
        Assert.Contains(logs, l => l.Contains("mjbLuaClient.LoadScriptFile failed : luascript"));
        Assert.Contains("Lua instance initialized.", logs);
        Assert.Contains(logs, l => l.Contains("Main.lua"));
        Assert.NotNull(client.GetLooper());
        // The second argument false asks for the function without failing when it is absent.
        Assert.NotNull(client.GetMainState().GetFunction("UpdateBeat.Add", false));
        Assert.NotNull(CsvParser.GetTable("NameStyleConfig"));
        // None of the protocol or config failure messages may appear.
        Assert.DoesNotContain(logs, l => l.Contains("LoadProtocol failed") || l.Contains("ProtocolCenter") || l.Contains("LoadConfig falied"));
        Stop(client);
    }

    [Fact]
    public void ShippedProtocolIsLoadedAndLuaTurnsItsMessagesIntoBytesAndBack()
    {
        string data = EngineCollection.Fresh();
        ScriptPack(data, "function Main() return true end");
        mjbLuaClient client = StartClient(1);
        LuaState L = client.GetMainState();

        // The message goes to bytes and back, and the result joins its name, module/action and
        // three fields.
        L.DoString(@"local P = calrivio.ProtocolCenter
            local bytes = P.MessageToBytes({_name = 'stMsgActionSkillFailed', uidEntity = 7, nSkillID = 3, nReason = 2})
            local msg = P.BytesToMessage(bytes)
            result = msg._name .. ' ' .. msg._module .. '/' .. msg._action .. ' ' .. msg.uidEntity .. ' ' .. msg.nSkillID .. ' ' .. msg.nReason
            unknown = P.MessageToBytes({_name = 'NoSuchMessage'})");
        L.DoString("function __result() return result end");
        // The test expects module 3, action 16, and the three values it set: 7, 3, 2.
        Assert.Equal("stMsgActionSkillFailed 3/16 7 3 2", L.GetFunction("__result").Invoke<string>());
        // An unknown message name gives nil from MessageToBytes.
        Assert.Equal(0.0, GetNumber(L, "unknown == nil and 0 or 1"));
        Stop(client);
    }

    [Fact]
    public void WindowHandsItsControlsToLuaAndRecycleOrDestroyReachUIManager()
    {
        string data = EngineCollection.Fresh();
        ScriptPack(data, @"function Main() return true end
            events = ''
            UIManager = {}
            function UIManager.OnWindowRecycle(w) events = events .. 'recycle:' .. w.name .. ';' end
            function UIManager.OnWindowDestroy(w) events = events .. 'destroy:' .. w.name .. ';' end
            function NewWindow(name) return {name = name} end
            function SetControls(t) bag.controls = t end
            function OkIsButton() return bag.controls.OK ~= nil and bag.controls.Missing == nil end");
        mjbLuaClient client = StartClient(1);
        LuaState L = client.GetMainState();
        L.DoString("bag = NewWindow('bag')");

        var bagGo = new GameObject("bag");
        UnityEngine.UI.Button ok = bagGo.AddComponent<UnityEngine.UI.Button>();
        L.DoString("function __bag() return bag end");
        // Get binds the window's GameObject to its Lua table.
        UIWindowBehaviour bag = UIWindowBehaviour.Get(bagGo, L.GetFunction("__bag").Invoke<LuaTable>());
        // Missing has no Control, so it must not show up in the table Lua receives.
        bag.Buttons = new[] { new UIWindowBehaviour.ButtonElement { Name = "OK", Control = ok }, new UIWindowBehaviour.ButtonElement { Name = "Missing" } };
        bag.FillLuaControlList(L.GetFunction("SetControls"));
        // OK is present and Missing absent in the controls table.
        Assert.True(L.GetFunction("OkIsButton").Invoke<bool>());

        int recycled = 0;
        bag.onRecycle.AddListener(() => ++recycled);
        // Recycling fires onRecycle once, calls UIManager.OnWindowRecycle, and clears the window's
        // Lua table.
        GResources.RecycleGameObject(bagGo);
        Assert.Equal(1, recycled);
        Assert.Null(bag.LuaObject);

        var shopGo = new GameObject("shop");
        L.DoString("shop = NewWindow('shop') function __shop() return shop end");
        UIWindowBehaviour.Get(shopGo, L.GetFunction("__shop").Invoke<LuaTable>());
        Object.Destroy(shopGo);
        // The step lets the destroy run, which calls UIManager.OnWindowDestroy.
        EngineLoop.Step(0.02f);

        L.DoString("function __events() return events end");
        // Recycle and destroy reach Lua in the order they happened.
        Assert.Equal("recycle:bag;destroy:shop;", L.GetFunction("__events").Invoke<string>());
        Stop(client);
    }

    [Fact]
    public void ConfigTableRowIsFoundByIdAndReadThroughItsColumnNames()
    {
        EngineCollection.Fresh();
        // A quoted field holds a comma, and rows end in CRLF.
        string csv = "ID,NameType,NameFontSize,NameColor,NameEffectWidth,HpImgPath,DefaultRedHp\r\n"
            + "4,2,18,-16776961,1.5,\"ui/hp,red.png\",1\r\n"
            + "9,1,20,0,0,plain,false\r\n";
        // CSV is a static source, so it is set to null again at the end of the test.
        mjbLuaClient.CSV = new calrivioZipFile(EngineCollection.Zip(new Dictionary<string, byte[]> { { "NameStyleConfig.csv", Text(csv) } }));

        csvNameStyleConfig style = csvNameStyleConfig.Find(4);
        Assert.Equal(2, style.NameType);
        Assert.Equal(18, style.NameFontSize);
        // The integer in NameColor is expected to read as this Color.
        Assert.Equal(new Color(1, 0, 0, 1), style.NameColor);
        Assert.Equal(1.5f, style.NameEffectWidth);
        Assert.Equal("ui/hp,red.png", style.HpImgPath);
        // The text 1 reads as true and false as false.
        Assert.True(style.DefaultRedHp);
        // Columns the table lacks read as their defaults.
        Assert.Equal(0, style.FamilyFontSize);
        Assert.Equal("", style.HpBgImgPath);
        Assert.False(csvNameStyleConfig.Find(9).DefaultRedHp);
        // An id absent from the table gives null.
        Assert.Null(csvNameStyleConfig.Find(5));

        using (var L = new LuaState())
        {
            // Register exposes the parser to Lua as calrivio.CsvParser.
            CsvParser.Register(L);
            L.DoString(@"function size()
                local t = calrivio.CsvParser.GetTable('NameStyleConfig')
                return t:getInt(t:find(9), t:getFieldIndex('NameFontSize')) end
                function missing() return calrivio.CsvParser.GetTable('NoSuchTable') end");
            // find gives row 9, and getFieldIndex gives the column index, so getInt reads 20.
            Assert.Equal(20.0, L.GetFunction("size").Invoke<double>());
            // An unknown table name gives nil in Lua and null in C#.
            Assert.Null(L.GetFunction("missing").Invoke<object>());
        }
        mjbLuaClient.CSV = null;
    }
}
