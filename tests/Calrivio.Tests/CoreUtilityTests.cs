/*
 * Exercises the CoreUtility helpers the way Lua scripts reach them. Each test builds a LuaState
 * bound by LuaBinder, wraps a chunk in a global function and reads its result back. Files live
 * under the directory that EngineCollection.Fresh hands out. Text writing, appending and reading,
 * MD5 hashing and verification, single-entry unzip, nested transform lookup and end-of-frame
 * callbacks are driven from Lua. The two byte-decoding helpers are called directly from C#.
 */
using System.IO;
using System.IO.Compression;
using LuaInterface;
using UnityEngine;
using Xunit;

// CoreUtility as Lua reaches it: through CoreUtilityWrap, bound by LuaBinder.
[Collection("Engine")]
public class CoreUtilityTests
{
    /// <summary>
    /// Every test gets its own state, so globals such as run never leak between tests; the caller's
    /// using block disposes it.
    /// </summary>
    static LuaState NewState()
    {
        var L = new LuaState();
        LuaBinder.Bind(L);
        return L;
    }

    /// <summary>
    /// The global run is redefined on each call, so only the latest chunk is live; the chunk must
    /// supply its own return statement.
    /// </summary>
    static T Run<T>(LuaState L, string chunk)
    {
        L.DoString("function run() " + chunk + " end");
        return L.GetFunction("run").Invoke<T>();
    }

    [Fact]
    public void WriteTextThenReadTextRoundTripsAFileFromLua()
    {
        string dir = EngineCollection.Fresh();
        // Backslashes become forward slashes because the path is pasted into a single-quoted Lua
        // string, where a backslash would start an escape. The sub folder is not created here, so
        // WriteText has to make it.
        string path = Path.Combine(dir, "sub", "note.txt").Replace('\\', '/');
        using (LuaState L = NewState())
        {
            Assert.True(Run<bool>(L, "return CoreUtility.WriteText('" + path + "', 'line one\\nzwei')"));
            Assert.Equal("line one\nzwei", Run<string>(L, "return CoreUtility.ReadText('" + path + "')"));
            Assert.True(Run<bool>(L, "return CoreUtility.AppendLine('" + path + "', 'drei') and CoreUtility.FileExists('" + path + "')"));
            // AppendLine adds its text right after the existing content and ends it with a
            // newline: 'line one\nzwei' plus 'drei' gives 'line one\nzweidrei\n'.
            Assert.Equal("line one\nzweidrei\n", File.ReadAllText(path));
        }
    }

    [Fact]
    public void FileMD5GivesTheFilesHashAndVerifyFileComparesIt()
    {
        string dir = EngineCollection.Fresh();
        string path = Path.Combine(dir, "hello.bin");
        File.WriteAllText(path, "hello");
        using (LuaState L = NewState())
        {
            Assert.Equal("5d41402abc4b2a76b9719d911017c592", Run<string>(L, "return CoreUtility.FileMD5('" + path + "')"));
            // The expected digest is given in upper case, while FileMD5 returns lower case, so
            // VerifyFile must compare without regard to case.
            Assert.True(Run<bool>(L, "return CoreUtility.VerifyFile('" + path + "', '5D41402ABC4B2A76B9719D911017C592')"));
            // A missing file yields an empty string rather than an error raised in Lua.
            Assert.Equal("", Run<string>(L, "return CoreUtility.FileMD5('" + path + ".missing')"));
        }
    }

