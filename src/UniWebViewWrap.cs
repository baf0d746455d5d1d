/*
 * Exposes the UniWebView component to Lua scripts under ToLua. Register binds Lua-visible names to
 * the static callbacks below. Each callback reads its arguments off the Lua stack, forwards them
 * to a UniWebView instance or static member, and pushes any result back. Overloads are told apart
 * only by how many values Lua passed, properties go through get_/set_ pairs, and events go through
 * an EventObject that a getter hands out and the matching setter consumes. Each callback returns
 * the count of values it left on the stack, and failures are turned into Lua errors instead of
 * escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state: every member is static, and each callback gets everything it needs from the Lua
/// stack behind the IntPtr it is given.
/// </summary>
public class UniWebViewWrap
{
	/// <summary>
	/// Lua can reach the callbacks below only after this has run for the given LuaState. BeginClass
	/// and EndClass bracket the class, RegFunction puts a callback under a Lua name, and RegVar
	/// pairs a getter with a setter for property-style access.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming UnityEngine.MonoBehaviour as the base links this Lua class to the base type's
		// registration, while "UniWebView" is the name Lua code uses for the class table.
		L.BeginClass(typeof(UniWebView), typeof(UnityEngine.MonoBehaviour), "UniWebView");
		// The Lua-visible names match the C# member names, so Lua calls such as webView:Load(url)
		// land in the callback of the same name below.
		L.RegFunction("UpdateFrame", UpdateFrame);
		L.RegFunction("Load", Load);
		L.RegFunction("LoadHTMLString", LoadHTMLString);
		L.RegFunction("Reload", Reload);
		L.RegFunction("Stop", Stop);
		L.RegFunction("GoBack", GoBack);
		L.RegFunction("GoForward", GoForward);
		L.RegFunction("SetOpenLinksInExternalBrowser", SetOpenLinksInExternalBrowser);
		L.RegFunction("Show", Show);
		L.RegFunction("Hide", Hide);
		L.RegFunction("AnimateTo", AnimateTo);
		L.RegFunction("AddJavaScript", AddJavaScript);
		L.RegFunction("EvaluateJavaScript", EvaluateJavaScript);
		L.RegFunction("AddUrlScheme", AddUrlScheme);
		L.RegFunction("RemoveUrlScheme", RemoveUrlScheme);
		L.RegFunction("AddSslExceptionDomain", AddSslExceptionDomain);
		L.RegFunction("RemoveSslExceptionDomain", RemoveSslExceptionDomain);
		L.RegFunction("SetHeaderField", SetHeaderField);
		L.RegFunction("SetUserAgent", SetUserAgent);
		L.RegFunction("GetUserAgent", GetUserAgent);
		L.RegFunction("SetAllowAutoPlay", SetAllowAutoPlay);
		L.RegFunction("SetAllowInlinePlay", SetAllowInlinePlay);
		L.RegFunction("SetJavaScriptEnabled", SetJavaScriptEnabled);
		L.RegFunction("SetAllowJavaScriptOpenWindow", SetAllowJavaScriptOpenWindow);
		// SetAllowAutoPlay through SetAllowJavaScriptOpenWindow, ClearCookies, SetCookie,
		// GetCookie, ClearHttpAuthUsernamePassword and SetWebContentsDebuggingEnabled wrap static
		// members, so Lua calls them with a dot on the class rather than with a colon on an
		// instance.
		L.RegFunction("CleanCache", CleanCache);
		L.RegFunction("ClearCookies", ClearCookies);
		L.RegFunction("SetCookie", SetCookie);
		L.RegFunction("GetCookie", GetCookie);
		L.RegFunction("ClearHttpAuthUsernamePassword", ClearHttpAuthUsernamePassword);
		L.RegFunction("SetShowSpinnerWhileLoading", SetShowSpinnerWhileLoading);
		L.RegFunction("SetSpinnerText", SetSpinnerText);
		L.RegFunction("SetHorizontalScrollBarEnabled", SetHorizontalScrollBarEnabled);
		L.RegFunction("SetVerticalScrollBarEnabled", SetVerticalScrollBarEnabled);
		L.RegFunction("SetBouncesEnabled", SetBouncesEnabled);
		L.RegFunction("SetZoomEnabled", SetZoomEnabled);
		L.RegFunction("AddPermissionTrustDomain", AddPermissionTrustDomain);
		L.RegFunction("RemovePermissionTrustDomain", RemovePermissionTrustDomain);
		L.RegFunction("SetBackButtonEnabled", SetBackButtonEnabled);
		L.RegFunction("SetUseWideViewPort", SetUseWideViewPort);
		L.RegFunction("SetLoadWithOverviewMode", SetLoadWithOverviewMode);
		L.RegFunction("SetImmersiveModeEnabled", SetImmersiveModeEnabled);
		L.RegFunction("SetShowToolbar", SetShowToolbar);
		L.RegFunction("SetToolbarDoneButtonText", SetToolbarDoneButtonText);
		L.RegFunction("SetWebContentsDebuggingEnabled", SetWebContentsDebuggingEnabled);
		L.RegFunction("SetWindowUserResizeEnabled", SetWindowUserResizeEnabled);
		L.RegFunction("GetHTMLContent", GetHTMLContent);
		L.RegFunction("SetAllowFileAccessFromFileURLs", SetAllowFileAccessFromFileURLs);
		L.RegFunction("Print", Print);
		// __eq is Lua's equality metamethod, so Lua's == between two wrapped objects runs
		// op_Equality below. __tostring goes to ToLua's shared helper rather than a callback in
		// this class.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar makes Frame readable and assignable as a field from Lua: webView.Frame reads
		// through get_Frame, and webView.Frame = r writes through set_Frame.
		L.RegVar("Frame", get_Frame, set_Frame);
		L.RegVar("ReferenceRectTransform", get_ReferenceRectTransform, set_ReferenceRectTransform);
		// A null setter leaves Url, CanGoBack and CanGoForward readable but not assignable from
		// Lua.
		L.RegVar("Url", get_Url, null);
		L.RegVar("CanGoBack", get_CanGoBack, null);
		L.RegVar("CanGoForward", get_CanGoForward, null);
		L.RegVar("BackgroundColor", get_BackgroundColor, set_BackgroundColor);
		L.RegVar("Alpha", get_Alpha, set_Alpha);
		// Events are registered as variables. The getter returns an EventObject placeholder, and
		// the setter applies the add or remove that the placeholder carries when it is assigned
		// back.
		L.RegVar("OnPageStarted", get_OnPageStarted, set_OnPageStarted);
		L.RegVar("OnPageFinished", get_OnPageFinished, set_OnPageFinished);
		L.RegVar("OnPageErrorReceived", get_OnPageErrorReceived, set_OnPageErrorReceived);
		L.RegVar("OnMessageReceived", get_OnMessageReceived, set_OnMessageReceived);
		L.RegVar("OnShouldClose", get_OnShouldClose, set_OnShouldClose);
		L.RegVar("OnKeyCodeReceived", get_OnKeyCodeReceived, set_OnKeyCodeReceived);
		L.RegVar("OnOrientationChanged", get_OnOrientationChanged, set_OnOrientationChanged);
		L.RegVar("OnWebContentProcessTerminated", get_OnWebContentProcessTerminated, set_OnWebContentProcessTerminated);
		// Registering each delegate type's name as a function lets Lua build a typed delegate from
		// a Lua function, for example UniWebView.PageStartedDelegate(fn) or
		// UniWebView.PageStartedDelegate(fn, selfTable).
		L.RegFunction("OnWebContentProcessTerminatedDelegate", UniWebView_OnWebContentProcessTerminatedDelegate);
		L.RegFunction("OrientationChangedDelegate", UniWebView_OrientationChangedDelegate);
		L.RegFunction("KeyCodeReceivedDelegate", UniWebView_KeyCodeReceivedDelegate);
		L.RegFunction("ShouldCloseDelegate", UniWebView_ShouldCloseDelegate);
		L.RegFunction("MessageReceivedDelegate", UniWebView_MessageReceivedDelegate);
		L.RegFunction("PageErrorReceivedDelegate", UniWebView_PageErrorReceivedDelegate);
		L.RegFunction("PageFinishedDelegate", UniWebView_PageFinishedDelegate);
		L.RegFunction("PageStartedDelegate", UniWebView_PageStartedDelegate);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time builds such as IL2CPP expose this static method as a
	/// LuaCSFunction pointer that native Lua can call; every callback in the class carries it.
	/// UpdateFrame takes only the instance and pushes nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UpdateFrame(IntPtr L)
	{
		try
		{
			// A colon call webView:UpdateFrame() passes self implicitly, giving exactly one value.
			// A dot call with no arguments gives zero values and is rejected here before anything
			// else runs.
			ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error if index 1 does not hold a UniWebView, so the cast
			// that follows cannot see an unrelated type.
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.UpdateFrame();
			// Zero tells Lua that no return values were pushed.
			return 0;
		}
		catch (Exception e)
		{
			// Any C# exception from the checks or from the UniWebView call is converted into a Lua
			// error here. This keeps a managed exception from unwinding through the native Lua
			// frames that called in.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Dispatches between the one-argument and two-argument Load overloads by stack size. Neither
	/// overload returns a value, so both branches push nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// The count includes self. webView:Load(url) gives 2, and webView:Load(url, true)
			// gives 3 and selects the overload with the extra boolean.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.Load(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				// luaL_checkboolean expects an actual Lua boolean at index 3, so passing a number
				// or string there raises an error instead of being coerced.
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.Load(arg0, arg1);
				return 0;
			}
			// Any other count, such as 1 (no URL) or 4, falls through to this error naming the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Load");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same count-based dispatch as Load. Three values are self plus two strings, and four values
	/// add a trailing boolean for the longer LoadHTMLString overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int LoadHTMLString(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				obj.LoadHTMLString(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.String arg1 = ToLua.CheckString(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.LoadHTMLString(arg0, arg1, arg2);
				return 0;
			}
			// Reached for counts other than 3 or 4, including a call with only the HTML string and
			// no second string.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.LoadHTMLString");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same single-value pattern as UpdateFrame: only the instance is read, and nothing is returned
	/// to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Reload(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Reload();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance, as Reload does.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Stop(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Stop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance. Lua can read CanGoBack first, since this callback does not report
	/// whether navigation happened.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GoBack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.GoBack();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance, mirroring GoBack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GoForward(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.GoForward();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly two values: self and a Lua boolean at index 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetOpenLinksInExternalBrowser(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetOpenLinksInExternalBrowser(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts 1 to 5 values, each count adding one trailing parameter in the order bool,
	/// transition edge, float, callback. The boolean that Show returns is pushed as the single Lua
	/// result. For example, webView:Show(true, edge, 0.4) gives a count of 4 and calls Show(bool,
	/// edge, float).
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Show(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				// The C# return value is pushed as a Lua boolean, which is why this branch returns
				// 1 rather than 0.
				System.Boolean o = obj.Show();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean o = obj.Show(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				// The enum argument is fetched through CheckObject with the enum type and then
				// unboxed, so index 3 must hold a value ToLua can present as
				// UniWebViewTransitionEdge.
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Boolean o = obj.Show(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				// luaL_checknumber yields a double, which is narrowed to float here. For example,
				// 0.4 becomes the nearest single-precision value rather than exactly 0.4.
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.Show(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				// CheckDelegate turns the Lua function at index 5 into a System.Action, so the Lua
				// function runs whenever UniWebView invokes that action.
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.Show(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Reached for 0 values (no self) or 6 or more values.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Show");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors Show exactly: 1 to 5 values select the matching Hide overload, and its boolean
	/// result is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Hide(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean o = obj.Hide();
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean o = obj.Hide(arg0);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Boolean o = obj.Hide(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.Hide(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				UniWebViewTransitionEdge arg1 = (UniWebViewTransitionEdge)ToLua.CheckObject(L, 3, typeof(UniWebViewTransitionEdge));
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.Hide(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Same fallback as Show for counts outside 1 to 5.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.Hide");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts 3 to 5 values: self, a Rect, one or two floats, and then an optional completion
	/// callback. For example, webView:AnimateTo(rect, 0.3) gives a count of 3 and calls
	/// AnimateTo(Rect, float). The returned boolean is pushed back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AnimateTo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				// StackTraits<Rect>.Check reads the Lua-side Rect value at index 2 and raises a
				// Lua error if it cannot produce a UnityEngine.Rect.
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Boolean o = obj.AnimateTo(arg0, arg1);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				// The fourth value is a second float. Both floats are narrowed from Lua doubles.
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Boolean o = obj.AnimateTo(arg0, arg1, arg2);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
				System.Single arg1 = (float)LuaDLL.luaL_checknumber(L, 3);
				System.Single arg2 = (float)LuaDLL.luaL_checknumber(L, 4);
				System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
				System.Boolean o = obj.AnimateTo(arg0, arg1, arg2, arg3);
				LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Two values (a Rect with no duration) are not accepted and end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.AnimateTo");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// With 2 values the script is passed alone. With 3 values, a Lua function at index 3 is
	/// wrapped as Action&lt;UniWebViewNativeResultPayload&gt;, and the outcome reaches Lua only
	/// through that callback.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddJavaScript(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.AddJavaScript(arg0);
				// Nothing is pushed. Any result arrives later through the callback, if one was
				// given.
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Action<UniWebViewNativeResultPayload> arg1 = (System.Action<UniWebViewNativeResultPayload>)ToLua.CheckDelegate<System.Action<UniWebViewNativeResultPayload>>(L, 3);
				obj.AddJavaScript(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.AddJavaScript");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same shape as AddJavaScript: the evaluation result reaches Lua only if a callback was
	/// supplied as the third value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int EvaluateJavaScript(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				obj.EvaluateJavaScript(arg0);
				// Without a callback, Lua has no way to receive what the script produced.
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.String arg0 = ToLua.CheckString(L, 2);
				System.Action<UniWebViewNativeResultPayload> arg1 = (System.Action<UniWebViewNativeResultPayload>)ToLua.CheckDelegate<System.Action<UniWebViewNativeResultPayload>>(L, 3);
				obj.EvaluateJavaScript(arg0, arg1);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.EvaluateJavaScript");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus one string. AddUrlScheme and RemoveUrlScheme take the same arguments, so a scheme
	/// added from Lua can be removed by passing the same string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddUrlScheme(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddUrlScheme(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reverses AddUrlScheme using the same two-value shape.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveUrlScheme(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemoveUrlScheme(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a domain string. It pairs with RemoveSslExceptionDomain below, which takes the
	/// same arguments.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddSslExceptionDomain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddSslExceptionDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reverses AddSslExceptionDomain.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemoveSslExceptionDomain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemoveSslExceptionDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly three values: self, then two strings passed in order as the first and second
	/// arguments of SetHeaderField.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHeaderField(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			System.String arg1 = ToLua.CheckString(L, 3);
			obj.SetHeaderField(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUserAgent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetUserAgent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Returns the string from GetUserAgent as the single Lua result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetUserAgent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String o = obj.GetUserAgent();
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Wraps a static member, so there is no self and the boolean sits at index 1. A colon call on
	/// the class table would add a second value and fail the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllowAutoPlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowAutoPlay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static like SetAllowAutoPlay: exactly one boolean at index 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllowInlinePlay(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowInlinePlay(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: exactly one boolean at index 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetJavaScriptEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetJavaScriptEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: exactly one boolean at index 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllowJavaScriptOpenWindow(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetAllowJavaScriptOpenWindow(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call, unlike the static cookie helpers that follow: only self is read.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int CleanCache(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.CleanCache();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly zero values: UniWebView.ClearCookies() works, but webView:ClearCookies() passes self
	/// and is rejected by the count check.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearCookies(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			UniWebView.ClearCookies();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, so the strings sit at indexes 1 and 2. With 3 values, a boolean at index 3 selects
	/// the longer SetCookie overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetCookie(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				// Both values are read as strings and passed in order to SetCookie.
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				UniWebView.SetCookie(arg0, arg1);
				return 0;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				UniWebView.SetCookie(arg0, arg1, arg2);
				return 0;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.SetCookie");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, with the same 2-or-3 dispatch as SetCookie. The string returned by GetCookie is
	/// pushed as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCookie(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.String o = UniWebView.GetCookie(arg0, arg1);
				// One value is pushed, so this branch returns 1.
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			else if (count == 3)
			{
				System.String arg0 = ToLua.CheckString(L, 1);
				System.String arg1 = ToLua.CheckString(L, 2);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 3);
				System.String o = UniWebView.GetCookie(arg0, arg1, arg2);
				LuaDLL.lua_pushstring(L, o);
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.GetCookie");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static, exactly two strings at indexes 1 and 2, passed in order. Nothing is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearHttpAuthUsernamePassword(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			System.String arg0 = ToLua.CheckString(L, 1);
			System.String arg1 = ToLua.CheckString(L, 2);
			UniWebView.ClearHttpAuthUsernamePassword(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a Lua boolean. This is the same two-value shape shared by the other instance
	/// boolean setters that follow.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShowSpinnerWhileLoading(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetShowSpinnerWhileLoading(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetSpinnerText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetSpinnerText(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean. The vertical variant below is identical apart from the member it calls.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetHorizontalScrollBarEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHorizontalScrollBarEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same as the horizontal variant.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetVerticalScrollBarEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetVerticalScrollBarEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBouncesEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBouncesEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetZoomEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetZoomEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a domain string. RemovePermissionTrustDomain takes the same shape.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int AddPermissionTrustDomain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.AddPermissionTrustDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reverses AddPermissionTrustDomain.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RemovePermissionTrustDomain(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.RemovePermissionTrustDomain(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetBackButtonEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBackButtonEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetUseWideViewPort(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetUseWideViewPort(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetLoadWithOverviewMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetLoadWithOverviewMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetImmersiveModeEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetImmersiveModeEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Accepts 2 to 5 values, all booleans after self, each extra value choosing the next longer
	/// SetShowToolbar overload. For example, webView:SetShowToolbar(true, false) gives a count of 3
	/// and calls the two-argument overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetShowToolbar(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				obj.SetShowToolbar(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.SetShowToolbar(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				obj.SetShowToolbar(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5)
			{
				UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
				System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
				System.Boolean arg1 = LuaDLL.luaL_checkboolean(L, 3);
				System.Boolean arg2 = LuaDLL.luaL_checkboolean(L, 4);
				System.Boolean arg3 = LuaDLL.luaL_checkboolean(L, 5);
				obj.SetShowToolbar(arg0, arg1, arg2, arg3);
				return 0;
			}
			// One value (self only) or six or more values end here.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UniWebView.SetShowToolbar");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus one string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetToolbarDoneButtonText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.String arg0 = ToLua.CheckString(L, 2);
			obj.SetToolbarDoneButtonText(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Static: exactly one boolean at index 1, with no instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWebContentsDebuggingEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 1);
			UniWebView.SetWebContentsDebuggingEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetWindowUserResizeEnabled(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetWindowUserResizeEnabled(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Exactly self plus a Lua function. The function is wrapped as Action&lt;string&gt;, and the
	/// HTML reaches Lua only when that action is invoked, so nothing is pushed here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetHTMLContent(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Action<System.String> arg0 = (System.Action<System.String>)ToLua.CheckDelegate<System.Action<System.String>>(L, 2);
			obj.GetHTMLContent(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Self plus a boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllowFileAccessFromFileURLs(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetAllowFileAccessFromFileURLs(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes only the instance and returns nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Print(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UniWebView obj = (UniWebView)ToLua.CheckObject<UniWebView>(L, 1);
			obj.Print();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Backs Lua's == through the __eq registration. It uses UnityEngine.Object's overloaded ==
	/// rather than reference identity, so two references to the same component compare true, and a
	/// destroyed object compares equal to null.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject performs no type check. A value that is not a UnityEngine.Object throws
			// InvalidCastException at the cast, which the catch below reports as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads Frame from the instance at index 1 and pushes it as a Lua Rect value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Frame(IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever ToObject returned, null
		// when self was nil, to toluaL_exception along with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no checking, so a nil self gives null and the property read below
			// throws NullReferenceException. That exception is reported with the "attempt to index
			// Frame on a nil value" text.
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.Rect ret = obj.Frame;
			// Rect is a struct, so it is pushed through PushValue as a value rather than as a
			// reference to a C# object.
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Frame on a nil value");
		}
	}

	/// <summary>
	/// Same getter pattern. The RectTransform is pushed with PushSealed, a ToLua push routine
	/// specific to sealed types.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ReferenceRectTransform(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.RectTransform ret = obj.ReferenceRectTransform;
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReferenceRectTransform on a nil value");
		}
	}

	/// <summary>
	/// Same getter pattern, pushing the Url string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Url(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.String ret = obj.Url;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Url on a nil value");
		}
	}

	/// <summary>
	/// Same getter pattern, pushing a Lua boolean. Lua can test it before calling GoBack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanGoBack(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.Boolean ret = obj.CanGoBack;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanGoBack on a nil value");
		}
	}

	/// <summary>
	/// Same as get_CanGoBack, for forward navigation.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanGoForward(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.Boolean ret = obj.CanGoForward;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CanGoForward on a nil value");
		}
	}

	/// <summary>
	/// Pushes the UnityEngine.Color through ToLua.Push's Color overload.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BackgroundColor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.Color ret = obj.BackgroundColor;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundColor on a nil value");
		}
	}

	/// <summary>
	/// A float widens to a Lua double without loss, so reading Alpha back from Lua gives exactly
	/// the stored single value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Alpha(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			System.Single ret = obj.Alpha;
			// lua_pushnumber takes a double, so the float is widened implicitly here.
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}

	/// <summary>
	/// Event getters read nothing from the stack and have no try. Each returns a new EventObject
	/// tagged with the delegate type. The usual Lua form is webView.OnPageStarted =
	/// webView.OnPageStarted + fn: this getter supplies the left operand, and the resulting
	/// EventObject, with its op and func, is what set_OnPageStarted receives.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnPageStarted(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageStartedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnPageFinished, used the same way as in get_OnPageStarted.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnPageFinished(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageFinishedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnPageErrorReceived.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnPageErrorReceived(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.PageErrorReceivedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnMessageReceived.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnMessageReceived(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.MessageReceivedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnShouldClose.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnShouldClose(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.ShouldCloseDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnKeyCodeReceived.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnKeyCodeReceived(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.KeyCodeReceivedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnOrientationChanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnOrientationChanged(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.OrientationChangedDelegate)));
		return 1;
	}

	/// <summary>
	/// Placeholder for OnWebContentProcessTerminated.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OnWebContentProcessTerminated(IntPtr L)
	{
		ToLua.Push(L, new EventObject(typeof(UniWebView.OnWebContentProcessTerminatedDelegate)));
		return 1;
	}

	/// <summary>
	/// Assigns a Lua Rect to Frame. Self goes through unchecked ToObject as in the getters, but the
	/// value at index 2 is checked.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Frame(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// A value at index 2 that cannot be read as a Rect raises an error before Frame is
			// touched.
			UnityEngine.Rect arg0 = StackTraits<UnityEngine.Rect>.Check(L, 2);
			obj.Frame = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Frame on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ReferenceRectTransform(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// CheckObject with the RectTransform type raises a Lua error for any other object at
			// index 2.
			UnityEngine.RectTransform arg0 = (UnityEngine.RectTransform)ToLua.CheckObject(L, 2, typeof(UnityEngine.RectTransform));
			obj.ReferenceRectTransform = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ReferenceRectTransform on a nil value");
		}
	}

	/// <summary>
	/// Assigns BackgroundColor from index 2, converted with ToColor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BackgroundColor(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			obj.BackgroundColor = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundColor on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Alpha(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			UniWebView obj = (UniWebView)o;
			// The Lua number is narrowed to float before assignment, so values carry single
			// precision. For example, 0.1 is stored as the nearest float.
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			obj.Alpha = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Alpha on a nil value");
		}
	}

	/// <summary>
	/// Applies an add or a remove to OnPageStarted. Self is checked against UniWebView, unlike the
	/// property setters, which use unchecked ToObject.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnPageStarted(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			// Only userdata can be an EventObject. Assigning a plain Lua function, as in
			// webView.OnPageStarted = fn, is not userdata and gets the error below.
			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				// Userdata of another C# type passes the check above but fails the cast to
				// EventObject, and the catch reports that failure.
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageStarted' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			// op records whether the EventObject came from + or -. Values other than Add or Sub
			// match neither branch, leave the event unchanged, and still return 0.
			if (arg0.op == EventOp.Add)
			{
				// func must actually be a PageStartedDelegate, for example one built with
				// UniWebView.PageStartedDelegate(fn). A different delegate type throws at this
				// cast.
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				obj.OnPageStarted += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageStartedDelegate ev = (UniWebView.PageStartedDelegate)arg0.func;
				// Removal relies on C# delegate equality. Removing a delegate that was never added
				// leaves the event as it was.
				obj.OnPageStarted -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling as set_OnPageStarted, for OnPageFinished with PageFinishedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnPageFinished(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageFinished' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageFinishedDelegate ev = (UniWebView.PageFinishedDelegate)arg0.func;
				obj.OnPageFinished -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnPageErrorReceived with PageErrorReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnPageErrorReceived(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnPageErrorReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				obj.OnPageErrorReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.PageErrorReceivedDelegate ev = (UniWebView.PageErrorReceivedDelegate)arg0.func;
				obj.OnPageErrorReceived -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnMessageReceived with MessageReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnMessageReceived(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnMessageReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.MessageReceivedDelegate ev = (UniWebView.MessageReceivedDelegate)arg0.func;
				obj.OnMessageReceived -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnShouldClose with ShouldCloseDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnShouldClose(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnShouldClose' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.ShouldCloseDelegate ev = (UniWebView.ShouldCloseDelegate)arg0.func;
				obj.OnShouldClose -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnKeyCodeReceived with KeyCodeReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnKeyCodeReceived(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnKeyCodeReceived' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.KeyCodeReceivedDelegate ev = (UniWebView.KeyCodeReceivedDelegate)arg0.func;
				obj.OnKeyCodeReceived -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnOrientationChanged with OrientationChangedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnOrientationChanged(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnOrientationChanged' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.OrientationChangedDelegate ev = (UniWebView.OrientationChangedDelegate)arg0.func;
				obj.OnOrientationChanged -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same add/remove handling, for OnWebContentProcessTerminated with
	/// OnWebContentProcessTerminatedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OnWebContentProcessTerminated(IntPtr L)
	{
		try
		{
			UniWebView obj = (UniWebView)ToLua.CheckObject(L, 1, typeof(UniWebView));
			EventObject arg0 = null;

			if (LuaDLL.lua_isuserdata(L, 2) != 0)
			{
				arg0 = (EventObject)ToLua.ToObject(L, 2);
			}
			else
			{
				return LuaDLL.luaL_throw(L, "The event 'UniWebView.OnWebContentProcessTerminated' can only appear on the left hand side of += or -= when used outside of the type 'UniWebView'");                
			}

			if (arg0.op == EventOp.Add)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				obj.OnWebContentProcessTerminated += ev;
			}
			else if (arg0.op == EventOp.Sub)
			{
				UniWebView.OnWebContentProcessTerminatedDelegate ev = (UniWebView.OnWebContentProcessTerminatedDelegate)arg0.func;
				obj.OnWebContentProcessTerminated -= ev;
			}
			
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Builds a typed delegate from a Lua function and pushes it as the single result. With one
	/// value, the delegate calls the function alone. With more, index 2 must be a Lua table, which
	/// is bound as the function's self.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_OnWebContentProcessTerminatedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			// The function is checked before the count is examined, so zero values or a
			// non-function first value raise an error.
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			// Both branches push exactly one delegate, so the return is 1 in either case.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape as above, producing an OrientationChangedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_OrientationChangedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.OrientationChangedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a KeyCodeReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_KeyCodeReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.KeyCodeReceivedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a ShouldCloseDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_ShouldCloseDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.ShouldCloseDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a MessageReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_MessageReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.MessageReceivedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a PageErrorReceivedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_PageErrorReceivedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.PageErrorReceivedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a PageFinishedDelegate.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_PageFinishedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.PageFinishedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Same factory shape, producing a PageStartedDelegate. A delegate built here is the kind of
	/// func that set_OnPageStarted can cast successfully.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int UniWebView_PageStartedDelegate(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);
			LuaFunction func = ToLua.CheckLuaFunction(L, 1);
			
			if (count == 1)
			{
				Delegate arg0 = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func);
				ToLua.Push(L, arg0);
			}
			else
			{
				LuaTable self = ToLua.CheckLuaTable(L, 2);
				Delegate arg0 = DelegateTraits<UniWebView.PageStartedDelegate>.Create(func, self);
				ToLua.Push(L, arg0);
			}
			
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
