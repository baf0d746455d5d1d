/*
 * Runs two tolua wraps, the RenderTextureReadWrite enum and the MirrorReflection component, from
 * Lua chunks on a state that registers only those. The tests cover enum round trips, type errors
 * that pcall can catch, and read-only enum names that raise LuaException when assigned.
 */
using System;
using LuaInterface;
using UnityEngine;
using Xunit;

// The project's wraps registered on tolua's runtime and used from Lua chunks.
[Collection("Engine")]
public class ToLuaTests
{
    static LuaState NewState()
    {
        var L = new LuaState();
        // BeginModule(null) opens the global table and UnityEngine nests inside it. Each EndModule
        // closes the innermost module, so MirrorReflection lands in the global table.
        L.BeginModule(null);
        L.BeginModule("UnityEngine");
        UnityEngine_RenderTextureReadWriteWrap.Register(L);
        L.EndModule();
        MirrorReflectionWrap.Register(L);
        L.EndModule();
        return L;
    }

    [Fact]
    public void EnumWrapGivesItsValuesToLuaAndBack()
    {
        using (LuaState L = NewState())
        {
            // With Unity's values Default 0, Linear 1 and sRGB 2, IntToEnum(2) must equal R.sRGB,
            // and tostring must give the name.
            L.DoString(@"
                local R = UnityEngine.RenderTextureReadWrite
                function same() return R.IntToEnum(2) == R.sRGB and R.Linear ~= R.Default and tostring(R.Linear) == 'Linear' end
                function linear() return R.IntToEnum(1) end");
            Assert.True(L.GetFunction("same").Invoke<bool>());
            Assert.Equal(RenderTextureReadWrite.Linear, L.GetFunction("linear").Invoke<RenderTextureReadWrite>());
        }
    }

    [Fact]
    public void WrongArgumentToWrapIsLuaErrorThatPcallCatches()
    {
        EngineCollection.Fresh();
        var mirror = new GameObject("mirror").AddComponent<MirrorReflection>();
        using (LuaState L = NewState())
        {
            // The string assignment and the call with 5 as self must each fail inside pcall with a
            // type message. The good assignment stays at 512, and m_ReflectLayers keeps its
            // default of -1.
            L.DoString(@"
                function run(m)
                    m.m_TextureSize = 512
                    local ok, err = pcall(function() m.m_TextureSize = 'big' end)
                    local ok2, err2 = pcall(m.OnWillRenderObject, 5)
                    return m.m_TextureSize == 512 and m.m_ReflectLayers == -1 and not ok and err:find('number expected') ~= nil
                        and not ok2 and err2:find('MirrorReflection expected') ~= nil
                end");
            LuaFunction run = L.GetFunction("run");
            // Arguments are pushed between BeginPCall and PCall. The result is read before
            // EndPCall, which ends the call.
            run.BeginPCall();
            run.Push(mirror);
            run.PCall();
            Assert.True(run.CheckBoolean());
            run.EndPCall();
            Assert.Equal(512, mirror.m_TextureSize);
        }
    }

    [Fact]
    public void ScriptErrorComesBackAsLuaExceptionAndReadOnlyNamesStay()
    {
        using (LuaState L = NewState())
        {
            // The enum names are read-only from Lua. Assigning one raises a script error, which
            // DoString surfaces as LuaException, and the value stays Default.
            var e = Assert.Throws<LuaException>(() => L.DoString("UnityEngine.RenderTextureReadWrite.Default = 1"));
            Assert.Contains("read-only", e.Message);
            L.DoString("function default() return UnityEngine.RenderTextureReadWrite.Default end");
            Assert.Equal(RenderTextureReadWrite.Default, L.GetFunction("default").Invoke<RenderTextureReadWrite>());
        }
    }
}
