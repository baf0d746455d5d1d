public partial class DelegateFactory
{
    /// <summary>
    /// Looks up the registered generator for delegate type t and returns a delegate of that type
    /// that forwards to func without a self table. It throws LuaException naming the type when t
    /// has no entry in dict, so a delegate type must be registered before Lua code can hand a
    /// function to it. When func is null, the generator's shared no-op delegate is returned instead
    /// of null.
    /// </summary>
    public static System.Delegate CreateDelegate(System.Type t, LuaInterface.LuaFunction func = null)
    {
        DelegateCreate fn = null;

        // TryGetValue leaves fn null on a miss, and the throw below keeps that null from ever
        // being invoked.
        if (!dict.TryGetValue(t, out fn))
        {
            throw new LuaInterface.LuaException(string.Format("Delegate {0} not register", LuaInterface.LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            // The cache of wrappers lives on the LuaState that owns func, so a wrapper is tracked
            // only in the state its function came from.
            LuaInterface.LuaState state = func.GetLuaState();
            // A non-null target means an earlier call already wrapped this function. Reusing it
            // keeps one LuaDelegate per function, which lets the RemoveDelegate overloads match
            // entries of an invocation list.
            LuaInterface.LuaDelegate target = state.GetLuaDelegate(func);

            if (target != null)
            {
                // Binds a fresh delegate of type t to the cached target, using the MethodInfo the
                // generator stored in target.method. The result runs the same Call or CallWithSelf
                // as the first delegate did.
                return System.Delegate.CreateDelegate(t, target, target.method);
            }

            // flag false makes the generator bind Call, which invokes the function with only the
            // delegate's own arguments.
            System.Delegate gen = fn(func, null, false);
            // The generated delegate's Target is the event object the generator created, so this
            // cast recovers the wrapper that is then registered.
            target = gen.Target as LuaInterface.LuaDelegate;
            // Registering after creation sends the next request for the same func down the reuse
            // branch above.
            state.AddLuaDelegate(target, func);
            return gen;
        }

        // With no function, each generator ignores flag and returns its lazily built no-op; for
        // example, for Predicate<int> that is a delegate answering false.
        return fn(null, null, false);
    }

    /// <summary>
    /// Uses the same lookup and caching as the two-argument overload, but the cache key and the
    /// generated wrapper also carry self. One function bound to two different tables therefore
    /// yields two distinct wrapper targets.
    /// </summary>
    public static System.Delegate CreateDelegate(System.Type t, LuaInterface.LuaFunction func, LuaInterface.LuaTable self)
    {
        DelegateCreate fn = null;

        if (!dict.TryGetValue(t, out fn))
        {
            throw new LuaInterface.LuaException(string.Format("Delegate {0} not register", LuaInterface.LuaMisc.GetTypeName(t)));
        }

        if (func != null)
        {
            LuaInterface.LuaState state = func.GetLuaState();
            // The lookup is keyed on both func and self, so the same function paired with a
            // different table misses and gets its own wrapper.
            LuaInterface.LuaDelegate target = state.GetLuaDelegate(func, self);

            if (target != null)
            {
                return System.Delegate.CreateDelegate(t, target, target.method);
            }

            // flag true makes the generator bind CallWithSelf so self reaches the Lua function.
            // This branch is taken even when self is null.
            System.Delegate gen = fn(func, self, true);
            target = gen.Target as LuaInterface.LuaDelegate;
            state.AddLuaDelegate(target, func, self);
            return gen;
        }

        // flag has no effect here because each generator tests func first and returns its shared
        // no-op.
        return fn(null, null, true);
    }

    /// <summary>
    /// Removes from obj the first invocation-list entry whose LuaDelegate target wraps func and
    /// returns the shortened delegate. Per Delegate.Remove, that is null once the list becomes
    /// empty. Entries whose target is not a LuaDelegate are skipped. Example: obj = a + L1 + L2,
    /// with L1 wrapping func, returns a + L2 and hands func to DelayDispose.
    /// </summary>
    public static System.Delegate RemoveDelegate(System.Delegate obj, LuaInterface.LuaFunction func)
    {
        LuaInterface.LuaState state = func.GetLuaState();
        System.Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaInterface.LuaDelegate ld = ds[i].Target as LuaInterface.LuaDelegate;

            // Matching is on the wrapped function alone, so a self-bound wrapper of the same
            // function also matches.
            if (ld != null && ld.func == func)
            {
                obj = System.Delegate.Remove(obj, ds[i]);
                // Only the matched function is handed to DelayDispose; a self table bound in the
                // wrapper is not.
                state.DelayDispose(ld.func);
                // Stopping at the first match means a function subscribed twice needs two calls to
                // be fully detached.
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Removes dg from obj and handles Lua-backed delegates specially. Matching uses the
    /// LuaDelegate target instead of delegate equality, so a delegate rebuilt by CreateDelegate
    /// around a cached target still finds the entry created earlier.
    /// </summary>
    public static System.Delegate RemoveDelegate(System.Delegate obj, System.Delegate dg)
    {
        LuaInterface.LuaDelegate ld = dg.Target as LuaInterface.LuaDelegate;

        // A delegate without a LuaDelegate target goes straight to Delegate.Remove, which drops
        // the last matching occurrence and returns obj unchanged when dg is absent.
        if (ld == null)
        {
            obj = System.Delegate.Remove(obj, dg);
            return obj;
        }

        // The state used for DelayDispose is taken from dg's wrapped function.
        LuaInterface.LuaState state = ld.func.GetLuaState();
        System.Delegate[] ds = obj.GetInvocationList();

        for (int i = 0; i < ds.Length; i++)
        {
            LuaInterface.LuaDelegate ld2 = ds[i].Target as LuaInterface.LuaDelegate;

            // The two targets are compared with ==. The cache in CreateDelegate is what gives the
            // same function and self a single shared wrapper.
            if (ld2 != null && ld2 == ld)
            {
                // The entry found in obj is removed, rather than dg itself, because that entry is
                // the one actually present in the list.
                obj = System.Delegate.Remove(obj, ds[i]);
                state.DelayDispose(ld2.func);
                // Unlike the LuaFunction overload, this path also passes the bound self table to
                // DelayDispose.
                state.DelayDispose(ld2.self);
                break;
            }
        }

        return obj;
    }

    /// <summary>
    /// Generator for DG.Tweening.TweenCallback, called by CreateDelegate as fn(func, self, flag).
    /// It returns the shared empty callback when func is null. Otherwise it returns a new delegate
    /// bound to a fresh event object that wraps func, plus self when flag is true.
    /// </summary>
    public DG.Tweening.TweenCallback DG_Tweening_TweenCallback(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            // The empty callback is built on the first request and reused, so every null-function
            // request gets the same delegate instance.
            if (tweenCallback == null)
            {
                tweenCallback = () =>
                {
                };
            }

            return tweenCallback;
        }

        if (!flag)
        {
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func);
            DG.Tweening.TweenCallback result = new DG.Tweening.TweenCallback(target.Call);
            // Storing the bound MethodInfo lets CreateDelegate later rebuild a TweenCallback
            // around this same target through Delegate.CreateDelegate.
            target.method = result.Method;
            return result;
        }
        else
        {
            // self is captured in the event object so that CallWithSelf can supply it on every
            // invocation.
            DG_Tweening_TweenCallback_Event target = new DG_Tweening_TweenCallback_Event(func, self);
            DG.Tweening.TweenCallback result = new DG.Tweening.TweenCallback(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Returns whether the Lua value at stack index pos of state L passes TypeChecker's delegate
    /// test for TweenCallback.
    /// </summary>
    private bool Check_DG_Tweening_TweenCallback(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(DG.Tweening.TweenCallback), L, pos);
    }

    /// <summary>
    /// Pushes the callback onto the Lua stack of L through ToLua.Push.
    /// </summary>
    private void Push_DG_Tweening_TweenCallback(System.IntPtr L, DG.Tweening.TweenCallback o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Follows the same pattern for System.Action. The null-function result is a cached
    /// parameterless no-op.
    /// </summary>
    public System.Action System_Action(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (action == null)
            {
                action = () =>
                {
                };
            }

            return action;
        }

        // Call and CallWithSelf differ only in whether self reaches the Lua function, and that
        // choice is fixed here when the delegate is created.
        if (!flag)
        {
            System_Action_Event target = new System_Action_Event(func);
            System.Action result = new System.Action(target.Call);
            // This assignment is needed for the reuse path in CreateDelegate, which binds
            // target.method to a new delegate instead of calling this generator again.
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_Event target = new System_Action_Event(func, self);
            System.Action result = new System.Action(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for a System.Action argument at stack index pos.
    /// </summary>
    private bool Check_System_Action(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action), L, pos);
    }

    /// <summary>
    /// Pushes an Action onto the Lua stack via ToLua.Push.
    /// </summary>
    private void Push_System_Action(System.IntPtr L, System.Action o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for the parameterless UnityAction. A null func yields the cached empty action.
    /// </summary>
    public UnityEngine.Events.UnityAction UnityEngine_Events_UnityAction(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityAction == null)
            {
                unityAction = () =>
                {
                };
            }

            return unityAction;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func);
            UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_Event target = new UnityEngine_Events_UnityAction_Event(func, self);
            UnityEngine.Events.UnityAction result = new UnityEngine.Events.UnityAction(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks the value at stack index pos against UnityAction.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction), L, pos);
    }

    /// <summary>
    /// Pushes a UnityAction onto the Lua stack of L.
    /// </summary>
    private void Push_UnityEngine_Events_UnityAction(System.IntPtr L, UnityEngine.Events.UnityAction o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for Predicate&lt;int&gt;. The null-function placeholder ignores its argument and
    /// returns false, so for example List&lt;int&gt;.FindIndex with it returns -1.
    /// </summary>
    public System.Predicate<int> System_Predicate_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (predicateInt == null)
            {
                predicateInt = (param0) =>
                {
                    return default(bool);
                };
            }

            return predicateInt;
        }

        // flag false binds Call, whose signature must match Predicate<int> for the delegate
        // constructor to accept it.
        if (!flag)
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func);
            System.Predicate<int> result = new System.Predicate<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Predicate_int_Event target = new System_Predicate_int_Event(func, self);
            System.Predicate<int> result = new System.Predicate<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for Predicate&lt;int&gt; at stack index pos.
    /// </summary>
    private bool Check_System_Predicate_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Predicate<int>), L, pos);
    }

    private void Push_System_Predicate_int(System.IntPtr L, System.Predicate<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for Action&lt;int&gt;. The placeholder discards the int it receives.
    /// </summary>
    public System.Action<int> System_Action_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (actionInt == null)
            {
                actionInt = (param0) =>
                {
                };
            }

            return actionInt;
        }

        if (!flag)
        {
            System_Action_int_Event target = new System_Action_int_Event(func);
            System.Action<int> result = new System.Action<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_int_Event target = new System_Action_int_Event(func, self);
            System.Action<int> result = new System.Action<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for Action&lt;int&gt; at stack index pos.
    /// </summary>
    private bool Check_System_Action_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Action<int>), L, pos);
    }

    private void Push_System_Action_int(System.IntPtr L, System.Action<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for Comparison&lt;int&gt;. The placeholder returns 0 for every pair, so a sort
    /// given it treats all elements as equal and guarantees no particular order.
    /// </summary>
    public System.Comparison<int> System_Comparison_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (comparisonInt == null)
            {
                comparisonInt = (param0, param1) =>
                {
                    return default(int);
                };
            }

            return comparisonInt;
        }

        if (!flag)
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func);
            System.Comparison<int> result = new System.Comparison<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Comparison_int_Event target = new System_Comparison_int_Event(func, self);
            System.Comparison<int> result = new System.Comparison<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for Comparison&lt;int&gt; at stack index pos.
    /// </summary>
    private bool Check_System_Comparison_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Comparison<int>), L, pos);
    }

    private void Push_System_Comparison_int(System.IntPtr L, System.Comparison<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for Func&lt;int, int&gt;. Without a function, the result maps every input to 0;
    /// for example, 7 gives 0.
    /// </summary>
    public System.Func<int, int> System_Func_int_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (funcIntInt == null)
            {
                funcIntInt = (param0) =>
                {
                    return default(int);
                };
            }

            return funcIntInt;
        }

        if (!flag)
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func);
            System.Func<int, int> result = new System.Func<int, int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Func_int_int_Event target = new System_Func_int_int_Event(func, self);
            System.Func<int, int> result = new System.Func<int, int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for Func&lt;int, int&gt; at stack index pos.
    /// </summary>
    private bool Check_System_Func_int_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<int, int>), L, pos);
    }

    private void Push_System_Func_int_int(System.IntPtr L, System.Func<int, int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for a Func taking calrivio.EntitySkillEffectContext and returning bool. The
    /// placeholder returns false for any context, including null.
    /// </summary>
    public System.Func<calrivio.EntitySkillEffectContext, bool> System_Func_calrivio_EntitySkillEffectContext_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (funcSkillEffectContextBool == null)
            {
                funcSkillEffectContextBool = (param0) =>
                {
                    return default(bool);
                };
            }

            return funcSkillEffectContextBool;
        }

        // Without self, the wrapper's Call receives only the context argument.
        if (!flag)
        {
            System_Func_calrivio_EntitySkillEffectContext_bool_Event target = new System_Func_calrivio_EntitySkillEffectContext_bool_Event(func);
            System.Func<calrivio.EntitySkillEffectContext, bool> result = new System.Func<calrivio.EntitySkillEffectContext, bool>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Func_calrivio_EntitySkillEffectContext_bool_Event target = new System_Func_calrivio_EntitySkillEffectContext_bool_Event(func, self);
            System.Func<calrivio.EntitySkillEffectContext, bool> result = new System.Func<calrivio.EntitySkillEffectContext, bool>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_System_Func_calrivio_EntitySkillEffectContext_bool(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(System.Func<calrivio.EntitySkillEffectContext, bool>), L, pos);
    }

    private void Push_System_Func_calrivio_EntitySkillEffectContext_bool(System.IntPtr L, System.Func<calrivio.EntitySkillEffectContext, bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;bool&gt;. The placeholder discards the flag value.
    /// </summary>
    public UnityEngine.Events.UnityAction<bool> UnityEngine_Events_UnityAction_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionBool == null)
            {
                unityActionBool = (param0) =>
                {
                };
            }

            return unityActionBool;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func);
            UnityEngine.Events.UnityAction<bool> result = new UnityEngine.Events.UnityAction<bool>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_bool_Event target = new UnityEngine_Events_UnityAction_bool_Event(func, self);
            UnityEngine.Events.UnityAction<bool> result = new UnityEngine.Events.UnityAction<bool>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for UnityAction&lt;bool&gt; at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_bool(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<bool>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_bool(System.IntPtr L, UnityEngine.Events.UnityAction<bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;int&gt;, built the same way as the Action&lt;int&gt; generator
    /// but producing the UnityEngine.Events delegate type.
    /// </summary>
    public UnityEngine.Events.UnityAction<int> UnityEngine_Events_UnityAction_int(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionInt == null)
            {
                unityActionInt = (param0) =>
                {
                };
            }

            return unityActionInt;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func);
            UnityEngine.Events.UnityAction<int> result = new UnityEngine.Events.UnityAction<int>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_int_Event target = new UnityEngine_Events_UnityAction_int_Event(func, self);
            UnityEngine.Events.UnityAction<int> result = new UnityEngine.Events.UnityAction<int>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_int(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<int>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_int(System.IntPtr L, UnityEngine.Events.UnityAction<int> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;float&gt;. The placeholder ignores the value.
    /// </summary>
    public UnityEngine.Events.UnityAction<float> UnityEngine_Events_UnityAction_float(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionFloat == null)
            {
                unityActionFloat = (param0) =>
                {
                };
            }

            return unityActionFloat;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func);
            UnityEngine.Events.UnityAction<float> result = new UnityEngine.Events.UnityAction<float>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_float_Event target = new UnityEngine_Events_UnityAction_float_Event(func, self);
            UnityEngine.Events.UnityAction<float> result = new UnityEngine.Events.UnityAction<float>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_float(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<float>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_float(System.IntPtr L, UnityEngine.Events.UnityAction<float> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;string&gt;. The placeholder accepts any string, null included,
    /// and does nothing.
    /// </summary>
    public UnityEngine.Events.UnityAction<string> UnityEngine_Events_UnityAction_string(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionString == null)
            {
                unityActionString = (param0) =>
                {
                };
            }

            return unityActionString;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func);
            UnityEngine.Events.UnityAction<string> result = new UnityEngine.Events.UnityAction<string>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_string_Event target = new UnityEngine_Events_UnityAction_string_Event(func, self);
            UnityEngine.Events.UnityAction<string> result = new UnityEngine.Events.UnityAction<string>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_string(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<string>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_string(System.IntPtr L, UnityEngine.Events.UnityAction<string> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;Vector2&gt;. The placeholder ignores the vector.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.Vector2> UnityEngine_Events_UnityAction_UnityEngine_Vector2(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionVector2 == null)
            {
                unityActionVector2 = (param0) =>
                {
                };
            }

            return unityActionVector2;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event target = new UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.Vector2> result = new UnityEngine.Events.UnityAction<UnityEngine.Vector2>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2(System.IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.Vector2> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;GameObject&gt;. The placeholder ignores the object, including
    /// null.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.GameObject> UnityEngine_Events_UnityAction_UnityEngine_GameObject(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionGameObject == null)
            {
                unityActionGameObject = (param0) =>
                {
                };
            }

            return unityActionGameObject;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event target = new UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.GameObject> result = new UnityEngine.Events.UnityAction<UnityEngine.GameObject>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event target = new UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.GameObject> result = new UnityEngine.Events.UnityAction<UnityEngine.GameObject>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_GameObject(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.GameObject>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_GameObject(System.IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.GameObject> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for UnityAction&lt;LuaTable&gt;. The delegate's own LuaTable argument is separate
    /// from the bound self table that CallWithSelf supplies.
    /// </summary>
    public UnityEngine.Events.UnityAction<LuaInterface.LuaTable> UnityEngine_Events_UnityAction_LuaInterface_LuaTable(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionLuaTable == null)
            {
                unityActionLuaTable = (param0) =>
                {
                };
            }

            return unityActionLuaTable;
        }

        // Without self, only the table passed at invocation reaches the Lua function.
        if (!flag)
        {
            UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event target = new UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(func);
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event target = new UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(func, self);
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable(System.IntPtr L, UnityEngine.Events.UnityAction<LuaInterface.LuaTable> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for the two-parameter UnityAction&lt;LuaTable, bool&gt;. The placeholder discards
    /// both arguments.
    /// </summary>
    public UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (unityActionLuaTableBool == null)
            {
                unityActionLuaTableBool = (param0, param1) =>
                {
                };
            }

            return unityActionLuaTableBool;
        }

        if (!flag)
        {
            UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event target = new UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(func);
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event target = new UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(func, self);
            UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> result = new UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Type test for UnityAction&lt;LuaTable, bool&gt; at stack index pos.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool(System.IntPtr L, UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> o)
    {
        LuaInterface.ToLua.Push(L, o);
    }

    /// <summary>
    /// Generator for calrivio.UtilEventHandler, a one-parameter delegate. The placeholder ignores
    /// its argument.
    /// </summary>
    public calrivio.UtilEventHandler calrivio_UtilEventHandler(LuaInterface.LuaFunction func, LuaInterface.LuaTable self, bool flag)
    {
        if (func == null)
        {
            if (utilEventHandler == null)
            {
                utilEventHandler = (param0) =>
                {
                };
            }

            return utilEventHandler;
        }

        if (!flag)
        {
            calrivio_UtilEventHandler_Event target = new calrivio_UtilEventHandler_Event(func);
            calrivio.UtilEventHandler result = new calrivio.UtilEventHandler(target.Call);
            target.method = result.Method;
            return result;
        }
        else
        {
            calrivio_UtilEventHandler_Event target = new calrivio_UtilEventHandler_Event(func, self);
            calrivio.UtilEventHandler result = new calrivio.UtilEventHandler(target.CallWithSelf);
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Returns whether the Lua value at stack index pos of state L passes TypeChecker's delegate
    /// test for calrivio.UtilEventHandler.
    /// </summary>
    private bool Check_calrivio_UtilEventHandler(System.IntPtr L, int pos)
    {
        return LuaInterface.TypeChecker.CheckDelegateType(typeof(calrivio.UtilEventHandler), L, pos);
    }
}
