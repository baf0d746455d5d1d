/*
 * Checks the bridge between Lua and C#. DelegateFactory wraps Lua functions as typed C# delegates,
 * optionally bound to a self table, and can remove them again. LuaBinder registers wraps so Lua
 * code reaches enums, fields and methods by their Lua names.
 */
using System;
using LuaInterface;
using UnityEngine;
using UnityEngine.Events;
using Xunit;

// LuaBinder and DelegateFactory joining Lua and C#.
[Collection("Engine")]
public class LuaGlueTests
{
    [Fact]
    public void LuaFunctionsBecomeDelegatesThatCallThem()
    {
        DelegateFactory.Init();
        using (var L = new LuaState())
        {
            L.DoString(@"
                got = {}
                function onInt(x) got.i = x end
                function onStr(s) got.s = s end
                function result() return got.i == 7 and got.s == 'hi' end");
            // Action and UnityAction are both built from Lua functions, and calling them runs the
            // Lua code with the argument.
            var onInt = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), L.GetFunction("onInt"));
            var onStr = (UnityAction<string>)DelegateFactory.CreateDelegate(typeof(UnityAction<string>), L.GetFunction("onStr"));
            onInt(7);
            onStr("hi");
            Assert.True(L.GetFunction("result").Invoke<bool>());
        }
    }

    [Fact]
    public void DelegateWithSelfPassesItAndOneFunctionGivesOneRemovableDelegate()
    {
        DelegateFactory.Init();
        using (var L = new LuaState())
        {
            L.DoString(@"
                obj = { n = 0 }
                function obj.add(self, x) self.n = self.n + x end
                function count() return obj.n end");
            L.DoString("function getobj() return obj end");
            LuaFunction add = L.GetFunction("obj.add");
            LuaFunction getobj = L.GetFunction("getobj");
            getobj.BeginPCall();
            getobj.PCall();
            // The table comes back through a protected call, and EndPCall closes the call after
            // the value is read.
            LuaTable self = getobj.CheckValue<LuaTable>();
            getobj.EndPCall();

            var first = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), add, self);
            // A second delegate from the same function and self is made apart from the first.
            var again = (Action<int>)DelegateFactory.CreateDelegate(typeof(Action<int>), add, self);
            first(2);
            Action<int> both = first + (x => { });
            // Removing again takes out first from the combined delegate, leaving only the lambda.
            // Delegates from one function and one self therefore match for removal.
            Assert.Single(((Action<int>)DelegateFactory.RemoveDelegate(both, again)).GetInvocationList());
            // The sum of 2 shows first passed self, so obj.n was changed.
            Assert.Equal(2, L.GetFunction("count").Invoke<int>());
            // Action<DateTime> is expected to fail with a LuaException.
            Assert.Throws<LuaException>(() => DelegateFactory.CreateDelegate(typeof(Action<DateTime>), add));
        }
    }

    [Fact]
    public void BinderMakesWrapsReachableByTheirLuaNames()
    {
        EngineCollection.Fresh();
        var mirror = new GameObject("mirror").AddComponent<MirrorReflection>();
        using (var L = new LuaState())
        {
            // Bind must run before the script, which looks up UnityEngine and MirrorReflection as
            // Lua globals.
            LuaBinder.Bind(L);
            L.DoString(@"
                function check(m)
                    return UnityEngine.RenderTextureReadWrite.sRGB == UnityEngine.RenderTextureReadWrite.IntToEnum(2)
                        and m.m_TextureSize == 256 and type(MirrorReflection.OnWillRenderObject) == 'function'
                end");
            LuaFunction check = L.GetFunction("check");
            check.BeginPCall();
            // The component is pushed as the argument, so the script reads its field through the
            // wrap.
            check.Push(mirror);
            check.PCall();
            Assert.True(check.CheckBoolean());
            check.EndPCall();
        }
    }
}
