using System;
using LuaInterface;

/// <summary>
/// Registers every wrap with Lua, each inside the module its Lua name names (UnityEngine,
/// calrivio, ...). LauncherStart and mjbLuaClient call Bind on a new state before any script runs.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		ColdButtonWrap.Register(L);
		CoreUtilityWrap.Register(L);
		MirrorReflectionWrap.Register(L);
		UniWebViewWrap.Register(L);
		calrivio_NiPlatformSDKWrap.Register(L);
		L.BeginModule("CinemaDirector");
		CinemaDirector_CutsceneTriggerWrap.Register(L);
		L.EndModule();
		L.BeginModule("HedgehogTeam");
		L.BeginModule("EasyTouch");
		HedgehogTeam_EasyTouch_ECameraWrap.Register(L);
		HedgehogTeam_EasyTouch_FingerWrap.Register(L);
		HedgehogTeam_EasyTouch_GestureWrap.Register(L);
		HedgehogTeam_EasyTouch_TwoFingerGestureWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.BeginModule("UiEffect");
		UiEffect_GradientColorWrap.Register(L);
		L.EndModule();
		L.BeginModule("UnityEngine");
		UnityEngine_RenderTextureReadWriteWrap.Register(L);
		L.EndModule();
		L.BeginModule("calrivio");
		calrivio_CLuaConnectionWrap.Register(L);
		calrivio_EntityVisibilityManagerWrap.Register(L);
		calrivio_HttpDownloadThreadWrap.Register(L);
		calrivio_NetMessageProcessorWrap.Register(L);
		calrivio_UGUIEasyTouchTriggerWrap.Register(L);
		calrivio_UIFullScreenWidgetFitterWrap.Register(L);
		L.BeginModule("UIJoyStick");
		calrivio_UIJoyStick_JoyStickEventWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
	}
}
