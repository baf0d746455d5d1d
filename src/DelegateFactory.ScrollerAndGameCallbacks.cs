/*
 * Turns Lua functions into typed .NET delegates for EnhancedScroller events, UnityAction and
 * System.Action variants, calrivio load and skill-event callbacks, and gcloud_voice_sdk handlers.
 * For each delegate type it adds a public factory, a Check_ method that defers to
 * TypeChecker.CheckDelegateType, and a Push_ method that defers to ToLua.Push. A null func makes
 * the factory return one no-op delegate, created lazily and kept in a per-type field of the class.
 * A non-null func gets a fresh per-type _Event wrapper on every call. The delegate is bound to the
 * wrapper's Call or CallWithSelf, and its MethodInfo is then written back into the wrapper's
 * method field.
 */
using EnhancedUI.EnhancedScroller;
using LuaInterface;
using calrivio;
using System;
using UnityEngine;
using UnityEngine.Events;

public partial class DelegateFactory
{
    /// <summary>
    /// Factory for ScrollerScrolledDelegate, with three outcomes. If func is null, it returns the
    /// cached no-op. If func is set and flag is false, the wrapper is built from func alone and
    /// self goes unused. If func is set and flag is true, the wrapper is built from func and self
    /// and the delegate binds CallWithSelf. Non-null funcs are never cached, so two calls with the
    /// same LuaFunction return two different delegate objects, each with its own wrapper.
    /// </summary>
    public ScrollerScrolledDelegate EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        // Assigned only on the null-func path. Both non-null paths return early, so the final
        // return only ever hands back the cached no-op.
        ScrollerScrolledDelegate scrolledDelegate;
        if (func == null)
        {
            // The empty delegate is created once and stored in scrollerScrolled, so every null-func request
            // shares that one instance instead of allocating a new one.
            if (scrollerScrolled == null)
            {
                // The lambda takes three parameters to fit ScrollerScrolledDelegate's signature
                // and has an empty body, so invoking it does nothing.
                scrollerScrolled = (ScrollerScrolledDelegate) ((param0, param1, param2) => { });
            }
            scrolledDelegate = scrollerScrolled;
        }
        else
        {
            // When flag is false, the self argument is never read, so a caller may pass null for
            // it on this path without effect.
            if (!flag)
            {
                EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event scrolledDelegateEvent = new EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func);
                // The delegate's target is the wrapper instance, so the wrapper, and the func it
                // holds, stays reachable for as long as the returned delegate is referenced.
                ScrollerScrolledDelegate scrolledDelegate1 = new ScrollerScrolledDelegate(scrolledDelegateEvent.Call);
                // This must come after the delegate is constructed, because Method is read from
                // the finished delegate. For a delegate bound to an instance method, Method is
                // that method's MethodInfo, here the wrapper's own Call.
                scrolledDelegateEvent.method = scrolledDelegate1.Method;
                return scrolledDelegate1;
            }
            // Same three steps as the flag-false path, but self is given to the wrapper as well
            // and the delegate binds CallWithSelf. The MethodInfo written back is therefore
            // CallWithSelf's, not Call's.
            EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event scrolledDelegateEvent1 = new EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(func, self);
            ScrollerScrolledDelegate scrolledDelegate2 = new ScrollerScrolledDelegate(scrolledDelegateEvent1.CallWithSelf);
            scrolledDelegateEvent1.method = scrolledDelegate2.Method;
            return scrolledDelegate2;
        }
        return scrolledDelegate;
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos in state L can be treated as a
    /// ScrollerScrolledDelegate. The decision rests entirely with TypeChecker.CheckDelegateType,
    /// which receives the delegate Type, L and pos.
    /// </summary>
    private bool Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (ScrollerScrolledDelegate), L, pos);
    }

    /// <summary>
    /// Pushes o onto the Lua stack of state L through ToLua.Push. Nothing here inspects or wraps o
    /// first, so a null or no-op delegate reaches ToLua.Push unchanged.
    /// </summary>
    private void Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate(System.IntPtr L, ScrollerScrolledDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for ScrollerSnappedDelegate. A null func returns the shared empty delegate
    /// cached in scrollerSnapped. A non-null func gets a new wrapper, and flag chooses Call or CallWithSelf.
    /// </summary>
    public ScrollerSnappedDelegate EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        ScrollerSnappedDelegate snappedDelegate;
        // Worked trace: the first call with func null finds scrollerSnapped null and stores a new
        // no-op. A second call finds the field set, skips the assignment and returns the same
        // reference, so the two results are reference-equal.
        if (func == null)
        {
            if (scrollerSnapped == null)
            {
                scrollerSnapped = (ScrollerSnappedDelegate) ((param0, param1, param2) => { });
            }
            snappedDelegate = scrollerSnapped;
        }
        else
        {
            if (!flag)
            {
                // A new wrapper is made per call and is never shared between returned delegates,
                // so its method field describes only the delegate built from it.
                EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event snappedDelegateEvent = new EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func);
                ScrollerSnappedDelegate snappedDelegate1 = new ScrollerSnappedDelegate(snappedDelegateEvent.Call);
                snappedDelegateEvent.method = snappedDelegate1.Method;
                return snappedDelegate1;
            }
            // Unlike the flag-false path, self is captured here. A null self is passed to the
            // wrapper constructor as is, since this method does not test it.
            EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event snappedDelegateEvent1 = new EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(func, self);
            ScrollerSnappedDelegate snappedDelegate2 = new ScrollerSnappedDelegate(snappedDelegateEvent1.CallWithSelf);
            snappedDelegateEvent1.method = snappedDelegate2.Method;
            return snappedDelegate2;
        }
        return snappedDelegate;
    }

    /// <summary>
    /// Same check as the other Check_ methods, varied only by typeof(ScrollerSnappedDelegate). pos
    /// is a Lua stack index and is not range-checked in this method.
    /// </summary>
    private bool Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (ScrollerSnappedDelegate), L, pos);
    }

    /// <summary>
    /// Forwards o unchanged to ToLua.Push for state L.
    /// </summary>
    private void Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate(System.IntPtr L, ScrollerSnappedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for the two-argument ScrollerScrollingChangedDelegate. Its null-func fallback
    /// is cached in scrollerScrollingChanged.
    /// </summary>
    public ScrollerScrollingChangedDelegate EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        ScrollerScrollingChangedDelegate scrollingChangedDelegate;
        // Only func is tested here; self and flag are not consulted on this path. A null func with
        // either flag value therefore yields the cached no-op.
        if (func == null)
        {
            if (scrollerScrollingChanged == null)
            {
                // The lambda declares two ignored parameters to fit this two-argument delegate. A
                // lambda of any other arity would not convert to ScrollerScrollingChangedDelegate
                // and would fail to compile.
                scrollerScrollingChanged = (ScrollerScrollingChangedDelegate) ((param0, param1) => { });
            }
            scrollingChangedDelegate = scrollerScrollingChanged;
        }
        else
        {
            if (!flag)
            {
                EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event scrollingChangedDelegateEvent = new EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func);
                ScrollerScrollingChangedDelegate scrollingChangedDelegate1 = new ScrollerScrollingChangedDelegate(scrollingChangedDelegateEvent.Call);
                // This links the wrapper to the MethodInfo of its Call. Without this line, the
                // wrapper's method field would keep whatever its constructor left there.
                scrollingChangedDelegateEvent.method = scrollingChangedDelegate1.Method;
                return scrollingChangedDelegate1;
            }
            EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event scrollingChangedDelegateEvent1 = new EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(func, self);
            ScrollerScrollingChangedDelegate scrollingChangedDelegate2 = new ScrollerScrollingChangedDelegate(scrollingChangedDelegateEvent1.CallWithSelf);
            scrollingChangedDelegateEvent1.method = scrollingChangedDelegate2.Method;
            return scrollingChangedDelegate2;
        }
        return scrollingChangedDelegate;
    }

    /// <summary>
    /// Type check for the two-argument scrolling-changed delegate at stack slot pos.
    /// </summary>
    private bool Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (ScrollerScrollingChangedDelegate), L, pos);
    }

    private void Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate(System.IntPtr L, ScrollerScrollingChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for ScrollerTweeningChangedDelegate. Its null-func fallback is cached in scrollerTweeningChanged.
    /// </summary>
    public ScrollerTweeningChangedDelegate EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(LuaFunction func, LuaTable self, bool flag)
    {
        ScrollerTweeningChangedDelegate tweeningChangedDelegate;
        // Example: a first call with func null stores a no-op in scrollerTweeningChanged. A later
        // call with a real func never touches that field, so the same no-op is still there for the
        // next null request.
        if (func == null)
        {
            if (scrollerTweeningChanged == null)
            {
                scrollerTweeningChanged = (ScrollerTweeningChangedDelegate) ((param0, param1) => { });
            }
            tweeningChangedDelegate = scrollerTweeningChanged;
        }
        else
        {
            if (!flag)
            {
                // The wrapper type belongs to ScrollerTweeningChangedDelegate. Its Call must be
                // compatible with this delegate's two-parameter signature, since the next line
                // binds to it as a method group.
                EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event tweeningChangedDelegateEvent = new EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func);
                ScrollerTweeningChangedDelegate tweeningChangedDelegate1 = new ScrollerTweeningChangedDelegate(tweeningChangedDelegateEvent.Call);
                tweeningChangedDelegateEvent.method = tweeningChangedDelegate1.Method;
                return tweeningChangedDelegate1;
            }
            EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event tweeningChangedDelegateEvent1 = new EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(func, self);
            ScrollerTweeningChangedDelegate tweeningChangedDelegate2 = new ScrollerTweeningChangedDelegate(tweeningChangedDelegateEvent1.CallWithSelf);
            tweeningChangedDelegateEvent1.method = tweeningChangedDelegate2.Method;
            return tweeningChangedDelegate2;
        }
        return tweeningChangedDelegate;
    }

    private bool Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (ScrollerTweeningChangedDelegate), L, pos);
    }

    /// <summary>
    /// Pushes the tweening-changed delegate as is. This method does no conversion back to a
    /// LuaFunction.
    /// </summary>
    private void Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate(System.IntPtr L, ScrollerTweeningChangedDelegate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;string, int, int&gt;. The shared empty action is kept in unityActionStringIntInt,
    /// so a null Lua function still yields a callable action.
    /// </summary>
    public UnityAction<string, int, int> UnityEngine_Events_UnityAction_string_int_int(LuaFunction func, LuaTable self, bool flag)
    {
        UnityAction<string, int, int> unityAction;
        // Each delegate type has its own cache field, here unityActionStringIntInt. The no-op for
        // this action is therefore never the same object as another type's no-op.
        if (func == null)
        {
            if (unityActionStringIntInt == null)
            {
                unityActionStringIntInt = (UnityAction<string, int, int>) ((param0, param1, param2) => { });
            }
            unityAction = unityActionStringIntInt;
        }
        else
        {
            if (!flag)
            {
                UnityEngine_Events_UnityAction_string_int_int_Event engineEventsUnityActionStringIntIntEvent = new UnityEngine_Events_UnityAction_string_int_int_Event(func);
                // The UnityAction is built from the wrapper's Call method group. That conversion
                // needs Call to accept string, int, int and return void.
                UnityAction<string, int, int> unityAction1 = new UnityAction<string, int, int>(engineEventsUnityActionStringIntIntEvent.Call);
                engineEventsUnityActionStringIntIntEvent.method = unityAction1.Method;
                return unityAction1;
            }
            UnityEngine_Events_UnityAction_string_int_int_Event engineEventsUnityActionStringIntIntEvent1 = new UnityEngine_Events_UnityAction_string_int_int_Event(func, self);
            UnityAction<string, int, int> unityAction2 = new UnityAction<string, int, int>(engineEventsUnityActionStringIntIntEvent1.CallWithSelf);
            engineEventsUnityActionStringIntIntEvent1.method = unityAction2.Method;
            return unityAction2;
        }
        return unityAction;
    }

    /// <summary>
    /// A generic delegate goes through the same check, because typeof(UnityAction&lt;string, int,
    /// int&gt;) yields one closed constructed Type.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_string_int_int(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (UnityAction<string, int, int>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_string_int_int(System.IntPtr L, UnityAction<string, int, int> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for UnityAction&lt;Vector3&gt;. The single-argument empty action is cached in
    /// unityActionVector3.
    /// </summary>
    public UnityAction<Vector3> UnityEngine_Events_UnityAction_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
    {
        UnityAction<Vector3> unityAction;
        if (func == null)
        {
            if (unityActionVector3 == null)
            {
                // The single ignored parameter matches UnityAction<Vector3>.
                unityActionVector3 = (UnityAction<Vector3>) (param0 => { });
            }
            unityAction = unityActionVector3;
        }
        else
        {
            // flag is read only after func has been found non-null. On this path, flag alone picks
            // which wrapper constructor and which wrapper method are used.
            if (!flag)
            {
                UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event engineEventsUnityActionUnityEngineVector3Event = new UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(func);
                UnityAction<Vector3> unityAction1 = new UnityAction<Vector3>(engineEventsUnityActionUnityEngineVector3Event.Call);
                engineEventsUnityActionUnityEngineVector3Event.method = unityAction1.Method;
                return unityAction1;
            }
            UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event engineEventsUnityActionUnityEngineVector3Event1 = new UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(func, self);
            // The delegate binds CallWithSelf, so the MethodInfo stored on the next line names
            // CallWithSelf rather than Call.
            UnityAction<Vector3> unityAction2 = new UnityAction<Vector3>(engineEventsUnityActionUnityEngineVector3Event1.CallWithSelf);
            engineEventsUnityActionUnityEngineVector3Event1.method = unityAction2.Method;
            return unityAction2;
        }
        return unityAction;
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_Vector3(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (UnityAction<Vector3>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_Vector3(System.IntPtr L, UnityAction<Vector3> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for GameObjectFetchCallback. A null func returns the cached empty callback in
    /// gameObjectFetchCallback, so a load that finishes still has something to invoke.
    /// </summary>
    public GameObjectFetchCallback calrivio_GameObjectFetchCallback(LuaFunction func, LuaTable self, bool flag)
    {
        GameObjectFetchCallback objectFetchCallback;
        if (func == null)
        {
            if (gameObjectFetchCallback == null)
            {
                // Three discarded parameters, matching the three-argument GameObjectFetchCallback.
                gameObjectFetchCallback = (GameObjectFetchCallback) ((param0, param1, param2) => { });
            }
            objectFetchCallback = gameObjectFetchCallback;
        }
        else
        {
            if (!flag)
            {
                calrivio_GameObjectFetchCallback_Event objectFetchCallbackEvent = new calrivio_GameObjectFetchCallback_Event(func);
                // Every call reaching this point allocates two objects, the wrapper and the
                // delegate. Callers that request the same callback repeatedly get distinct objects
                // each time.
                GameObjectFetchCallback objectFetchCallback1 = new GameObjectFetchCallback(objectFetchCallbackEvent.Call);
                objectFetchCallbackEvent.method = objectFetchCallback1.Method;
                return objectFetchCallback1;
            }
            calrivio_GameObjectFetchCallback_Event objectFetchCallbackEvent1 = new calrivio_GameObjectFetchCallback_Event(func, self);
            GameObjectFetchCallback objectFetchCallback2 = new GameObjectFetchCallback(objectFetchCallbackEvent1.CallWithSelf);
            objectFetchCallbackEvent1.method = objectFetchCallback2.Method;
            return objectFetchCallback2;
        }
        return objectFetchCallback;
    }

    /// <summary>
    /// Checks the stack value at pos against the GameObjectFetchCallback type.
    /// </summary>
    private bool Check_calrivio_GameObjectFetchCallback(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (GameObjectFetchCallback), L, pos);
    }

    private void Push_calrivio_GameObjectFetchCallback(System.IntPtr L, GameObjectFetchCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Action&lt;bool&gt;. The empty action is cached in actionBool.
    /// </summary>
    public System.Action<bool> System_Action_bool(LuaFunction func, LuaTable self, bool flag)
    {
        System.Action<bool> action;
        if (func == null)
        {
            if (actionBool == null)
            {
                actionBool = (System.Action<bool>) (param0 => { });
            }
            action = actionBool;
        }
        else
        {
            // For Action<bool>, flag false again means self is not passed anywhere.
            if (!flag)
            {
                System_Action_bool_Event action_bool_Event = new System_Action_bool_Event(func);
                // Built from the method group action_bool_Event.Call, so the delegate's Target is
                // that wrapper and its Method is Call.
                System.Action<bool> action1 = new System.Action<bool>(action_bool_Event.Call);
                action_bool_Event.method = action1.Method;
                return action1;
            }
            System_Action_bool_Event action_bool_Event1 = new System_Action_bool_Event(func, self);
            System.Action<bool> action2 = new System.Action<bool>(action_bool_Event1.CallWithSelf);
            action_bool_Event1.method = action2.Method;
            return action2;
        }
        return action;
    }

    /// <summary>
    /// Checks against the closed type System.Action&lt;bool&gt;. An Action over any other type
    /// argument is a different Type and is checked by its own method.
    /// </summary>
    private bool Check_System_Action_bool(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (System.Action<bool>), L, pos);
    }

    private void Push_System_Action_bool(System.IntPtr L, System.Action<bool> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for Action&lt;string, string&gt;. The empty action is cached in actionStringString.
    /// </summary>
    public System.Action<string, string> System_Action_string_string(LuaFunction func, LuaTable self, bool flag)
    {
        System.Action<string, string> action;
        if (func == null)
        {
            if (actionStringString == null)
            {
                // Two ignored parameters for Action<string, string>.
                actionStringString = (System.Action<string, string>) ((param0, param1) => { });
            }
            action = actionStringString;
        }
        else
        {
            if (!flag)
            {
                System_Action_string_string_Event action_string_String_Event = new System_Action_string_string_Event(func);
                System.Action<string, string> action1 = new System.Action<string, string>(action_string_String_Event.Call);
                action_string_String_Event.method = action1.Method;
                return action1;
            }
            System_Action_string_string_Event action_string_String_Event1 = new System_Action_string_string_Event(func, self);
            System.Action<string, string> action2 = new System.Action<string, string>(action_string_String_Event1.CallWithSelf);
            action_string_String_Event1.method = action2.Method;
            return action2;
        }
        return action;
    }

    private bool Check_System_Action_string_string(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (System.Action<string, string>), L, pos);
    }

    private void Push_System_Action_string_string(System.IntPtr L, System.Action<string, string> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for AssetLoadCallbck, whose name is used as written. The empty callback is
    /// cached in assetLoadCallback.
    /// </summary>
    public AssetLoadCallbck calrivio_AssetLoadCallbck(LuaFunction func, LuaTable self, bool flag)
    {
        // The local assetLoadCallbck and the cache field assetLoadCallback differ by one letter.
        // The field holds the shared no-op, and the local only carries it to the return.
        AssetLoadCallbck assetLoadCallbck;
        if (func == null)
        {
            if (assetLoadCallback == null)
            {
                assetLoadCallback = (AssetLoadCallbck) ((param0, param1, param2) => { });
            }
            assetLoadCallbck = assetLoadCallback;
        }
        else
        {
            // Non-null func: the callback is bound to a fresh calrivio_AssetLoadCallbck_Event,
            // with or without self depending on flag.
            if (!flag)
            {
                calrivio_AssetLoadCallbck_Event assetLoadCallbckEvent = new calrivio_AssetLoadCallbck_Event(func);
                AssetLoadCallbck assetLoadCallbck1 = new AssetLoadCallbck(assetLoadCallbckEvent.Call);
                assetLoadCallbckEvent.method = assetLoadCallbck1.Method;
                return assetLoadCallbck1;
            }
            calrivio_AssetLoadCallbck_Event assetLoadCallbckEvent1 = new calrivio_AssetLoadCallbck_Event(func, self);
            AssetLoadCallbck assetLoadCallbck2 = new AssetLoadCallbck(assetLoadCallbckEvent1.CallWithSelf);
            assetLoadCallbckEvent1.method = assetLoadCallbck2.Method;
            return assetLoadCallbck2;
        }
        return assetLoadCallbck;
    }

    private bool Check_calrivio_AssetLoadCallbck(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (AssetLoadCallbck), L, pos);
    }

    private void Push_calrivio_AssetLoadCallbck(System.IntPtr L, AssetLoadCallbck o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for the skill animation event action, which takes a long, an
    /// AnimationEventStruct and an EntitySkillEffectContext. The empty action is cached in animationEventAction. With
    /// flag true, self comes first and these three arguments follow.
    /// </summary>
    public Action<long, AnimationEventStruct, EntitySkillEffectContext> System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(LuaFunction func, LuaTable self, bool flag)
    {
        Action<long, AnimationEventStruct, EntitySkillEffectContext> action;
        if (func == null)
        {
            if (animationEventAction == null)
            {
                // Three ignored parameters of types long, AnimationEventStruct and
                // EntitySkillEffectContext, in that order.
                animationEventAction = (Action<long, AnimationEventStruct, EntitySkillEffectContext>) ((param0, param1, param2) => { });
            }
            action = animationEventAction;
        }
        else
        {
            if (!flag)
            {
                System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event action_long_AnimationEventStruct_EntitySkillEffectContext_Event = new System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(func);
                // This delegate binds Call on a wrapper built without self. Only the CallWithSelf
                // path below receives self, so the self-first ordering described above applies to
                // that path alone.
                Action<long, AnimationEventStruct, EntitySkillEffectContext> action1 = new Action<long, AnimationEventStruct, EntitySkillEffectContext>(action_long_AnimationEventStruct_EntitySkillEffectContext_Event.Call);
                action_long_AnimationEventStruct_EntitySkillEffectContext_Event.method = action1.Method;
                return action1;
            }
            System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event action_long_AnimationEventStruct_EntitySkillEffectContext_Event1 = new System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(func, self);
            Action<long, AnimationEventStruct, EntitySkillEffectContext> action2 = new Action<long, AnimationEventStruct, EntitySkillEffectContext>(action_long_AnimationEventStruct_EntitySkillEffectContext_Event1.CallWithSelf);
            action_long_AnimationEventStruct_EntitySkillEffectContext_Event1.method = action2.Method;
            return action2;
        }
        return action;
    }

    private bool Check_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(System.IntPtr L, int pos)
    {
        // Checks against the closed Action<long, AnimationEventStruct, EntitySkillEffectContext>
        // type with all three type arguments.
        return TypeChecker.CheckDelegateType(typeof (Action<long, AnimationEventStruct, EntitySkillEffectContext>), L, pos);
    }

    private void Push_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext(System.IntPtr L, Action<long, AnimationEventStruct, EntitySkillEffectContext> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for LongRunCallback. Its single-argument empty callback is cached in longRunCallback.
    /// </summary>
    public LongRunCallback calrivio_LongRunCallback(LuaFunction func, LuaTable self, bool flag)
    {
        // This local has the same name as the cache field.
        LongRunCallback longRunCallback;
        if (func == null)
        {
            // The field is reached through DelegateFactory because the local longRunCallback
            // declared above hides it in this method. An unqualified name here would read the
            // still-unassigned local, which does not compile.
            if (DelegateFactory.longRunCallback == null)
            {
                // Single ignored parameter, matching LongRunCallback.
                DelegateFactory.longRunCallback = (LongRunCallback) (param0 => { });
            }
            longRunCallback = DelegateFactory.longRunCallback;
        }
        else
        {
            // On this non-null path the field is never read or written; only the local wrapper and
            // delegate are made.
            if (!flag)
            {
                calrivio_LongRunCallback_Event longRunCallbackEvent = new calrivio_LongRunCallback_Event(func);
                LongRunCallback longRunCallback1 = new LongRunCallback(longRunCallbackEvent.Call);
                longRunCallbackEvent.method = longRunCallback1.Method;
                return longRunCallback1;
            }
            calrivio_LongRunCallback_Event longRunCallbackEvent1 = new calrivio_LongRunCallback_Event(func, self);
            LongRunCallback longRunCallback2 = new LongRunCallback(longRunCallbackEvent1.CallWithSelf);
            longRunCallbackEvent1.method = longRunCallback2.Method;
            return longRunCallback2;
        }
        return longRunCallback;
    }

    private bool Check_calrivio_LongRunCallback(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (LongRunCallback), L, pos);
    }

    private void Push_calrivio_LongRunCallback(System.IntPtr L, LongRunCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for gcloud_voice_sdk.OnError. A null func yields the shared empty handler in
    /// voiceErrorCallback, so raised errors are dropped rather than failing on a null delegate.
    /// </summary>
    public gcloud_voice_sdk.OnError calrivio_gcloud_voice_sdk_OnError(LuaFunction func, LuaTable self, bool flag)
    {
        gcloud_voice_sdk.OnError onError;
        if (func == null)
        {
            if (voiceErrorCallback == null)
            {
                // Two ignored parameters, matching gcloud_voice_sdk.OnError.
                voiceErrorCallback = (gcloud_voice_sdk.OnError) ((param0, param1) => { });
            }
            onError = voiceErrorCallback;
        }
        else
        {
            // A non-null func bypasses voiceErrorCallback entirely. Each handler returned from
            // here is a new object.
            if (!flag)
            {
                calrivio_gcloud_voice_sdk_OnError_Event gcloudVoiceSdkOnErrorEvent = new calrivio_gcloud_voice_sdk_OnError_Event(func);
                // OnError is a delegate type nested in gcloud_voice_sdk. The wrapper's Call must
                // fit its two-parameter shape for this constructor to compile.
                gcloud_voice_sdk.OnError onError1 = new gcloud_voice_sdk.OnError(gcloudVoiceSdkOnErrorEvent.Call);
                gcloudVoiceSdkOnErrorEvent.method = onError1.Method;
                return onError1;
            }
            calrivio_gcloud_voice_sdk_OnError_Event gcloudVoiceSdkOnErrorEvent1 = new calrivio_gcloud_voice_sdk_OnError_Event(func, self);
            gcloud_voice_sdk.OnError onError2 = new gcloud_voice_sdk.OnError(gcloudVoiceSdkOnErrorEvent1.CallWithSelf);
            gcloudVoiceSdkOnErrorEvent1.method = onError2.Method;
            return onError2;
        }
        return onError;
    }

    private bool Check_calrivio_gcloud_voice_sdk_OnError(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (gcloud_voice_sdk.OnError), L, pos);
    }

    private void Push_calrivio_gcloud_voice_sdk_OnError(System.IntPtr L, gcloud_voice_sdk.OnError o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for OffLineVoice.OnApplyMessageKeyComplete. The empty handler is cached in applyMessageKeyComplete.
    /// </summary>
    public gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(LuaFunction func, LuaTable self, bool flag)
    {
        gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete keyComplete;
        if (func == null)
        {
            if (applyMessageKeyComplete == null)
            {
                // The cast names the nested delegate type, so that the two-parameter lambda
                // converts to OffLineVoice.OnApplyMessageKeyComplete.
                applyMessageKeyComplete = (gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete) ((param0, param1) => { });
            }
            keyComplete = applyMessageKeyComplete;
        }
        else
        {
            // The same flag split as before: Call without self, or CallWithSelf with self.
            if (!flag)
            {
                calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event messageKeyCompleteEvent = new calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(func);
                gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete messageKeyComplete1 = new gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete(messageKeyCompleteEvent.Call);
                messageKeyCompleteEvent.method = messageKeyComplete1.Method;
                return messageKeyComplete1;
            }
            calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event messageKeyCompleteEvent1 = new calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(func, self);
            gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete messageKeyComplete2 = new gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete(messageKeyCompleteEvent1.CallWithSelf);
            messageKeyCompleteEvent1.method = messageKeyComplete2.Method;
            return messageKeyComplete2;
        }
        return keyComplete;
    }

    private bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(System.IntPtr L, int pos)
    {
        // Checks against the nested OffLineVoice.OnApplyMessageKeyComplete type.
        return TypeChecker.CheckDelegateType(typeof (gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete), L, pos);
    }

    private void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete(System.IntPtr L, gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for OffLineVoice.OnUploadReccordFileComplete, whose name is used as written.
    /// The empty handler is cached in uploadRecordFileComplete.
    /// </summary>
    public gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(LuaFunction func, LuaTable self, bool flag)
    {
        // The local follows the type's spelling, Reccord, while the cache field is
        // uploadRecordFileComplete. Both hold the same delegate type.
        gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete reccordFileComplete;
        if (func == null)
        {
            if (uploadRecordFileComplete == null)
            {
                // Three ignored parameters, matching OnUploadReccordFileComplete.
                uploadRecordFileComplete = (gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete) ((param0, param1, param2) => { });
            }
            reccordFileComplete = uploadRecordFileComplete;
        }
        else
        {
            // Non-null func: the handler gets a new wrapper, with self only when flag is true.
            if (!flag)
            {
                calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event reccordFileCompleteEvent = new calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(func);
                gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete reccordFileComplete1 = new gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete(reccordFileCompleteEvent.Call);
                reccordFileCompleteEvent.method = reccordFileComplete1.Method;
                return reccordFileComplete1;
            }
            calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event reccordFileCompleteEvent1 = new calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(func, self);
            gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete reccordFileComplete2 = new gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete(reccordFileCompleteEvent1.CallWithSelf);
            reccordFileCompleteEvent1.method = reccordFileComplete2.Method;
            return reccordFileComplete2;
        }
        return reccordFileComplete;
    }

    private bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(System.IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof (gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete), L, pos);
    }

    private void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete(System.IntPtr L, gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Same pattern for OffLineVoice.OnDownloadRecordFileComplete. The empty handler is cached in
    /// downloadRecordFileComplete.
    /// </summary>
    public gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(LuaFunction func, LuaTable self, bool flag)
    {
        gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete recordFileComplete;
        if (func == null)
        {
            if (downloadRecordFileComplete == null)
            {
                // Three ignored parameters, matching OnDownloadRecordFileComplete.
                downloadRecordFileComplete = (gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete) ((param0, param1, param2) => { });
            }
            recordFileComplete = downloadRecordFileComplete;
        }
        else
        {
            if (!flag)
            {
                calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event recordFileCompleteEvent = new calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(func);
                gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete recordFileComplete1 = new gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete(recordFileCompleteEvent.Call);
                // As in every factory in this class, the delegate is built before method is set,
                // because Method is read from that delegate.
                recordFileCompleteEvent.method = recordFileComplete1.Method;
                return recordFileComplete1;
            }
            calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event recordFileCompleteEvent1 = new calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(func, self);
            gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete recordFileComplete2 = new gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete(recordFileCompleteEvent1.CallWithSelf);
            recordFileCompleteEvent1.method = recordFileComplete2.Method;
            return recordFileComplete2;
        }
        return recordFileComplete;
    }

    private bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(System.IntPtr L, int pos)
    {
        // Same stack check, for the download-complete delegate type.
        return TypeChecker.CheckDelegateType(typeof (gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete), L, pos);
    }

    private void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete(System.IntPtr L, gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete o)
    {
        // Hands o to ToLua.Push. No cache field or wrapper is involved when pushing.
        ToLua.Push(L, o);
    }
}
