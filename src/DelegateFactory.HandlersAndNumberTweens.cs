/*
 * Turns Lua functions into typed .NET delegates, and moves those delegates across a Lua state. It
 * covers a vote handler, Unity's VideoPlayer event callbacks, a string action, and DOTween
 * getter/setter pairs for float, double, int, uint, long and ulong. Every factory method makes the
 * same three-way choice. A null LuaFunction yields a lazily created do-nothing delegate cached in
 * a field of the partial class. Otherwise a per-type _Event wrapper is built around the function,
 * plus the self table when flag is true, and a new delegate is bound to the wrapper's CallWithSelf
 * or Call. The delegate's MethodInfo is then written back into the wrapper's method field, while
 * the Check_ methods query TypeChecker and the Push_ methods hand delegates to ToLua.Push.
 */
using System;
using LuaInterface;

public partial class DelegateFactory
{
    /// <summary>
    /// Sends the handler to ToLua.Push on state L. Which Push overload runs is fixed at compile
    /// time by the static type of o, and o is passed along as given, null included.
    /// </summary>
    void Push_calrivio_UtilEventHandler(IntPtr L, calrivio.UtilEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds a UtilVoteHandler that runs func. Traced through the branches: (null, t, true) and
    /// (null, null, false) both return the same cached fallback, so self and flag only matter when
    /// func is set. (f, t, true) binds CallWithSelf on a wrapper holding f and t, and (f, t, false)
    /// binds Call on a wrapper holding only f.
    /// </summary>
    public calrivio.UtilVoteHandler calrivio_UtilVoteHandler(LuaFunction func, LuaTable self, bool flag)
    {
		// A null func is the only case that hands back a shared instance. Both other branches
		// allocate a fresh wrapper and a fresh delegate on every call, so two calls with the same
		// func give two distinct delegates.
		if(func == null)
		{
			// The fallback is created on first use and reused afterwards. Because the same object
			// comes back each time, comparing or removing it as a delegate works across separate
			// null requests.
			if(utilVoteHandler == null)
			{
				// When no Lua function is supplied, the fallback answers false for any IEventArgs,
				// including null.
				utilVoteHandler = (calrivio.IEventArgs param0) =>
				{
					return false;
				};
			}
			return utilVoteHandler;
		}
		else if (flag)
		{
			// With flag set, the wrapper receives self alongside func, and the delegate targets
			// CallWithSelf rather than Call.
			DelegateFactory.calrivio_UtilVoteHandler_Event target = new DelegateFactory.calrivio_UtilVoteHandler_Event(func, self);
			calrivio.UtilVoteHandler result = new calrivio.UtilVoteHandler(target.CallWithSelf);
			// Result.Method can only be read after the delegate exists, so this write must follow
			// construction. It stores the MethodInfo of the bound method, CallWithSelf on this
			// path, in the wrapper.
			target.method = result.Method;
			return result;
		}
		else
		{
			// Without flag the wrapper is given func alone, so a non-null self passed by the
			// caller is dropped here.
			DelegateFactory.calrivio_UtilVoteHandler_Event target = new DelegateFactory.calrivio_UtilVoteHandler_Event(func);
			calrivio.UtilVoteHandler result = new calrivio.UtilVoteHandler(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Returns TypeChecker.CheckDelegateType's verdict on whether stack index pos of L fits the
    /// exact UtilVoteHandler type.
    /// </summary>
    bool Check_calrivio_UtilVoteHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(calrivio.UtilVoteHandler), L, pos);
    }

    /// <summary>
    /// Hands a UtilVoteHandler to ToLua.Push for L. The overload is chosen by the parameter's
    /// static type.
    /// </summary>
    void Push_calrivio_UtilVoteHandler(IntPtr L, calrivio.UtilVoteHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds VideoPlayer.EventHandler delegates, the single-argument signature taking the player.
    /// The null, flag-true and flag-false cases behave as in the vote handler factory above.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.EventHandler UnityEngine_Video_VideoPlayer_EventHandler(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Cached once, the no-op handler is returned for every later call with a null func.
			if(videoEventHandler == null)
			{
				// The fallback ignores the VideoPlayer it receives and does nothing.
				videoEventHandler = (UnityEngine.Video.VideoPlayer param0) =>
				{
					return;
				};
			}
			return videoEventHandler;
		}
		else if (flag)
		{
			// Self travels into the wrapper only on this branch, paired with CallWithSelf.
			DelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event(func, self);
			UnityEngine.Video.VideoPlayer.EventHandler result = new UnityEngine.Video.VideoPlayer.EventHandler(target.CallWithSelf);
			// Records the bound method's MethodInfo after the delegate is built, since it is not
			// available earlier.
			target.method = result.Method;
			return result;
		}
		else
		{
			// Plain Call binding: the wrapper knows func but not self.
			DelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_EventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.EventHandler result = new UnityEngine.Video.VideoPlayer.EventHandler(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Delegates the type test for stack slot pos to TypeChecker with the exact
    /// VideoPlayer.EventHandler type.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.EventHandler), L, pos);
    }

    /// <summary>
    /// Pushes the handler onto L through ToLua.Push.
    /// </summary>
    void Push_UnityEngine_Video_VideoPlayer_EventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.EventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds VideoPlayer.ErrorEventHandler delegates, which receive the player and a message
    /// string. The branch rules match the other factories: null func gives the cached no-op, and
    /// flag picks CallWithSelf over Call.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.ErrorEventHandler UnityEngine_Video_VideoPlayer_ErrorEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// The cached error fallback is created lazily and shared by every null-func request.
			if(videoErrorEventHandler == null)
			{
				// Both the player and the message are discarded, so errors routed here are
				// silently dropped.
				videoErrorEventHandler = (UnityEngine.Video.VideoPlayer param0, System.String param1) =>
				{
					return;
				};
			}
			return videoErrorEventHandler;
		}
		else if (flag)
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func, self);
			UnityEngine.Video.VideoPlayer.ErrorEventHandler result = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(target.CallWithSelf);
			// Written after construction because the MethodInfo comes from the finished delegate.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(func);
			// Self is not kept on this path.
			UnityEngine.Video.VideoPlayer.ErrorEventHandler result = new UnityEngine.Video.VideoPlayer.ErrorEventHandler(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for an ErrorEventHandler at stack index pos, done by TypeChecker.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.ErrorEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds VideoPlayer.FrameReadyEventHandler delegates, whose second argument is a 64-bit frame
    /// index. Same three-way selection as above.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.FrameReadyEventHandler UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// First null request creates the fallback, and later ones return the same instance.
			if(videoFrameReadyEventHandler == null)
			{
				// The fallback accepts any player and frame number, for example frame 0 or
				// long.MaxValue, and does nothing.
				videoFrameReadyEventHandler = (UnityEngine.Video.VideoPlayer param0, System.Int64 param1) =>
				{
					return;
				};
			}
			return videoFrameReadyEventHandler;
		}
		else if (flag)
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func, self);
			UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(target.CallWithSelf);
			// Links the wrapper to the MethodInfo of its own CallWithSelf.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.FrameReadyEventHandler result = new UnityEngine.Video.VideoPlayer.FrameReadyEventHandler(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Checks stack slot pos of L against FrameReadyEventHandler via TypeChecker.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.FrameReadyEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds VideoPlayer.TimeEventHandler delegates, whose second argument is a double time value.
    /// Null func returns the cached no-op, and flag decides whether self reaches the wrapper.
    /// </summary>
    public UnityEngine.Video.VideoPlayer.TimeEventHandler UnityEngine_Video_VideoPlayer_TimeEventHandler(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			if(videoTimeEventHandler == null)
			{
				// The fallback discards both the player and the time.
				videoTimeEventHandler = (UnityEngine.Video.VideoPlayer param0, System.Double param1) =>
				{
					return;
				};
			}
			return videoTimeEventHandler;
		}
		else if (flag)
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func, self);
			UnityEngine.Video.VideoPlayer.TimeEventHandler result = new UnityEngine.Video.VideoPlayer.TimeEventHandler(target.CallWithSelf);
			// Stores CallWithSelf's MethodInfo on the wrapper once the delegate exists.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event target = new DelegateFactory.UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(func);
			UnityEngine.Video.VideoPlayer.TimeEventHandler result = new UnityEngine.Video.VideoPlayer.TimeEventHandler(target.Call);
			// Stores Call's MethodInfo on the wrapper.
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Asks TypeChecker whether index pos holds a TimeEventHandler.
    /// </summary>
    bool Check_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler), L, pos);
    }

    void Push_UnityEngine_Video_VideoPlayer_TimeEventHandler(IntPtr L, UnityEngine.Video.VideoPlayer.TimeEventHandler o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds Action&lt;string&gt; delegates over func. A null func returns one shared action that
    /// ignores its string, null included.
    /// </summary>
    public System.Action<System.String> System_Action_string(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Lazily filled, then reused for every later null func.
			if(actionString == null)
			{
				actionString = (System.String param0) =>
				{
					return;
				};
			}
			return actionString;
		}
		else if (flag)
		{
			// Flag true: the wrapper holds func and self, and the action calls CallWithSelf.
			DelegateFactory.System_Action_string_Event target = new DelegateFactory.System_Action_string_Event(func, self);
			System.Action<System.String> result = new System.Action<System.String>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			// Flag false: the wrapper holds only func, and the action calls Call.
			DelegateFactory.System_Action_string_Event target = new DelegateFactory.System_Action_string_Event(func);
			System.Action<System.String> result = new System.Action<System.String>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// The check uses the closed type Action&lt;string&gt;, so other Action instantiations are a
    /// different type to TypeChecker.
    /// </summary>
    bool Check_System_Action_string(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(System.Action<System.String>), L, pos);
    }

    void Push_System_Action_string(IntPtr L, System.Action<System.String> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds DOTween DOGetter&lt;float&gt; delegates. With a null func, every caller reading
    /// through the shared fallback gets 0f. Otherwise each call wraps func, with self when flag is
    /// true, in a new getter.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Single> DG_Tweening_Core_DOGetter_float(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Created once, the zero-returning getter is then returned on every null request.
			if(floatGetter == null)
			{
				floatGetter = () =>
				{
					// The constant 0 is cast to float so the lambda matches DOGetter<float>'s
					// return type.
					return (System.Single)0;
				};
			}
			return floatGetter;
		}
		else if (flag)
		{
			// Only this branch passes self, which pairs with CallWithSelf below.
			DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func, self);
			DG.Tweening.Core.DOGetter<System.Single> result = new DG.Tweening.Core.DOGetter<System.Single>(target.CallWithSelf);
			// MethodInfo of the bound CallWithSelf, readable only after the delegate is created.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_float_Event(func);
			DG.Tweening.Core.DOGetter<System.Single> result = new DG.Tweening.Core.DOGetter<System.Single>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Tests stack slot pos against DOGetter&lt;float&gt; through TypeChecker.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_float(IntPtr L, DG.Tweening.Core.DOGetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// Builds DOSetter&lt;float&gt; delegates. With a null func the shared fallback swallows every
    /// value written to it, for example 3.5f, so nothing changes anywhere.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Single> DG_Tweening_Core_DOSetter_float(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// The no-op setter is made on first use and shared thereafter.
			if(floatSetter == null)
			{
				floatSetter = (System.Single param0) =>
				{
					return;
				};
			}
			return floatSetter;
		}
		else if (flag)
		{
			// Wraps func together with self for the CallWithSelf binding.
			DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func, self);
			DG.Tweening.Core.DOSetter<System.Single> result = new DG.Tweening.Core.DOSetter<System.Single>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			// Wraps func alone, and self is dropped.
			DelegateFactory.DG_Tweening_Core_DOSetter_float_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_float_Event(func);
			DG.Tweening.Core.DOSetter<System.Single> result = new DG.Tweening.Core.DOSetter<System.Single>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Tests stack slot pos against DOSetter&lt;float&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_float(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Single>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_float(IntPtr L, DG.Tweening.Core.DOSetter<System.Single> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOGetter&lt;double&gt; counterpart of the float getter factory. The null-func fallback
    /// returns 0.0 on every read.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Double> DG_Tweening_Core_DOGetter_double(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// A single lazily built instance serves all null requests.
			if(doubleGetter == null)
			{
				doubleGetter = () =>
				{
					return (System.Double)0;
				};
			}
			return doubleGetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func, self);
			DG.Tweening.Core.DOGetter<System.Double> result = new DG.Tweening.Core.DOGetter<System.Double>(target.CallWithSelf);
			// Stores the MethodInfo of the bound CallWithSelf after construction.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_double_Event(func);
			DG.Tweening.Core.DOGetter<System.Double> result = new DG.Tweening.Core.DOGetter<System.Double>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Delegates the DOGetter&lt;double&gt; type test to TypeChecker.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_double(IntPtr L, DG.Tweening.Core.DOGetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOSetter&lt;double&gt; factory. The null fallback ignores the written value, and a real func
    /// gets a new wrapper per call.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Double> DG_Tweening_Core_DOSetter_double(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Created once and then reused.
			if(doubleSetter == null)
			{
				doubleSetter = (System.Double param0) =>
				{
					return;
				};
			}
			return doubleSetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func, self);
			DG.Tweening.Core.DOSetter<System.Double> result = new DG.Tweening.Core.DOSetter<System.Double>(target.CallWithSelf);
			// Back-fills the wrapper's method from the new delegate.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_double_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_double_Event(func);
			DG.Tweening.Core.DOSetter<System.Double> result = new DG.Tweening.Core.DOSetter<System.Double>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for DOSetter&lt;double&gt; at index pos.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_double(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Double>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_double(IntPtr L, DG.Tweening.Core.DOSetter<System.Double> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOGetter&lt;int&gt; factory. The null-func fallback yields 0 for every read.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int32> DG_Tweening_Core_DOGetter_int(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Shared zero getter, filled lazily.
			if(intGetter == null)
			{
				intGetter = () =>
				{
					return (System.Int32)0;
				};
			}
			return intGetter;
		}
		else if (flag)
		{
			// Self goes into the wrapper only when flag is true.
			DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func, self);
			DG.Tweening.Core.DOGetter<System.Int32> result = new DG.Tweening.Core.DOGetter<System.Int32>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_int_Event(func);
			DG.Tweening.Core.DOGetter<System.Int32> result = new DG.Tweening.Core.DOGetter<System.Int32>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Checks stack slot pos against DOGetter&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_int(IntPtr L, DG.Tweening.Core.DOGetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOSetter&lt;int&gt; factory. Values written through the null fallback, such as -1 or 42, are
    /// discarded.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int32> DG_Tweening_Core_DOSetter_int(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Cached no-op, created on first null request.
			if(intSetter == null)
			{
				intSetter = (System.Int32 param0) =>
				{
					return;
				};
			}
			return intSetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func, self);
			DG.Tweening.Core.DOSetter<System.Int32> result = new DG.Tweening.Core.DOSetter<System.Int32>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			// No self on this path; the setter runs func through Call.
			DelegateFactory.DG_Tweening_Core_DOSetter_int_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_int_Event(func);
			DG.Tweening.Core.DOSetter<System.Int32> result = new DG.Tweening.Core.DOSetter<System.Int32>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for DOSetter&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_int(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_int(IntPtr L, DG.Tweening.Core.DOSetter<System.Int32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOGetter&lt;uint&gt; factory. The null fallback returns 0u, the unsigned zero.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt32> DG_Tweening_Core_DOGetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Built once and shared by later null requests.
			if(uintGetter == null)
			{
				uintGetter = () =>
				{
					return (System.UInt32)0;
				};
			}
			return uintGetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func, self);
			// Binds CallWithSelf on a wrapper that holds both func and self.
			DG.Tweening.Core.DOGetter<System.UInt32> result = new DG.Tweening.Core.DOGetter<System.UInt32>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_uint_Event(func);
			DG.Tweening.Core.DOGetter<System.UInt32> result = new DG.Tweening.Core.DOGetter<System.UInt32>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Checks index pos against DOGetter&lt;uint&gt;, which is a different closed type from
    /// DOGetter&lt;int&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_uint(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOSetter&lt;uint&gt; factory with the same null, flag-true and flag-false handling as the
    /// other setters.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt32> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Lazily created shared no-op.
			if(uintSetter == null)
			{
				uintSetter = (System.UInt32 param0) =>
				{
					return;
				};
			}
			return uintSetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func, self);
			DG.Tweening.Core.DOSetter<System.UInt32> result = new DG.Tweening.Core.DOSetter<System.UInt32>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_uint_Event(func);
			// Call binding; the wrapper was built from func only.
			DG.Tweening.Core.DOSetter<System.UInt32> result = new DG.Tweening.Core.DOSetter<System.UInt32>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for DOSetter&lt;uint&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt32>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt32> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOGetter&lt;long&gt; factory. The null-func fallback gives 0L.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.Int64> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Created on first use and reused afterwards.
			if(longGetter == null)
			{
				longGetter = () =>
				{
					return (System.Int64)0;
				};
			}
			return longGetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func, self);
			DG.Tweening.Core.DOGetter<System.Int64> result = new DG.Tweening.Core.DOGetter<System.Int64>(target.CallWithSelf);
			// MethodInfo from the finished delegate is copied to the wrapper.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_long_Event(func);
			DG.Tweening.Core.DOGetter<System.Int64> result = new DG.Tweening.Core.DOGetter<System.Int64>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Checks stack slot pos against DOGetter&lt;long&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.Int64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DG.Tweening.Core.DOGetter<System.Int64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOSetter&lt;long&gt; factory. Writes through the null fallback have no effect.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.Int64> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			if(longSetter == null)
			{
				longSetter = (System.Int64 param0) =>
				{
					return;
				};
			}
			return longSetter;
		}
		else if (flag)
		{
			// Self is carried only on the flag branch.
			DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func, self);
			DG.Tweening.Core.DOSetter<System.Int64> result = new DG.Tweening.Core.DOSetter<System.Int64>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_long_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_long_Event(func);
			DG.Tweening.Core.DOSetter<System.Int64> result = new DG.Tweening.Core.DOSetter<System.Int64>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for DOSetter&lt;long&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.Int64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DG.Tweening.Core.DOSetter<System.Int64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOGetter&lt;ulong&gt; factory. The null fallback reads as 0UL.
    /// </summary>
    public DG.Tweening.Core.DOGetter<System.UInt64> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// Shared zero getter, built lazily.
			if(ulongGetter == null)
			{
				ulongGetter = () =>
				{
					return (System.UInt64)0;
				};
			}
			return ulongGetter;
		}
		else if (flag)
		{
			// Wrapper built with func and self for CallWithSelf.
			DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func, self);
			DG.Tweening.Core.DOGetter<System.UInt64> result = new DG.Tweening.Core.DOGetter<System.UInt64>(target.CallWithSelf);
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOGetter_ulong_Event(func);
			DG.Tweening.Core.DOGetter<System.UInt64> result = new DG.Tweening.Core.DOGetter<System.UInt64>(target.Call);
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Checks index pos against DOGetter&lt;ulong&gt;.
    /// </summary>
    bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOGetter<System.UInt64>), L, pos);
    }

    void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DG.Tweening.Core.DOGetter<System.UInt64> o)
    {
        ToLua.Push(L, o);
    }

    /// <summary>
    /// DOSetter&lt;ulong&gt; factory. A null func returns the cached fallback; otherwise a new
    /// wrapper and setter are made on every call.
    /// </summary>
    public DG.Tweening.Core.DOSetter<System.UInt64> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
    {
		if(func == null)
		{
			// The field ulongSetter holds this type's shared no-op setter and is filled the first time it
			// is needed.
			if(ulongSetter == null)
			{
				// The fallback ignores any ulong written to it, from 0 up to ulong.MaxValue.
				ulongSetter = (System.UInt64 param0) =>
				{
					return;
				};
			}
			return ulongSetter;
		}
		else if (flag)
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func, self);
			DG.Tweening.Core.DOSetter<System.UInt64> result = new DG.Tweening.Core.DOSetter<System.UInt64>(target.CallWithSelf);
			// Copies the MethodInfo of the bound CallWithSelf into the wrapper.
			target.method = result.Method;
			return result;
		}
		else
		{
			DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event target = new DelegateFactory.DG_Tweening_Core_DOSetter_ulong_Event(func);
			DG.Tweening.Core.DOSetter<System.UInt64> result = new DG.Tweening.Core.DOSetter<System.UInt64>(target.Call);
			// Copies the MethodInfo of the bound Call into the wrapper.
			target.method = result.Method;
			return result;
		}
    }

    /// <summary>
    /// Type test for DOSetter&lt;ulong&gt; at stack index pos.
    /// </summary>
    bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
    {
        return TypeChecker.CheckDelegateType(typeof(DG.Tweening.Core.DOSetter<System.UInt64>), L, pos);
    }

    /// <summary>
    /// Hands a DOSetter&lt;ulong&gt; to ToLua.Push for L.
    /// </summary>
    void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DG.Tweening.Core.DOSetter<System.UInt64> o)
    {
        ToLua.Push(L, o);
    }
}
