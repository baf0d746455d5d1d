/*
 * Turns Lua functions into typed C# callbacks for the OffLineVoice and RealTimeVoice delegates,
 * the UniWebView delegates and an Action over UniWebViewNativeResultPayload, and type-checks or
 * pushes such delegates on a Lua stack. Each factory method takes a LuaFunction, a LuaTable and a
 * flag. A null function yields a lazily cached no-op delegate. Otherwise a nested wrapper derived
 * from LuaDelegate is built, and one of its two instance methods is bound as the returned
 * delegate. The cached no-ops sit in fields of the partial class that every matching factory call
 * reads and fills. The nested wrapper classes at the end run the Lua call itself: they push
 * arguments, run a protected call, read any return value and close the call, in that order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;
public partial class DelegateFactory
{
	public static Dictionary<Type, DelegateCreate> dict = new Dictionary<Type, DelegateCreate>();
	static DelegateFactory factory = new DelegateFactory();

	/// <summary>
	/// Builds the C# OnPlayRecordFileComplete callback from a Lua function. With flag false the
	/// wrapper's Call is bound and the wrapper keeps only func. With flag true CallWithSelf is
	/// bound on a wrapper that also keeps the LuaTable, and the wrappers shown below push that
	/// table ahead of the other arguments. self is not used when flag is false, and flag is not
	/// used when func is null.
	/// </summary>
	public calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(LuaFunction func, LuaTable self, bool flag)
	{
		// A null Lua function still yields a non-null delegate, so C# code can invoke the result
		// without checking it for null.
		if (func == null)
		{
			// The no-op is made on the first null request and then reused, so every later null
			// request returns this same instance rather than a new one.
			if(playRecordFileComplete == null )
			{
				playRecordFileComplete = delegate(System.Boolean param0, System.String param1)
				{
				};
			}
			return playRecordFileComplete;
		}

		if (!flag)
		{
			calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(func);
			calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete result = target.Call;
			// Records on the wrapper the MethodInfo of the entry point just bound, which is Call
			// here. The wrapper object then carries which of its two methods the returned delegate
			// targets.
			target.method = result.Method;
			return result;
		}
		else
		{
			calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(func, self);
			calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete result = target.CallWithSelf;
			// The same record for the self-passing path, where result.Method is CallWithSelf.
			target.method = result.Method;
			return result;
		}

	}

	/// <summary>
	/// Reports whether the Lua value at index pos on the stack of state L can be taken as an
	/// OnPlayRecordFileComplete delegate. TypeChecker.CheckDelegateType makes the decision.
	/// </summary>
	private bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete), L, pos );
	}

	/// <summary>
	/// Pushes a C# OnPlayRecordFileComplete delegate onto the Lua stack of L through ToLua.Push, so
	/// Lua code can receive it.
	/// </summary>
	private void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// The same three-way choice as the factory above, applied to OnSpeechToText. A null func gives
	/// the cached no-op that takes a bool and two strings, flag false binds Call, and flag true
	/// binds CallWithSelf with the table kept on the wrapper.
	/// </summary>
	public calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// This is a shared cache: the first null request fills it and later ones reuse it.
			if(speechToText == null )
			{
				speechToText = delegate(System.Boolean param0, System.String param1, System.String param2)
				{
				};
			}
			return speechToText;
		}

		if (!flag)
		{
			calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(func);
			calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event target = new calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(func, self);
			calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	/// <summary>
	/// Type test for OnSpeechToText at stack index pos. Its result decides whether a Lua argument
	/// there may be converted to this delegate type.
	/// </summary>
	private bool Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText), L, pos );
	}

	private void Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText(IntPtr L, calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for OnJoinRoomComplete. Its no-op default accepts a bool, a string and an int and
	/// ignores all three.
	/// </summary>
	public calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(joinRoomComplete == null )
			{
				joinRoomComplete = delegate(System.Boolean param0, System.String param1, System.Int32 param2)
				{
				};
			}
			return joinRoomComplete;
		}

		// Without self the wrapper holds only func, so the Lua function receives just the
		// delegate's own arguments.
		if (!flag)
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(func);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(func, self);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete), L, pos );
	}

	private void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for OnQuitRoomComplete. Its default has the same bool, string and int shape as the
	/// join-room default but lives in a separate cached field, so the two never share an instance.
	/// </summary>
	public calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(quitRoomComplete == null )
			{
				quitRoomComplete = delegate(System.Boolean param0, System.String param1, System.Int32 param2)
				{
				};
			}
			return quitRoomComplete;
		}

		if (!flag)
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(func);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(func, self);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete), L, pos );
	}

	private void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for OnMemberVoice, whose callback takes an int array and an int.
	/// </summary>
	public calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(memberVoice == null )
			{
				// The default never reads the array, so a null or empty array passed to it raises
				// nothing.
				memberVoice = delegate(System.Int32[] param0, System.Int32 param1)
				{
				};
			}
			return memberVoice;
		}

		if (!flag)
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(func);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event target = new calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(func, self);
			calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	/// <summary>
	/// Type test for OnMemberVoice at stack index pos, done through TypeChecker like the other
	/// checks here.
	/// </summary>
	private bool Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice), L, pos );
	}

	private void Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice(IntPtr L, calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for UniWebView.PageStartedDelegate. The first parameter of each UniWebView callback
	/// built here is a UniWebView, and the cached defaults ignore it.
	/// </summary>
	public UniWebView.PageStartedDelegate UniWebView_PageStartedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(pageStarted == null )
			{
				pageStarted = delegate(UniWebView param0, System.String param1)
				{
				};
			}
			return pageStarted;
		}

		if (!flag)
		{
			UniWebView_PageStartedDelegate_Event target = new UniWebView_PageStartedDelegate_Event(func);
			UniWebView.PageStartedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_PageStartedDelegate_Event target = new UniWebView_PageStartedDelegate_Event(func, self);
			UniWebView.PageStartedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_PageStartedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.PageStartedDelegate), L, pos );
	}

	private void Push_UniWebView_PageStartedDelegate(IntPtr L, UniWebView.PageStartedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for PageFinishedDelegate. Its default accepts a UniWebView, an int and a string.
	/// </summary>
	public UniWebView.PageFinishedDelegate UniWebView_PageFinishedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(pageFinished == null )
			{
				pageFinished = delegate(UniWebView param0, System.Int32 param1, System.String param2)
				{
				};
			}
			return pageFinished;
		}

		if (!flag)
		{
			UniWebView_PageFinishedDelegate_Event target = new UniWebView_PageFinishedDelegate_Event(func);
			UniWebView.PageFinishedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_PageFinishedDelegate_Event target = new UniWebView_PageFinishedDelegate_Event(func, self);
			UniWebView.PageFinishedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_PageFinishedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.PageFinishedDelegate), L, pos );
	}

	private void Push_UniWebView_PageFinishedDelegate(IntPtr L, UniWebView.PageFinishedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// PageErrorReceivedDelegate has the same parameter list as PageFinishedDelegate but is a
	/// distinct delegate type. It therefore gets its own factory, cached default, check and push,
	/// and neither delegate can stand in for the other.
	/// </summary>
	public UniWebView.PageErrorReceivedDelegate UniWebView_PageErrorReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(pageErrorReceived == null )
			{
				pageErrorReceived = delegate(UniWebView param0, System.Int32 param1, System.String param2)
				{
				};
			}
			return pageErrorReceived;
		}

		if (!flag)
		{
			UniWebView_PageErrorReceivedDelegate_Event target = new UniWebView_PageErrorReceivedDelegate_Event(func);
			UniWebView.PageErrorReceivedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_PageErrorReceivedDelegate_Event target = new UniWebView_PageErrorReceivedDelegate_Event(func, self);
			UniWebView.PageErrorReceivedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_PageErrorReceivedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.PageErrorReceivedDelegate), L, pos );
	}

	private void Push_UniWebView_PageErrorReceivedDelegate(IntPtr L, UniWebView.PageErrorReceivedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for MessageReceivedDelegate. Its second parameter is a UniWebViewMessage rather than
	/// a string.
	/// </summary>
	public UniWebView.MessageReceivedDelegate UniWebView_MessageReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(messageReceived == null )
			{
				messageReceived = delegate(UniWebView param0, UniWebViewMessage param1)
				{
				};
			}
			return messageReceived;
		}

		if (!flag)
		{
			UniWebView_MessageReceivedDelegate_Event target = new UniWebView_MessageReceivedDelegate_Event(func);
			UniWebView.MessageReceivedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_MessageReceivedDelegate_Event target = new UniWebView_MessageReceivedDelegate_Event(func, self);
			UniWebView.MessageReceivedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_MessageReceivedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.MessageReceivedDelegate), L, pos );
	}

	private void Push_UniWebView_MessageReceivedDelegate(IntPtr L, UniWebView.MessageReceivedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for ShouldCloseDelegate. Of the delegates in this file, this is the one whose
	/// callback returns a value, so its default has to return one too.
	/// </summary>
	public UniWebView.ShouldCloseDelegate UniWebView_ShouldCloseDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(shouldClose == null )
			{
				// The no-op default answers false for any UniWebView it receives, so with a null
				// Lua function every ShouldClose query comes back false.
				shouldClose = delegate(UniWebView param0)
				{
					return false;
				};
			}
			return shouldClose;
		}

		if (!flag)
		{
			UniWebView_ShouldCloseDelegate_Event target = new UniWebView_ShouldCloseDelegate_Event(func);
			UniWebView.ShouldCloseDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_ShouldCloseDelegate_Event target = new UniWebView_ShouldCloseDelegate_Event(func, self);
			UniWebView.ShouldCloseDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	/// <summary>
	/// Type test for ShouldCloseDelegate at stack index pos.
	/// </summary>
	private bool Check_UniWebView_ShouldCloseDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.ShouldCloseDelegate), L, pos );
	}

	private void Push_UniWebView_ShouldCloseDelegate(IntPtr L, UniWebView.ShouldCloseDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for KeyCodeReceivedDelegate. Its default takes a UniWebView and an int key code and
	/// ignores both.
	/// </summary>
	public UniWebView.KeyCodeReceivedDelegate UniWebView_KeyCodeReceivedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(keyCodeReceived == null )
			{
				keyCodeReceived = delegate(UniWebView param0, System.Int32 param1)
				{
				};
			}
			return keyCodeReceived;
		}

		if (!flag)
		{
			UniWebView_KeyCodeReceivedDelegate_Event target = new UniWebView_KeyCodeReceivedDelegate_Event(func);
			UniWebView.KeyCodeReceivedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_KeyCodeReceivedDelegate_Event target = new UniWebView_KeyCodeReceivedDelegate_Event(func, self);
			UniWebView.KeyCodeReceivedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_KeyCodeReceivedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.KeyCodeReceivedDelegate), L, pos );
	}

	private void Push_UniWebView_KeyCodeReceivedDelegate(IntPtr L, UniWebView.KeyCodeReceivedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for OrientationChangedDelegate. Its second parameter is a
	/// UnityEngine.ScreenOrientation value.
	/// </summary>
	public UniWebView.OrientationChangedDelegate UniWebView_OrientationChangedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(orientationChanged == null )
			{
				orientationChanged = delegate(UniWebView param0, UnityEngine.ScreenOrientation param1)
				{
				};
			}
			return orientationChanged;
		}

		if (!flag)
		{
			UniWebView_OrientationChangedDelegate_Event target = new UniWebView_OrientationChangedDelegate_Event(func);
			UniWebView.OrientationChangedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_OrientationChangedDelegate_Event target = new UniWebView_OrientationChangedDelegate_Event(func, self);
			UniWebView.OrientationChangedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_OrientationChangedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.OrientationChangedDelegate), L, pos );
	}

	private void Push_UniWebView_OrientationChangedDelegate(IntPtr L, UniWebView.OrientationChangedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for OnWebContentProcessTerminatedDelegate. Its callback takes the UniWebView alone.
	/// </summary>
	public UniWebView.OnWebContentProcessTerminatedDelegate UniWebView_OnWebContentProcessTerminatedDelegate(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(webContentProcessTerminated == null )
			{
				webContentProcessTerminated = delegate(UniWebView param0)
				{
				};
			}
			return webContentProcessTerminated;
		}

		if (!flag)
		{
			UniWebView_OnWebContentProcessTerminatedDelegate_Event target = new UniWebView_OnWebContentProcessTerminatedDelegate_Event(func);
			UniWebView.OnWebContentProcessTerminatedDelegate result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			UniWebView_OnWebContentProcessTerminatedDelegate_Event target = new UniWebView_OnWebContentProcessTerminatedDelegate_Event(func, self);
			UniWebView.OnWebContentProcessTerminatedDelegate result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	private bool Check_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(UniWebView.OnWebContentProcessTerminatedDelegate), L, pos );
	}

	private void Push_UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L, UniWebView.OnWebContentProcessTerminatedDelegate o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Factory for a generic System.Action over UniWebViewNativeResultPayload rather than a
	/// delegate type declared by UniWebView. Its check and push below therefore name the closed
	/// generic type.
	/// </summary>
	public System.Action<UniWebViewNativeResultPayload> System_Action_UniWebViewNativeResultPayload(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			if(nativeResultPayloadAction == null )
			{
				nativeResultPayloadAction = delegate(UniWebViewNativeResultPayload param0)
				{
				};
			}
			return nativeResultPayloadAction;
		}

		if (!flag)
		{
			System_Action_UniWebViewNativeResultPayload_Event target = new System_Action_UniWebViewNativeResultPayload_Event(func);
			System.Action<UniWebViewNativeResultPayload> result = target.Call;
			target.method = result.Method;
			return result;
		}
		else
		{
			System_Action_UniWebViewNativeResultPayload_Event target = new System_Action_UniWebViewNativeResultPayload_Event(func, self);
			System.Action<UniWebViewNativeResultPayload> result = target.CallWithSelf;
			target.method = result.Method;
			return result;
		}

	}

	/// <summary>
	/// The check passes the closed generic Action type, so an Action over another payload type is
	/// tested as a different type.
	/// </summary>
	private bool Check_System_Action_UniWebViewNativeResultPayload(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType( typeof(System.Action<UniWebViewNativeResultPayload>), L, pos );
	}

	private void Push_System_Action_UniWebViewNativeResultPayload(IntPtr L, System.Action<UniWebViewNativeResultPayload> o)
	{
		ToLua.Push(L,o);
	}

	/// <summary>
	/// Wrapper for a parameterless DG.Tweening TweenCallback. The wrappers below share one shape:
	/// two constructors, one keeping only the Lua function and one also keeping a self table, and
	/// two entry points that match those constructors.
	/// </summary>
	class DG_Tweening_TweenCallback_Event:LuaDelegate
	{
		public DG_Tweening_TweenCallback_Event(LuaFunction func):base(func){}
		public DG_Tweening_TweenCallback_Event(LuaFunction func,LuaTable self):base(func,self){}

		public void Call()
		{
			// With no arguments and no return value, the whole call goes through LuaFunction.Call
			// and needs none of the explicit push steps.
			func.Call();
		}

		public void CallWithSelf()
		{
			// Self must be pushed, so the call is done step by step. BeginPCall opens it, self
			// becomes the only Lua argument, PCall runs the function and EndPCall closes the call,
			// and these steps must stay in this order.
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for System.Action with the same shape as the tween wrapper. Call uses the one-step
	/// path and CallWithSelf pushes self.
	/// </summary>
	class System_Action_Event:LuaDelegate
	{
		public System_Action_Event(LuaFunction func):base(func){}
		public System_Action_Event(LuaFunction func,LuaTable self):base(func,self){}

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for UnityAction, identical in behaviour to the System.Action wrapper above.
	/// </summary>
	class UnityEngine_Events_UnityAction_Event:LuaDelegate
	{
		public UnityEngine_Events_UnityAction_Event(LuaFunction func):base(func){}
		public UnityEngine_Events_UnityAction_Event(LuaFunction func,LuaTable self):base(func,self){}

		public void Call()
		{
			func.Call();
		}

		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Predicate over int. Both entry points return the Lua result as a C# bool.
	/// </summary>
	class System_Predicate_int_Event:LuaDelegate
	{
		public System_Predicate_int_Event(LuaFunction func):base(func){}
		public System_Predicate_int_Event(LuaFunction func,LuaTable self):base(func,self){}

		public bool Call(int param0)
		{
			// The int is the only argument the Lua function receives on this path.
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The Lua return value is read after PCall has run the function and before EndPCall
			// closes the call.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		public bool CallWithSelf(int param0)
		{
			func.BeginPCall();
			// Self is pushed before the int, so the Lua function sees self as its first argument
			// and the int as its second.
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wrapper for Action over int. It follows the predicate's push order but reads no return value
	/// before EndPCall.
	/// </summary>
	class System_Action_int_Event:LuaDelegate
	{
		public System_Action_int_Event(LuaFunction func):base(func){}
		public System_Action_int_Event(LuaFunction func,LuaTable self):base(func,self){}

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wrapper for Comparison over int. The Lua function's numeric result is meant to be negative,
	/// zero or positive depending on how the two ints order.
	/// </summary>
	class System_Comparison_int_Event:LuaDelegate
	{
		public System_Comparison_int_Event(LuaFunction func):base(func){}
		public System_Comparison_int_Event(LuaFunction func,LuaTable self):base(func,self){}

		public int Call(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			// CheckNumber yields the Lua number as a double, and the cast truncates toward zero. A
			// return of 2.9 becomes 2, and -0.5 becomes 0, which a Comparison reads as equal
			// rather than less.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		public int CallWithSelf(int param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			// The stack order is self, param0, param1, matching a Lua method whose parameters are
			// self, a, b.
			func.Push(param1);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	partial class System_Func_int_int_Event:LuaDelegate
	{
		public System_Func_int_int_Event(LuaFunction func):base(func){}
		public System_Func_int_int_Event(LuaFunction func,LuaTable self):base(func,self){}

		/// <summary>
		/// The plain entry point for the Func over int returning int. It pushes the one int, runs
		/// the call and converts the Lua result back to an int.
		/// </summary>
		public int Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// This is the same truncating cast as in the Comparison wrapper, so a Lua result of
			// 7.5 comes back as 7 and -7.5 as -7.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}
}