    [Fact]
    public void UnzipExtractsOneEntryOfAZip()
    {
        string dir = EngineCollection.Fresh();
        string zip = Path.Combine(dir, "pack.zip");
        // The archive gets two entries so the test can show that only the named one is extracted.
        using (ZipArchive a = ZipFile.Open(zip, ZipArchiveMode.Create))
        {
            using (var w = new StreamWriter(a.CreateEntry("cfg/a.txt").Open())) w.Write("alpha");
            using (var w = new StreamWriter(a.CreateEntry("b.txt").Open())) w.Write("beta");
        }
        string dest = Path.Combine(dir, "out", "a.txt");
        using (LuaState L = NewState())
        {
            Assert.True(Run<bool>(L, "return CoreUtility.Unzip('" + zip + "', 'cfg/a.txt', '" + dest + "')"));
            // An entry name that is not in the archive returns false, and the earlier extraction
            // at dest is left holding alpha.
            Assert.False(Run<bool>(L, "return CoreUtility.Unzip('" + zip + "', 'nope.txt', '" + dest + "')"));
        }
        Assert.Equal("alpha", File.ReadAllText(dest));
        Assert.False(File.Exists(Path.Combine(dir, "out", "b.txt")));
    }

    [Fact]
    public void FindTransformFindsANestedChildByNameAndNilForAMissingOne()
    {
        EngineCollection.Fresh();
        var root = new GameObject("root");
        var mid = new GameObject("mid");
        var leaf = new GameObject("leaf");
        mid.transform.SetParent(root.transform);
        leaf.transform.SetParent(mid.transform);
        using (LuaState L = NewState())
        {
            // findTransform searches below the given transform, not just its direct children: leaf
            // sits two levels under root.
            L.DoString(@"
                function find(t, name) return CoreUtility.findTransform(t, name) end
                function missing(t) return CoreUtility.findTransform(t, 'nobody') == nil end");
            LuaFunction find = L.GetFunction("find");
            find.BeginPCall();
            find.Push(root.transform);
            find.Push("leaf");
            find.PCall();
            // The result is read off the top of the Lua stack (-1) before EndPCall pops it.
            // Assert.Same requires the very same Transform object to come back.
            Assert.Same(leaf.transform, ToLua.ToObject(L.L, -1));
            find.EndPCall();
            LuaFunction missing = L.GetFunction("missing");
            missing.BeginPCall();
            missing.Push(root.transform);
            missing.PCall();
            Assert.True(missing.CheckBoolean());
            missing.EndPCall();
        }
    }

    [Fact]
    public void WaitForEndedOfFrameRunsTheLuaFunctionAtTheEndOfTheFrame()
    {
        EngineCollection.Fresh();
        using (LuaState L = NewState())
        {
            // The callback must not run during DoString: the first check still sees got as nil,
            // and only after one engine step does it receive 'thumb'.
            L.DoString(@"
                got = nil
                CoreUtility.WaitForEndedOfFrame(function(ud) got = ud end, 'thumb')
                function result() return got end");
            Assert.Null(L.GetFunction("result").Invoke<string>());
            EngineLoop.Step(0.02f);
            Assert.Equal("thumb", L.GetFunction("result").Invoke<string>());
        }
    }

    [Fact]
    public void SafeByteDecodingStopsAtTheFirstNulAndStaysInTheBuffer()
    {
        // 'A', a two-byte UTF-8 é, a NUL, then 'B' and 'C'. Decoding from 0 stops at the NUL, so
        // three bytes give two characters.
        byte[] utf8 = { 0x41, 0xC3, 0xA9, 0x00, 0x42, 0x43 };
        Assert.Equal("A\u00e9", CoreUtility.Utf8BytesToStringSafe(utf8, 0, 6));
        // Start 4 with length 10 runs past the six-byte array; the result 'BC' shows the length is
        // clipped at the buffer's end.
        Assert.Equal("BC", CoreUtility.Utf8BytesToStringSafe(utf8, 4, 10));
        byte[] utf16 = { 0x41, 0x00, 0x42, 0x00, 0x00, 0x00, 0x43, 0x00 };
        // Little-endian UTF-16 pairs: A, B, then a zero pair that ends the string before C.
        Assert.Equal("AB", CoreUtility.UniBytesToStringSafe(utf16, 0, 8));
        // A start of 9 lies beyond the eight-byte array and yields an empty string.
        Assert.Equal("", CoreUtility.UniBytesToStringSafe(utf16, 9, 2));
    }
}
