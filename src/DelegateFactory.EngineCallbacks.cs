/*
 * Builds C# delegates of several engine, tween and UI callback types that forward their calls to
 * Lua functions, and lets the binding layer test for and push such delegates on a Lua stack. Each
 * factory method follows the same path. A null function yields a lazily created do-nothing
 * delegate cached in a field. Otherwise the function is wrapped in a matching event object, and
 * its Call or CallWithSelf method is bound depending on the flag. The wrapper's method field is
 * set from the bound delegate before it is returned. Each Check method passes the exact delegate
 * type to TypeChecker.CheckDelegateType, and each Push method hands the delegate to ToLua.Push.
 */
using System;
using System.Reflection;using System.Collections.Generic;using LuaInterface;using Debugger = LuaInterface.Debugger;


public partial class DelegateFactory
{
    /// <summary>
    /// Returns a DOSetter&lt;RectOffset&gt; that forwards each set call to the given Lua function.
    /// The self table is read only when flag is true; with a null func neither self nor flag
    /// matters.
    /// </summary>
    public DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(LuaFunction func, LuaTable self, Boolean flag)
    {
        // A null func short-circuits to a shared do-nothing setter, so the caller still receives a
        // non-null delegate and any RectOffset passed to it is discarded.
        if (func == null)
        {
            // The no-op is built on the first null request and kept in the field. Later null
            // requests return that same instance, so a handler added with it can be removed again
            // with the value this method returns.
            if (rectOffsetSetter == null)
            {
                rectOffsetSetter = delegate(UnityEngine.RectOffset param0)
                {
                };
            }

            return rectOffsetSetter;
        }

        // With flag false, the wrapper is built from func alone and self is ignored, even when it
        // is non-null.
        if (flag == false)
        {
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.Call;
            // Records on the wrapper the MethodInfo of the Call method just bound. This must come
            // after the delegate is created, because result.Method is read from that delegate.
            target.method = result.Method;
            return result;
        }
        else
        {
            // With flag true, the wrapper also receives self and CallWithSelf is bound instead of
            // Call. Nothing here checks self for null.
            DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event target = new DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(func, self);
            DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Reports whether the Lua value at stack index pos can be used as this exact
    /// DOSetter&lt;RectOffset&gt; type, as decided by TypeChecker.CheckDelegateType.
    /// </summary>
    private bool Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>), L, pos);
    }

    /// <summary>
    /// Hands the delegate to ToLua.Push for state L; this method does no wrapping or conversion of
    /// its own.
    /// </summary>
    private void Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset(IntPtr L, DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a parameterless LowMemoryCallback bound to a Lua function, following the same null,
    /// plain and with-self paths as the other factories.
    /// </summary>
    public UnityEngine.Application.LowMemoryCallback UnityEngine_Application_LowMemoryCallback(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (lowMemoryCallback == null)
            {
                // The callback has no parameters, so the fallback is an empty parameterless
                // delegate stored for reuse.
                lowMemoryCallback = delegate()
                {
                };
            }

            return lowMemoryCallback;
        }

        // Example: arguments (f, null, false) give a delegate to Call on a wrapper holding only f,
        // while (f, t, true) give a delegate to CallWithSelf on a wrapper holding f and t.
        if (flag == false)
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func);
            UnityEngine.Application.LowMemoryCallback result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Application_LowMemoryCallback_Event target = new UnityEngine_Application_LowMemoryCallback_Event(func, self);
            UnityEngine.Application.LowMemoryCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The closed delegate type is passed as a Type object, so the check is against
    /// LowMemoryCallback itself and not a general delegate.
    /// </summary>
    private bool Check_UnityEngine_Application_LowMemoryCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LowMemoryCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LowMemoryCallback(IntPtr L, UnityEngine.Application.LowMemoryCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a LogCallback, which receives two strings and a LogType, from a Lua function or from
    /// nothing.
    /// </summary>
    public UnityEngine.Application.LogCallback UnityEngine_Application_LogCallback(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (logCallback == null)
            {
                // The fallback accepts all three arguments and ignores them, so with a null func
                // anything routed to this delegate produces no effect.
                logCallback = delegate(System.String param0, System.String param1, UnityEngine.LogType param2)
                {
                };
            }

            return logCallback;
        }

        if (flag == false)
        {
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func);
            UnityEngine.Application.LogCallback result = target.Call;
            // Done for every non-null func, so each wrapper returned by this factory carries the
            // MethodInfo of whichever method it was bound through.
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same construction as the plain branch plus self, so the two branches differ only in
            // the wrapper constructor and the bound method.
            UnityEngine_Application_LogCallback_Event target = new UnityEngine_Application_LogCallback_Event(func, self);
            UnityEngine.Application.LogCallback result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Application_LogCallback(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Application.LogCallback), L, pos);
    }

    private void Push_UnityEngine_Application_LogCallback(IntPtr L, UnityEngine.Application.LogCallback o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an Action&lt;AsyncOperation&gt; that calls into Lua, or the cached no-op when no
    /// function is given.
    /// </summary>
    public System.Action<UnityEngine.AsyncOperation> System_Action_UnityEngine_AsyncOperation(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (asyncOperationAction == null)
            {
                asyncOperationAction = delegate(UnityEngine.AsyncOperation param0)
                {
                };
            }

            return asyncOperationAction;
        }

        if (flag == false)
        {
            // A new wrapper is created on every call with a non-null func. Two requests for the
            // same Lua function therefore give two distinct delegate instances, unlike the shared
            // no-op.
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func);
            System.Action<UnityEngine.AsyncOperation> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Action_UnityEngine_AsyncOperation_Event target = new System_Action_UnityEngine_AsyncOperation_Event(func, self);
            System.Action<UnityEngine.AsyncOperation> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The closed generic type Action&lt;AsyncOperation&gt; is checked, not the open
    /// Action&lt;T&gt;, so the type argument is part of what TypeChecker compares.
    /// </summary>
    private bool Check_System_Action_UnityEngine_AsyncOperation(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<UnityEngine.AsyncOperation>), L, pos);
    }

    private void Push_System_Action_UnityEngine_AsyncOperation(IntPtr L, System.Action<UnityEngine.AsyncOperation> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a two-argument UnityAction taking a Scene and a LoadSceneMode, with its own cached
    /// no-op separate from the other Scene-based factories.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (sceneLoadedAction == null)
            {
                // The fallback takes both parameters so that it matches the delegate signature
                // exactly, and does nothing with them.
                sceneLoadedAction = delegate(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
                {
                };
            }

            return sceneLoadedAction;
        }

        if (flag == false)
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Because each Check passes its own closed type, this one differs from the single-Scene and
    /// Scene-pair checks that follow, even though all three involve Scene.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a single-argument UnityAction&lt;Scene&gt;. Its no-op is cached in a field of its
    /// own, so it never shares an instance with the two-argument Scene delegates.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (sceneAction == null)
            {
                sceneAction = delegate(UnityEngine.SceneManagement.Scene param0)
                {
                };
            }

            return sceneAction;
        }

        if (flag == false)
        {
            // Binds Call of a fresh wrapper holding func. The returned delegate's Target is that
            // wrapper, which is what keeps the Lua function reachable from C#.
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UnityAction taking two Scene values, with the same three-way choice between the
    /// cached no-op, Call and CallWithSelf.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (sceneChangedAction == null)
            {
                sceneChangedAction = delegate(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
                {
                };
            }

            return sceneChangedAction;
        }

        if (flag == false)
        {
            // The wrapper type is specific to the Scene-pair signature, so its Call method has the
            // two-Scene shape that the assignment on the next line requires.
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event target = new UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a parameterless NavMesh OnNavMeshPreUpdate delegate from a Lua function or from
    /// nothing.
    /// </summary>
    public UnityEngine.AI.NavMesh.OnNavMeshPreUpdate UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (navMeshPreUpdate == null)
            {
                // Like the low-memory fallback it takes no parameters, but it lives in its own
                // field, so the two no-ops are distinct objects.
                navMeshPreUpdate = delegate()
                {
                };
            }

            return navMeshPreUpdate;
        }

        if (flag == false)
        {
            // A plain binding: self is never consulted on this path, whatever value the caller
            // passed.
            UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event target = new UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(func);
            UnityEngine.AI.NavMesh.OnNavMeshPreUpdate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event target = new UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(func, self);
            UnityEngine.AI.NavMesh.OnNavMeshPreUpdate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.AI.NavMesh.OnNavMeshPreUpdate), L, pos);
    }

    private void Push_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate(IntPtr L, UnityEngine.AI.NavMesh.OnNavMeshPreUpdate o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds an InputField OnValidateInput delegate. Unlike the action-style factories above, this
    /// delegate returns a char, so the fallback must produce a value.
    /// </summary>
    public UnityEngine.UI.InputField.OnValidateInput UnityEngine_UI_InputField_OnValidateInput(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (validateInput == null)
            {
                // The fallback ignores the string, the int and the incoming char, and always
                // returns the null character, which is the default char value.
                validateInput = delegate(System.String param0, Int32 param1, Char param2)
                {
                    return '\0';
                };
            }

            return validateInput;
        }

        if (flag == false)
        {
            // With a func present, the char result is whatever the wrapper's Call produces from
            // the Lua side; this method does not inspect or adjust it.
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func);
            UnityEngine.UI.InputField.OnValidateInput result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_UI_InputField_OnValidateInput_Event target = new UnityEngine_UI_InputField_OnValidateInput_Event(func, self);
            UnityEngine.UI.InputField.OnValidateInput result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The check targets the nested delegate type InputField.OnValidateInput exactly.
    /// </summary>
    private bool Check_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.UI.InputField.OnValidateInput), L, pos);
    }

    private void Push_UnityEngine_UI_InputField_OnValidateInput(IntPtr L, UnityEngine.UI.InputField.OnValidateInput o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a Func from ILayoutElement to float, the second factory here whose delegate returns a
    /// value.
    /// </summary>
    public Func<UnityEngine.UI.ILayoutElement, System.Single> System_Func_UnityEngine_UI_ILayoutElement_float(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (layoutElementFunc == null)
            {
                // The fallback returns 0f for any element, including a null one, since it never
                // reads its argument.
                layoutElementFunc = delegate(UnityEngine.UI.ILayoutElement param0)
                {
                    return 0f;
                };
            }

            return layoutElementFunc;
        }

        if (flag == false)
        {
            // The Func's float result comes from the wrapper's Call, so the Lua function's return
            // value decides it whenever func is non-null.
            System_Func_UnityEngine_UI_ILayoutElement_float_Event target = new System_Func_UnityEngine_UI_ILayoutElement_float_Event(func);
            Func<UnityEngine.UI.ILayoutElement, System.Single> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            System_Func_UnityEngine_UI_ILayoutElement_float_Event target = new System_Func_UnityEngine_UI_ILayoutElement_float_Event(func, self);
            Func<UnityEngine.UI.ILayoutElement, System.Single> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks against Func&lt;ILayoutElement, Single&gt;; a Func with a different argument or
    /// result type is a different closed type here.
    /// </summary>
    private bool Check_System_Func_UnityEngine_UI_ILayoutElement_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(Func<UnityEngine.UI.ILayoutElement, System.Single>), L, pos);
    }

    private void Push_System_Func_UnityEngine_UI_ILayoutElement_float(IntPtr L, Func<UnityEngine.UI.ILayoutElement, System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UnityAction&lt;BaseEventData&gt; for event-system callbacks, with its own cached
    /// no-op.
    /// </summary>
    public UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (baseEventDataAction == null)
            {
                baseEventDataAction = delegate(UnityEngine.EventSystems.BaseEventData param0)
                {
                };
            }

            return baseEventDataAction;
        }

        if (flag == false)
        {
            // Constructed from func alone. Setting the wrapper's method field afterwards is the
            // same step every non-null branch in this class performs.
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func);
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event target = new UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(func, self);
            UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// The check passes the closed UnityAction&lt;BaseEventData&gt; type, separate from the other
    /// UnityAction instantiations handled in this class.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData(IntPtr L, UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UnityAction taking an EasyTouch Gesture, which follows the same null, plain and
    /// with-self paths.
    /// </summary>
    public UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (gestureAction == null)
            {
                // The fallback discards the Gesture, so a null func yields a handler that reacts
                // to nothing.
                gestureAction = delegate(HedgehogTeam.EasyTouch.Gesture param0)
                {
                };
            }

            return gestureAction;
        }

        if (flag == false)
        {
            UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event target = new UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(func);
            UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // The with-self path pairs func and self in a single wrapper; flag alone decides which
            // path is used, even if self is null.
            UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event target = new UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(func, self);
            UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture(IntPtr L, UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UnityAction taking a string and an int, with its own cached no-op for the null
    /// case.
    /// </summary>
    public UnityEngine.Events.UnityAction<System.String, System.Int32> UnityEngine_Events_UnityAction_string_int(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (unityActionStringInt == null)
            {
                // The no-op matches the string and int signature exactly and does nothing with
                // either argument, including a null string.
                unityActionStringInt = delegate(System.String param0, Int32 param1)
                {
                };
            }

            return unityActionStringInt;
        }

        if (flag == false)
        {
            UnityEngine_Events_UnityAction_string_int_Event target = new UnityEngine_Events_UnityAction_string_int_Event(func);
            UnityEngine.Events.UnityAction<System.String, System.Int32> result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            UnityEngine_Events_UnityAction_string_int_Event target = new UnityEngine_Events_UnityAction_string_int_Event(func, self);
            UnityEngine.Events.UnityAction<System.String, System.Int32> result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    /// <summary>
    /// Checks for the closed UnityAction&lt;String, Int32&gt; type, so argument order is part of
    /// the match.
    /// </summary>
    private bool Check_UnityEngine_Events_UnityAction_string_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Events.UnityAction<System.String, System.Int32>), L, pos);
    }

    private void Push_UnityEngine_Events_UnityAction_string_int(IntPtr L, UnityEngine.Events.UnityAction<System.String, System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds the scroller's CellViewVisibilityChangedDelegate, which receives a cell view, from a
    /// Lua function or from nothing.
    /// </summary>
    public EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(LuaFunction func, LuaTable self, Boolean flag)
    {
        if (func == null)
        {
            if (cellViewVisibilityChanged == null)
            {
                // The fallback takes the cell view and ignores it. It is cached like every other
                // no-op in this class and returned on each null request.
                cellViewVisibilityChanged = delegate(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
                {
                };
            }

            return cellViewVisibilityChanged;
        }

        if (flag == false)
        {
            EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event target = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func);
            EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate result = target.Call;
            target.method = result.Method;
            return result;
        }
        else
        {
            // Same with-self construction as the other factories; the returned delegate's Target
            // is the wrapper holding both func and self.
            EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event target = new EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(func, self);
            EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate result = target.CallWithSelf;
            target.method = result.Method;
            return result;
        }
    }

    private bool Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate), L, pos);
    }

    /// <summary>
    /// The last Push helper, like the others, passes the delegate to ToLua.Push unchanged.
    /// </summary>
    private void Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate(IntPtr L, EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate o)
    {
        ToLua.Push(L, o);
    }
}
