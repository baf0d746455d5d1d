/*
 * Tests the SDK bridge's callbacks into Lua and the store purchase flow, each against a local HTTP
 * receiver that stands in for the notify URL. Receiver listens on a free loopback port. A
 * background thread parses each form POST into a dictionary and replies from a FIFO of canned
 * answers. Restart swaps the static recorder and store-listener singletons by reflection, so each
 * test starts as a fresh process would. The purchase tests call InitlializeStore, then InitProduct
 * and StandInStore.CompletePurchase, and pump the engine with StepUntil until the expected posts
 * and record-file changes appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The SDK bridge's callbacks into Lua, and the purchase flow over the billing stand-in, its record
// file and its notify POST to a local receiver.
[Collection("Engine")]
public class PlatformTests
{
    // What BaseHelper and the main client hand to LuaHelper, over a test's Lua state.
    class LuaConstOf : ILuaConst
    {
        readonly LuaState m_State;
        public LuaConstOf(LuaState state) { m_State = state; }
        public string GetOSDir() { return ""; }
        public string GetResDir() { return ""; }
        public bool isOpenDebugger() { return false; }
        public LuaState GetLuaState() { return m_State; }
        /// <summary>
        /// Resolves a global function by name on the wrapped state. INVOKE wraps the same lookup
        /// together with the name it was asked for.
        /// </summary>
        public LuaFunction GetGlobalMethod(string func) { return m_State.GetFunction(func); }
        public void ShowConfirmWindow(string msg, string titleOK, Action cbOK, string titleCancel, Action cbCancel) { }
        public calrivioLuaInvoker INVOKE(string name) { return new calrivioLuaInvoker(GetGlobalMethod(name), name); }
    }

    // The game's notify URL: answers each POST with the next (status, body) of its list.
    class Receiver : IDisposable
    {
        /// <summary>
        /// Serve and Count touch Answers and Posts under lock(this), so readers on the test thread
        /// see whole entries.
        /// </summary>
        readonly HttpListener m_Http = new HttpListener();
        /// <summary>
        /// One answer is consumed per POST, in order. When the queue is empty, Serve falls back to
        /// 200 with code "1".
        /// </summary>
        public readonly Queue<KeyValuePair<int, string>> Answers = new Queue<KeyValuePair<int, string>>();
        public readonly List<Dictionary<string, string>> Posts = new List<Dictionary<string, string>>();
        public readonly string Url;

        public Receiver()
        {
            int port = EngineCollection.FreePort();
            // HttpListener prefixes must end in '/'. Binding to a free port lets several receivers
            // in one run avoid clashes.
            Url = "http://127.0.0.1:" + port + "/notify/";
            m_Http.Prefixes.Add(Url);
            m_Http.Start();
            // A background thread does not keep the test process alive if Dispose is never
            // reached.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        void Serve()
        {
            try
            {
                while (true)
                {
                    // Blocks until a request arrives. Once Dispose closes the listener, this call
                    // throws, and the outer catch ends the loop.
                    HttpListenerContext ctx = m_Http.GetContext();
                    var form = new Dictionary<string, string>();
                    // Reads the body as form-urlencoded: pairs split on '&', then key and value
                    // split on '='. UnescapeDataString decodes %XX escapes but leaves '+' as is.
                    foreach (string pair in new StreamReader(ctx.Request.InputStream).ReadToEnd().Split('&'))
                    {
                        string[] kv = pair.Split('=');
                        form[Uri.UnescapeDataString(kv[0])] = Uri.UnescapeDataString(kv[1]);
                    }
                    KeyValuePair<int, string> answer;
                    lock (this)
                    {
                        Posts.Add(form);
                        answer = Answers.Count > 0 ? Answers.Dequeue() : new KeyValuePair<int, string>(200, "{\"code\":\"1\"}");
                    }
                    byte[] body = Encoding.UTF8.GetBytes(answer.Value);
                    // The status is set before the body is written, because the response headers
                    // go out with the first write.
                    ctx.Response.StatusCode = answer.Key;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            }
            catch (Exception) { }
        }

        public int Count { get { lock (this) return Posts.Count; } }
        public void Dispose() { m_Http.Close(); }
    }

    // A new process: the recorder and the store listener are created anew, as at start.
    static Unity3DAppleStoreListener Restart()
    {
        // Replacing the static instance field makes later PurchaseRecorder.Me calls use a new
        // recorder, as they would after a process start.
        typeof(PurchaseRecorder).GetField("_me", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new PurchaseRecorder());
        // The true argument allows a non-public constructor to be used.
        var listener = (Unity3DAppleStoreListener)Activator.CreateInstance(typeof(Unity3DAppleStoreListener), true);
        typeof(Unity3DAppleStoreListener).GetField("_me", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, listener);
        return listener;
    }

    static void StepUntil(Func<bool> done)
    {
        // Allows at most 300 rounds of a 0.02 s engine step plus a 10 ms sleep, which gives the
        // receiver thread and the HTTP round trip time to run. The final step and assert make a
        // timeout fail the test.
        for (int i = 0; i < 300 && !done(); i++)
        {
            EngineLoop.Step(0.02f);
            Thread.Sleep(10);
        }
        EngineLoop.Step(0.02f);
        Assert.True(done());
    }

    /// <summary>
    /// Rereads the record file on every access, so each check sees what the recorder last wrote.
    /// </summary>
    static string RecordFile { get { return File.ReadAllText(Path.Combine(Application.persistentDataPath, PurchaseRecorder.PurchaseRecorderFileName)); } }

    /// <summary>
    /// Produces lowercase hex with no dashes, the form the sign field is compared against.
    /// </summary>
    static string Md5(string s)
    {
        using (MD5 md5 = MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLowerInvariant();
    }

    [Fact]
    public void JavaCallbackReachesTheSdkMgrLuaFunctionWithItsJson()
    {
        EngineCollection.Fresh();
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            L.DoString(@"
                SDKMgr = {}
                function SDKMgr.OnSdkLoginSuccess(json) SDKMgr.login = json end
                function SDKMgr.OnSdkPayFail(json) SDKMgr.fail = json end
                function result() return SDKMgr.login .. '|' .. SDKMgr.fail .. '|' .. tostring(NiPlatformSDK.Sdk_isEmulator()) end");
            LuaHelper.luaConst = new LuaConstOf(L);
            try
            {
                var go = new GameObject("PlatformSdkCallback");
                // The component type is fetched by name from NiPlatformSDK's assembly, then driven
                // by SendMessage the way a native callback would be.
                go.AddComponent(typeof(NiPlatformSDK).Assembly.GetType("calrivio.PlatformSdkCallback"));
                go.SendMessage("OnSdkLoginSuccess", "{\"uid\":\"42\"}");
                go.SendMessage("OnSdkPayFail", "{\"code\":3}");
                // Each callback must store its JSON untouched in the SDKMgr field of the same
                // name. Sdk_isEmulator reports false here.
                Assert.Equal("{\"uid\":\"42\"}|{\"code\":3}|false", L.GetFunction("result").Invoke<string>());
            }
            finally
            {
                // luaConst is static and shared, so it is cleared even when the test fails, before
                // the Lua state is disposed.
                LuaHelper.luaConst = null;
            }
        }
    }

    [Fact]
    public void BillingStandInLeavesAPurchaseUnpaidAndBlocksASecondOne()
    {
        EngineCollection.Fresh();
        using (var receiver = new Receiver())
        {
            Unity3DAppleStoreListener store = Restart();
            store.notifyCheckKey = "key";
            store.purchaseNotifyUrl = receiver.Url;
            store.InitlializeStore(new[] { "gem60" });
            // Argument mapping, as the sign checks below show: "7" is gameid, "u1" userid, "a1"
            // actorid and "order1" orderid. The "1" does not appear in the sign.
            store.InitProduct("gem60", "7", "1", "u1", "a1", "order1");
            store.InitProduct("gem60", "7", "1", "u1", "a1", "order2");
            for (int i = 0; i < 10; i++) EngineLoop.Step(0.02f);

            PurchaseRecorder.PurchaseRecordData record = PurchaseRecorder.Me.QueryData("gem60", "order1");
            // Without CompletePurchase, the first order's record keeps an empty receipt and sign,
            // and nothing is posted.
            Assert.Equal("", record.receipt);
            Assert.Equal("", record.sign);
            // The second InitProduct is refused while order1 is still pending, so no record exists
            // for order2.
            Assert.Null(PurchaseRecorder.Me.QueryData("gem60", "order2"));
            Assert.Equal(0, receiver.Count);
            Assert.False(StandInStore.CompletePurchase("gem61", "tx", "r"));
        }
    }

    [Fact]
    public void CompletedPurchaseIsPostedSignedAndRemovedOnlyOnTheSuccessAnswer()
    {
        EngineCollection.Fresh();
        using (var receiver = new Receiver())
        {
            // The first POST gets 500 "busy". The record must then survive with its sign until a
            // later post is answered with success.
            receiver.Answers.Enqueue(new KeyValuePair<int, string>(500, "busy"));
            Unity3DAppleStoreListener store = Restart();
            store.notifyCheckKey = "key";
            store.purchaseNotifyUrl = receiver.Url;
            store.InitlializeStore(new[] { "gem60" });
            store.InitProduct("gem60", "7", "1", "u1", "a1", "order1");
            Assert.True(StandInStore.CompletePurchase("gem60", "tx1", "RECEIPT+1"));

            StepUntil(() => receiver.Count == 1);
            Dictionary<string, string> post = receiver.Posts[0];
            Assert.Equal("RECEIPT+1", post["receipt"]);
            // The sign is the MD5 of the fields in alphabetical key=value order, joined by '&',
            // with the key appended after a final '&'. The time value is taken from the post
            // itself.
            Assert.Equal(Md5("actorid=a1&gameid=7&orderid=order1&receipt=RECEIPT+1&time=" + post["time"] + "&userid=u1&key"), post["sign"]);
            // A few extra steps let the failed answer be processed before the record file is read.
            for (int i = 0; i < 5; i++) EngineLoop.Step(0.02f);
            Assert.Contains(post["sign"], RecordFile);

            // The same URL is assigned again. The test then expects a second post carrying the
            // identical sign, and the order1 record removed after the default success answer.
            store.purchaseNotifyUrl = receiver.Url;
            StepUntil(() => receiver.Count == 2 && !RecordFile.Contains("order1"));
            Assert.Equal(post["sign"], receiver.Posts[1]["sign"]);
        }
    }

    [Fact]
    public void RecordLeftFromAnEarlierRunIsResentAfterARestart()
    {
        EngineCollection.Fresh();
        // No notify URL is set yet, so the completed purchase can only be written to the record
        // file.
        Unity3DAppleStoreListener store = Restart();
        store.notifyCheckKey = "key";
        store.InitlializeStore(new[] { "gem60" });
        store.InitProduct("gem60", "7", "1", "u1", "a1", "order9");
        Assert.True(StandInStore.CompletePurchase("gem60", "tx9", "R9"));
        Assert.Contains("order9", RecordFile);

        using (var receiver = new Receiver())
        {
            store = Restart();
            store.InitlializeStore(new[] { "gem60" });
            store.purchaseNotifyUrl = receiver.Url;
            // The new recorder must pick up order9 from the file, post it once the URL is set, and
            // delete it after success.
            StepUntil(() => receiver.Count == 1 && !RecordFile.Contains("order9"));
            Assert.Equal("order9", receiver.Posts[0]["orderid"]);
            Assert.Equal(Md5("actorid=a1&gameid=7&orderid=order9&receipt=R9&time=" + receiver.Posts[0]["time"] + "&userid=u1&key"), receiver.Posts[0]["sign"]);
        }
    }

    [Fact]
    public void SanXiangCallbacksCanBeAddedOnceAndRemoved()
    {
        Action<string, string> cb = (id, msg) => { };
        SanXiangSDK_Engine.AddCallback(cb);
        // Adding the same delegate twice must leave a single entry.
        SanXiangSDK_Engine.AddCallback(cb);
        Assert.Single(SanXiangSDK_Engine.m_callbacks, cb);
        SanXiangSDK_Engine.RemoveCallback(cb);
        Assert.DoesNotContain(cb, SanXiangSDK_Engine.m_callbacks);
    }
}
