/*
 * Runs the download code end to end against a real HTTP server on the loopback interface.
 * LocalHost serves a fixed map of paths to bytes and counts every request, while each test steps
 * the engine until its callbacks report in. The mini client gets a JSON file list and four
 * download requests, and the test checks hashes, unzipping, retry counts and cleanup.
 * HttpDownloadThread has downloads and unzips queued from Lua, and the test checks the ordered
 * callback log. AssetBundleObject loads a bundle file through the worker. StepUntil supplies the
 * frames and sleeps between them so the server and download threads can run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using calrivio;
using LuaInterface;
using UnityEngine;
using Xunit;

// The mini client's AssetDownloadThread and the Lua-side HttpDownloadThread against a local
// asset host that each test starts; their Updates run from BackgroundWorker's frame.
[Collection("Engine")]
public class DownloadTests
{
    /// <summary>Serves files (path → bytes) on 127.0.0.1 at a free port, with Content-Length.</summary>
    sealed class LocalHost : IDisposable
    {
        readonly HttpListener m_Listener = new HttpListener();
        public readonly string Url;
        /// <summary>
        /// Hit count per requested path, keyed without the leading slash; the listener thread
        /// updates it under a lock.
        /// </summary>
        public readonly Dictionary<string, int> Requests = new Dictionary<string, int>();

        public LocalHost(Dictionary<string, byte[]> files)
        {
            // FreePort picks the port; HttpListener only accepts a prefix that ends with a slash.
            Url = "http://127.0.0.1:" + EngineCollection.FreePort() + "/";
            m_Listener.Prefixes.Add(Url);
            m_Listener.Start();
            // Serves requests one at a time on a background thread. GetContext throws once Dispose
            // closes the listener, and that ends the loop.
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = m_Listener.GetContext(); } catch (Exception) { return; }
                    byte[] body;
                    string path = ctx.Request.Url.AbsolutePath.TrimStart('/');
                    // Counted before the file lookup, so 404 requests are tallied too; the retry
                    // check on the missing file relies on this.
                    lock (Requests) Requests[path] = Requests.TryGetValue(path, out int n) ? n + 1 : 1;
                    if (files.TryGetValue(path, out body))
                    {
                        ctx.Response.ContentLength64 = body.Length;
                        ctx.Response.OutputStream.Write(body, 0, body.Length);
                    }
                    else ctx.Response.StatusCode = 404;
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose() { m_Listener.Close(); }
    }

    /// <summary>
    /// Produces lower-case hex without dashes, the same form the mini client's test compares
    /// against CoreUtility.FileMD5.
    /// </summary>
    static string Md5(byte[] b)
    {
        using (MD5 md5 = MD5.Create())
            return BitConverter.ToString(md5.ComputeHash(b)).Replace("-", "").ToLowerInvariant();
    }

    /// <summary>
    /// Builds one object of the asset list by hand: the file, a single android target, the size and
    /// the hash. For zipped files it adds the archive name (file plus .zip), its size as a string
    /// and its own hash. Nothing is escaped, so names must not contain quotes.
    /// </summary>
    static string ListEntry(string file, byte[] content, string hash, byte[] zip)
    {
        string e = "{\"file\":\"" + file + "\",\"tar\":[\"android\"],\"size\":" + content.Length + ",\"hash\":\"" + hash + "\"";
        if (zip != null) e += ",\"zip\":\"" + file + ".zip\",\"zsize\":\"" + zip.Length + "\",\"zhash\":\"" + Md5(zip) + "\"";
        return e + "}";
    }

    /// <summary>Runs frames (BackgroundWorker's Update among them) until done, for at most 20 s.</summary>
    static void StepUntil(Func<bool> done)
    {
        // Without the worker, nothing would run the download threads' Updates and the loop would
        // only time out.
        Assert.NotNull(BackgroundWorker.Me);
        var clock = Stopwatch.StartNew();
        // Stops after 20 s of real time, so a stuck download fails the asserts that follow instead
        // of hanging. The 10 ms sleep lets the server and download threads make progress between
        // frames.
        while (!done() && clock.Elapsed.TotalSeconds < 20)
        {
            EngineLoop.Step(0.02f);
            Thread.Sleep(10);
        }
    }

    [Fact]
    public void MiniClientDownloadsVerifiesUnzipsAndRetriesItsListedFiles()
    {
        string data = EngineCollection.Fresh();
        byte[] plain = Encoding.UTF8.GetBytes("plain asset\n");
        byte[] packed = Encoding.UTF8.GetBytes("zipped asset\n");
        byte[] zip = EngineCollection.Zip(new Dictionary<string, byte[]> { { "packed.txt", packed } });
        // Four entries. plain is served as is. packed is served as a zip whose hash belongs to the
        // unzipped text. bad is served intact but listed with packed's hash, so verification
        // fails. missing is listed but the server has no file for it.
        string list = "{\"version\":1,\"files\":[" + ListEntry("res/plain.txt", plain, Md5(plain), null) + ","
            + ListEntry("res/packed.txt", packed, Md5(packed), zip) + ","
            + ListEntry("res/bad.txt", plain, Md5(packed), null) + ","
            + ListEntry("res/missing.txt", plain, Md5(plain), null) + "]}";
        // Each served path is under assets/, the folder of the list URL. The packed entry's zip
        // bytes are served at the plain file path, not at the .zip name the list gives.
        var files = new Dictionary<string, byte[]>
        {
            { "assets/assets.json", Encoding.UTF8.GetBytes(list) },
            { "assets/res/plain.txt", plain },
            { "assets/res/packed.txt", zip },
            { "assets/res/bad.txt", plain },
        };
        using (var host = new LocalHost(files))
        {
            var results = new Dictionary<string, bool>();
            AssetDownloadThread miniClient = AssetDownloadThread.Me;
            miniClient.PersistentDataPath = data;
            miniClient.UrlFiles = host.Url + "assets/assets.json";
            miniClient.Start();
            // Pause is set right after Start, so all four requests are queued before any of them
            // is worked on.
            miniClient.Pause = true;
            foreach (string f in new[] { "res/plain.txt", "res/packed.txt", "res/bad.txt" })
                Assert.True(miniClient.Download(f, 100, (path, ok) => results[path] = ok));
            Assert.True(miniClient.Download("res/missing.txt", 300, (path, ok) => results[path] = ok));
            miniClient.Pause = false;

            // Each callback adds one key, so four keys mean every request has ended, whether it
            // succeeded or failed.
            StepUntil(() => results.Count == 4);
            miniClient.Stop();

            Assert.Equal(4, results.Count);
            Assert.True(results["res/plain.txt"]);
            Assert.True(results["res/packed.txt"]);
            Assert.False(results["res/bad.txt"]);
            Assert.False(results["res/missing.txt"]);
            // bad.txt is fetched once, so a hash mismatch is not retried. missing.txt is fetched
            // twice, so a failed request is retried once.
            Assert.Equal(1, host.Requests["assets/res/bad.txt"]);
            Assert.Equal(2, host.Requests["assets/res/missing.txt"]);
            Assert.Equal(Md5(plain), CoreUtility.FileMD5(Path.Combine(data, "res/plain.txt")));
            Assert.Equal(Md5(packed), CoreUtility.FileMD5(Path.Combine(data, "res/packed.txt")));
            // After a success the fetched zip is gone; after a failure neither the file nor its
            // .down partial is left behind.
            Assert.False(File.Exists(Path.Combine(data, "res/packed.txt.zip")));
            Assert.False(File.Exists(Path.Combine(data, "res/bad.txt")));
            Assert.False(File.Exists(Path.Combine(data, "res/bad.txt.down")));
        }
    }

    [Fact]
    public void HttpDownloadThreadFromLuaDownloadsThenUnzipsWithCallbacksOnUpdate()
    {
        // Forward slashes are needed because these paths are pasted into Lua strings.
        string data = EngineCollection.Fresh().Replace('\\', '/');
        byte[] inner = Encoding.UTF8.GetBytes("entry text\n");
        var files = new Dictionary<string, byte[]> { { "pack.zip", EngineCollection.Zip(new Dictionary<string, byte[]> { { "inner/entry.txt", inner } }) } };
        using (var host = new LocalHost(files))
        using (var L = new LuaState())
        {
            LuaBinder.Bind(L);
            // run queues two downloads and three unzip steps, starts the thread and registers
            // Finish, then returns how many callbacks have fired so far. Finish's closure runs
            // last and records IsRunning alongside the others.
            L.DoString(@"
                local T = calrivio.HttpDownloadThread
                calls = {}
                local function record(name, err) calls[#calls + 1] = name .. ':' .. tostring(err) end
                function run(url, zip, dest)
                    T.DownloadFile(url .. 'pack.zip', zip, record)
                    T.UnzipFile(zip, 'inner/entry.txt', dest, record)
                    T.UnzipFile(zip, 'inner/none.txt', dest .. '2', record)
                    T.EndUnzipFile(zip)
                    T.DownloadFile(url .. 'missing.zip', zip .. '2', record)
                    T.Start()
                    T.Finish(true, function() finished = T.IsFinsihed; record('running', T.IsRunning) end)
                    return #calls
                end
                function result() return finished and table.concat(calls, '|') end");
            LuaFunction run = L.GetFunction("run");
            run.BeginPCall();
            run.Push(host.Url);
            run.Push(data + "/dl/pack.zip");
            run.Push(data + "/out/entry.txt");
            run.PCall();
            // No callback fires during the call itself; results only arrive on later frames.
            Assert.Equal(0, (int)run.CheckNumber());
            run.EndPCall();

            string result = null;
            // result gives a value only once Finish's closure has set finished, so this polls it
            // each frame.
            StepUntil(() => (result = L.GetFunction("result").Invoke<string>()) != null);

            Assert.NotNull(result);
            string[] calls = result.Split('|');
            // Callbacks come in queue order: the download, the successful unzip, the failed unzip
            // reporting 'failed', the failed download with some non-nil error, and finally
            // Finish's record.
            Assert.Equal(5, calls.Length);
            Assert.Equal(host.Url + "pack.zip:nil", calls[0]);
            Assert.Equal("inner/entry.txt:nil", calls[1]);
            Assert.Equal("inner/none.txt:failed", calls[2]);
            // Only that the missing download reports an error is checked, not the error's text.
            Assert.StartsWith(host.Url + "missing.zip:", calls[3]);
            Assert.NotEqual(host.Url + "missing.zip:nil", calls[3]);
            Assert.Equal("running:false", calls[4]);
            Assert.Equal(inner, File.ReadAllBytes(data + "/out/entry.txt"));
        }
    }

    [Fact]
    public void AssetBundleObjectLoadsADownloadedBundleThroughTheWorkerQueue()
    {
        string data = EngineCollection.Fresh();
        Directory.CreateDirectory(Path.Combine(data, "bundles"));
        // The bundle file is a zip written at the relative path later given to AssetBundleObject,
        // under the fresh data directory.
        File.WriteAllBytes(Path.Combine(data, "bundles/ui.ab"), EngineCollection.Zip(new Dictionary<string, byte[]> { { "ui/title.txt", Encoding.UTF8.GetBytes("Title") } }));
        var bundle = new AssetBundleObject("bundles/ui.ab", false);
        int called = 0;

        // LoadAsync marks the bundle as loading at once; the callback arrives on a later frame.
        bundle.LoadAsync(() => called++, null);
        Assert.True(bundle.loading);
        StepUntil(() => called > 0);

        Assert.Equal(1, called);
        Assert.True(bundle.loaded);
        Assert.NotNull(bundle.assetBundle);
        // A second LoadAsync on an already loaded bundle calls back within the call, without any
        // frame being stepped.
        bundle.LoadAsync(() => called++, null);
        Assert.Equal(2, called);
        // After CheckAndDeleteImmediate returns true, the object holds no bundle and is no longer
        // marked loaded.
        Assert.True(bundle.CheckAndDeleteImmediate());
        Assert.Null(bundle.assetBundle);
        Assert.False(bundle.loaded);
    }
}
