/*
 * Lets Lua functions stand in for C# delegates of fixed types. Register ties each delegate type to
 * three things at once: a factory in the shared static dict, keyed by the delegate's Type, and the
 * static Check and Push hooks of TypeTraits and StackTraits closed over that type. The nested
 * classes hold one LuaFunction (func) and, when bound, a LuaTable (self). Their Call and
 * CallWithSelf methods match one delegate signature, so either can back a delegate of that type.
 * Apart from two no-argument Call methods that use func.Call, each method runs BeginPCall, pushes
 * self if bound, pushes the arguments left to right, runs PCall, reads any result and ends with
 * EndPCall. Results come back through CheckNumber with a cast, CheckBoolean or CheckValue, chosen
 * by the delegate's return type.
 */
using System;
using LuaInterface;

/// <summary>
/// Creates the delegate of one type over a Lua function, bound to self when flag is true. The
/// factory methods of DelegateFactory have this shape and fill its dict.
/// </summary>
public delegate Delegate DelegateCreate(LuaFunction func, LuaTable self, bool flag);

public partial class DelegateFactory
{
	/// <summary>
	/// Fills dict with every factory above, and the type traits with their checker and pusher, so
	/// that CreateDelegate and ToLua.CheckDelegate build any of these delegate types. Running it
	/// again replaces the entries.
	/// </summary>
	public static void Register()
	{
		// Each delegate type gets three assignments, always in the order factory, Check, Push. The
		// dict key is the runtime Type, while Check and Push are static fields of generic classes
		// closed over that type, so each delegate type has its own slot. The ninety-four types set
		// up in this method are all distinct, so no line here overwrites another.
		dict[typeof(DG.Tweening.TweenCallback)] = factory.DG_Tweening_TweenCallback;
		TypeTraits<DG.Tweening.TweenCallback>.Check = factory.Check_DG_Tweening_TweenCallback;
		StackTraits<DG.Tweening.TweenCallback>.Push = factory.Push_DG_Tweening_TweenCallback;
		// System.Action takes nothing and returns nothing, so its three hooks carry no argument
		// conversion. It is still a separate type from UnityAction below and needs its own three
		// lines even though the shapes match.
		dict[typeof(System.Action)] = factory.System_Action;
		TypeTraits<System.Action>.Check = factory.Check_System_Action;
		StackTraits<System.Action>.Push = factory.Push_System_Action;
		dict[typeof(UnityEngine.Events.UnityAction)] = factory.UnityEngine_Events_UnityAction;
		TypeTraits<UnityEngine.Events.UnityAction>.Check = factory.Check_UnityEngine_Events_UnityAction;
		StackTraits<UnityEngine.Events.UnityAction>.Push = factory.Push_UnityEngine_Events_UnityAction;
		// Predicate<int>, Action<int>, Comparison<int> and Func<int, int> all take ints but differ
		// in arity or return type. Each is its own delegate type with its own factory, so they
		// cannot share one entry.
		dict[typeof(System.Predicate<int>)] = factory.System_Predicate_int;
		TypeTraits<System.Predicate<int>>.Check = factory.Check_System_Predicate_int;
		StackTraits<System.Predicate<int>>.Push = factory.Push_System_Predicate_int;
		dict[typeof(System.Action<int>)] = factory.System_Action_int;
		TypeTraits<System.Action<int>>.Check = factory.Check_System_Action_int;
		StackTraits<System.Action<int>>.Push = factory.Push_System_Action_int;
		dict[typeof(System.Comparison<int>)] = factory.System_Comparison_int;
		TypeTraits<System.Comparison<int>>.Check = factory.Check_System_Comparison_int;
		StackTraits<System.Comparison<int>>.Push = factory.Push_System_Comparison_int;
		dict[typeof(System.Func<int, int>)] = factory.System_Func_int_int;
		TypeTraits<System.Func<int, int>>.Check = factory.Check_System_Func_int_int;
		StackTraits<System.Func<int, int>>.Push = factory.Push_System_Func_int_int;
		// The key is the closed generic type, so Func<EntitySkillEffectContext, bool> is unrelated
		// to any other Func here. A Func over another argument type needs three lines of its own.
		dict[typeof(System.Func<calrivio.EntitySkillEffectContext, bool>)] = factory.System_Func_calrivio_EntitySkillEffectContext_bool;
		TypeTraits<System.Func<calrivio.EntitySkillEffectContext, bool>>.Check = factory.Check_System_Func_calrivio_EntitySkillEffectContext_bool;
		StackTraits<System.Func<calrivio.EntitySkillEffectContext, bool>>.Push = factory.Push_System_Func_calrivio_EntitySkillEffectContext_bool;
		dict[typeof(UnityEngine.Events.UnityAction<bool>)] = factory.UnityEngine_Events_UnityAction_bool;
		TypeTraits<UnityEngine.Events.UnityAction<bool>>.Check = factory.Check_UnityEngine_Events_UnityAction_bool;
		StackTraits<UnityEngine.Events.UnityAction<bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_bool;
		// UnityAction<int> has the same shape as Action<int> above but is a different type. A Lua
		// function handed to a parameter of one type is looked up only under that exact type.
		dict[typeof(UnityEngine.Events.UnityAction<int>)] = factory.UnityEngine_Events_UnityAction_int;
		TypeTraits<UnityEngine.Events.UnityAction<int>>.Check = factory.Check_UnityEngine_Events_UnityAction_int;
		StackTraits<UnityEngine.Events.UnityAction<int>>.Push = factory.Push_UnityEngine_Events_UnityAction_int;
		dict[typeof(UnityEngine.Events.UnityAction<float>)] = factory.UnityEngine_Events_UnityAction_float;
		TypeTraits<UnityEngine.Events.UnityAction<float>>.Check = factory.Check_UnityEngine_Events_UnityAction_float;
		StackTraits<UnityEngine.Events.UnityAction<float>>.Push = factory.Push_UnityEngine_Events_UnityAction_float;
		// UnityAction<string> and System.Action<string>, registered further down, share a
		// signature yet get separate factories and separate wrapper classes.
		dict[typeof(UnityEngine.Events.UnityAction<string>)] = factory.UnityEngine_Events_UnityAction_string;
		TypeTraits<UnityEngine.Events.UnityAction<string>>.Check = factory.Check_UnityEngine_Events_UnityAction_string;
		StackTraits<UnityEngine.Events.UnityAction<string>>.Push = factory.Push_UnityEngine_Events_UnityAction_string;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector2>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_Vector2;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector2;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector2>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector2;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.GameObject>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_GameObject;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_GameObject;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.GameObject>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_GameObject;
		// Here the argument type is LuaTable itself, so the Lua side receives a table that C#
		// already holds a reference to, rather than a converted C# object.
		dict[typeof(UnityEngine.Events.UnityAction<LuaTable>)] = factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable;
		TypeTraits<UnityEngine.Events.UnityAction<LuaTable>>.Check = factory.Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable;
		StackTraits<UnityEngine.Events.UnityAction<LuaTable>>.Push = factory.Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable;
		dict[typeof(UnityEngine.Events.UnityAction<LuaTable, bool>)] = factory.UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool;
		TypeTraits<UnityEngine.Events.UnityAction<LuaTable, bool>>.Check = factory.Check_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool;
		StackTraits<UnityEngine.Events.UnityAction<LuaTable, bool>>.Push = factory.Push_UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool;
		// The two calrivio handler types both take an IEventArgs. UtilVoteHandler returns bool, so
		// its wrapper reads a result and the event handler's wrapper does not.
		dict[typeof(calrivio.UtilEventHandler)] = factory.calrivio_UtilEventHandler;
		TypeTraits<calrivio.UtilEventHandler>.Check = factory.Check_calrivio_UtilEventHandler;
		StackTraits<calrivio.UtilEventHandler>.Push = factory.Push_calrivio_UtilEventHandler;
		dict[typeof(calrivio.UtilVoteHandler)] = factory.calrivio_UtilVoteHandler;
		TypeTraits<calrivio.UtilVoteHandler>.Check = factory.Check_calrivio_UtilVoteHandler;
		StackTraits<calrivio.UtilVoteHandler>.Push = factory.Push_calrivio_UtilVoteHandler;
		// The four VideoPlayer handler types are separate nested delegate types of VideoPlayer,
		// each registered on its own.
		dict[typeof(UnityEngine.Video.VideoPlayer.EventHandler)] = factory.UnityEngine_Video_VideoPlayer_EventHandler;
		TypeTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Check = factory.Check_UnityEngine_Video_VideoPlayer_EventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.EventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_EventHandler;
		dict[typeof(UnityEngine.Video.VideoPlayer.ErrorEventHandler)] = factory.UnityEngine_Video_VideoPlayer_ErrorEventHandler;
		TypeTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Check = factory.Check_UnityEngine_Video_VideoPlayer_ErrorEventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.ErrorEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_ErrorEventHandler;
		dict[typeof(UnityEngine.Video.VideoPlayer.FrameReadyEventHandler)] = factory.UnityEngine_Video_VideoPlayer_FrameReadyEventHandler;
		TypeTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Check = factory.Check_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.FrameReadyEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_FrameReadyEventHandler;
		dict[typeof(UnityEngine.Video.VideoPlayer.TimeEventHandler)] = factory.UnityEngine_Video_VideoPlayer_TimeEventHandler;
		TypeTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Check = factory.Check_UnityEngine_Video_VideoPlayer_TimeEventHandler;
		StackTraits<UnityEngine.Video.VideoPlayer.TimeEventHandler>.Push = factory.Push_UnityEngine_Video_VideoPlayer_TimeEventHandler;
		dict[typeof(System.Action<string>)] = factory.System_Action_string;
		TypeTraits<System.Action<string>>.Check = factory.Check_System_Action_string;
		StackTraits<System.Action<string>>.Push = factory.Push_System_Action_string;
		// Getter and setter types come in pairs over one value type, from float here down to
		// RectOffset. To add a value type, add both pairs of three lines and both wrapper classes,
		// or only one direction will resolve.
		dict[typeof(DG.Tweening.Core.DOGetter<float>)] = factory.DG_Tweening_Core_DOGetter_float;
		TypeTraits<DG.Tweening.Core.DOGetter<float>>.Check = factory.Check_DG_Tweening_Core_DOGetter_float;
		StackTraits<DG.Tweening.Core.DOGetter<float>>.Push = factory.Push_DG_Tweening_Core_DOGetter_float;
		dict[typeof(DG.Tweening.Core.DOSetter<float>)] = factory.DG_Tweening_Core_DOSetter_float;
		TypeTraits<DG.Tweening.Core.DOSetter<float>>.Check = factory.Check_DG_Tweening_Core_DOSetter_float;
		StackTraits<DG.Tweening.Core.DOSetter<float>>.Push = factory.Push_DG_Tweening_Core_DOSetter_float;
		dict[typeof(DG.Tweening.Core.DOGetter<double>)] = factory.DG_Tweening_Core_DOGetter_double;
		TypeTraits<DG.Tweening.Core.DOGetter<double>>.Check = factory.Check_DG_Tweening_Core_DOGetter_double;
		StackTraits<DG.Tweening.Core.DOGetter<double>>.Push = factory.Push_DG_Tweening_Core_DOGetter_double;
		dict[typeof(DG.Tweening.Core.DOSetter<double>)] = factory.DG_Tweening_Core_DOSetter_double;
		TypeTraits<DG.Tweening.Core.DOSetter<double>>.Check = factory.Check_DG_Tweening_Core_DOSetter_double;
		StackTraits<DG.Tweening.Core.DOSetter<double>>.Push = factory.Push_DG_Tweening_Core_DOSetter_double;
		dict[typeof(DG.Tweening.Core.DOGetter<int>)] = factory.DG_Tweening_Core_DOGetter_int;
		TypeTraits<DG.Tweening.Core.DOGetter<int>>.Check = factory.Check_DG_Tweening_Core_DOGetter_int;
		StackTraits<DG.Tweening.Core.DOGetter<int>>.Push = factory.Push_DG_Tweening_Core_DOGetter_int;
		dict[typeof(DG.Tweening.Core.DOSetter<int>)] = factory.DG_Tweening_Core_DOSetter_int;
		TypeTraits<DG.Tweening.Core.DOSetter<int>>.Check = factory.Check_DG_Tweening_Core_DOSetter_int;
		StackTraits<DG.Tweening.Core.DOSetter<int>>.Push = factory.Push_DG_Tweening_Core_DOSetter_int;
		// uint and ulong have their own getter and setter entries. A DOGetter<int> hook is never
		// used for DOGetter<uint>, because the closed generic types differ.
		dict[typeof(DG.Tweening.Core.DOGetter<uint>)] = factory.DG_Tweening_Core_DOGetter_uint;
		TypeTraits<DG.Tweening.Core.DOGetter<uint>>.Check = factory.Check_DG_Tweening_Core_DOGetter_uint;
		StackTraits<DG.Tweening.Core.DOGetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOGetter_uint;
		dict[typeof(DG.Tweening.Core.DOSetter<uint>)] = factory.DG_Tweening_Core_DOSetter_uint;
		TypeTraits<DG.Tweening.Core.DOSetter<uint>>.Check = factory.Check_DG_Tweening_Core_DOSetter_uint;
		StackTraits<DG.Tweening.Core.DOSetter<uint>>.Push = factory.Push_DG_Tweening_Core_DOSetter_uint;
		// The long and ulong getters read their results with CheckValue rather than a cast of
		// CheckNumber. The registration lines look the same, and the difference lives only in the
		// wrapper classes.
		dict[typeof(DG.Tweening.Core.DOGetter<long>)] = factory.DG_Tweening_Core_DOGetter_long;
		TypeTraits<DG.Tweening.Core.DOGetter<long>>.Check = factory.Check_DG_Tweening_Core_DOGetter_long;
		StackTraits<DG.Tweening.Core.DOGetter<long>>.Push = factory.Push_DG_Tweening_Core_DOGetter_long;
		dict[typeof(DG.Tweening.Core.DOSetter<long>)] = factory.DG_Tweening_Core_DOSetter_long;
		TypeTraits<DG.Tweening.Core.DOSetter<long>>.Check = factory.Check_DG_Tweening_Core_DOSetter_long;
		StackTraits<DG.Tweening.Core.DOSetter<long>>.Push = factory.Push_DG_Tweening_Core_DOSetter_long;
		dict[typeof(DG.Tweening.Core.DOGetter<ulong>)] = factory.DG_Tweening_Core_DOGetter_ulong;
		TypeTraits<DG.Tweening.Core.DOGetter<ulong>>.Check = factory.Check_DG_Tweening_Core_DOGetter_ulong;
		StackTraits<DG.Tweening.Core.DOGetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOGetter_ulong;
		dict[typeof(DG.Tweening.Core.DOSetter<ulong>)] = factory.DG_Tweening_Core_DOSetter_ulong;
		TypeTraits<DG.Tweening.Core.DOSetter<ulong>>.Check = factory.Check_DG_Tweening_Core_DOSetter_ulong;
		StackTraits<DG.Tweening.Core.DOSetter<ulong>>.Push = factory.Push_DG_Tweening_Core_DOSetter_ulong;
		dict[typeof(DG.Tweening.Core.DOGetter<string>)] = factory.DG_Tweening_Core_DOGetter_string;
		TypeTraits<DG.Tweening.Core.DOGetter<string>>.Check = factory.Check_DG_Tweening_Core_DOGetter_string;
		StackTraits<DG.Tweening.Core.DOGetter<string>>.Push = factory.Push_DG_Tweening_Core_DOGetter_string;
		dict[typeof(DG.Tweening.Core.DOSetter<string>)] = factory.DG_Tweening_Core_DOSetter_string;
		TypeTraits<DG.Tweening.Core.DOSetter<string>>.Check = factory.Check_DG_Tweening_Core_DOSetter_string;
		StackTraits<DG.Tweening.Core.DOSetter<string>>.Push = factory.Push_DG_Tweening_Core_DOSetter_string;
		// The struct types Vector2, Vector3, Vector4, Quaternion, Color and Rect follow the same
		// pairing, each with a getter entry and a setter entry.
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector2>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector2>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector2>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector2;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector3>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector3>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector3>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector3;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Vector4>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Vector4>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Vector4>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Quaternion>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Color>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Color;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Color;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Color;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Color>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Color;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Color;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Color>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Color;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.Rect>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.Rect>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.Rect>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect;
		dict[typeof(DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>)] = factory.DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		TypeTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Check = factory.Check_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		StackTraits<DG.Tweening.Core.DOGetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOGetter_UnityEngine_RectOffset;
		dict[typeof(DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>)] = factory.DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		TypeTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Check = factory.Check_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		StackTraits<DG.Tweening.Core.DOSetter<UnityEngine.RectOffset>>.Push = factory.Push_DG_Tweening_Core_DOSetter_UnityEngine_RectOffset;
		// LowMemoryCallback and LogCallback are nested in UnityEngine.Application. They are keyed
		// by their nested types, so no other delegate of the same shape is matched by mistake.
		dict[typeof(UnityEngine.Application.LowMemoryCallback)] = factory.UnityEngine_Application_LowMemoryCallback;
		TypeTraits<UnityEngine.Application.LowMemoryCallback>.Check = factory.Check_UnityEngine_Application_LowMemoryCallback;
		StackTraits<UnityEngine.Application.LowMemoryCallback>.Push = factory.Push_UnityEngine_Application_LowMemoryCallback;
		dict[typeof(UnityEngine.Application.LogCallback)] = factory.UnityEngine_Application_LogCallback;
		TypeTraits<UnityEngine.Application.LogCallback>.Check = factory.Check_UnityEngine_Application_LogCallback;
		StackTraits<UnityEngine.Application.LogCallback>.Push = factory.Push_UnityEngine_Application_LogCallback;
		dict[typeof(System.Action<UnityEngine.AsyncOperation>)] = factory.System_Action_UnityEngine_AsyncOperation;
		TypeTraits<System.Action<UnityEngine.AsyncOperation>>.Check = factory.Check_System_Action_UnityEngine_AsyncOperation;
		StackTraits<System.Action<UnityEngine.AsyncOperation>>.Push = factory.Push_System_Action_UnityEngine_AsyncOperation;
		// Three scene-related UnityAction shapes follow: Scene with LoadSceneMode, Scene alone,
		// and two Scenes. Each generic argument list is a separate key.
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene;
		dict[typeof(UnityEngine.AI.NavMesh.OnNavMeshPreUpdate)] = factory.UnityEngine_AI_NavMesh_OnNavMeshPreUpdate;
		TypeTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Check = factory.Check_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate;
		StackTraits<UnityEngine.AI.NavMesh.OnNavMeshPreUpdate>.Push = factory.Push_UnityEngine_AI_NavMesh_OnNavMeshPreUpdate;
		// OnValidateInput is the only registered type here that returns a char. Its wrapper turns
		// the Lua number result into a char by a cast.
		dict[typeof(UnityEngine.UI.InputField.OnValidateInput)] = factory.UnityEngine_UI_InputField_OnValidateInput;
		TypeTraits<UnityEngine.UI.InputField.OnValidateInput>.Check = factory.Check_UnityEngine_UI_InputField_OnValidateInput;
		StackTraits<UnityEngine.UI.InputField.OnValidateInput>.Push = factory.Push_UnityEngine_UI_InputField_OnValidateInput;
		dict[typeof(System.Func<UnityEngine.UI.ILayoutElement, float>)] = factory.System_Func_UnityEngine_UI_ILayoutElement_float;
		TypeTraits<System.Func<UnityEngine.UI.ILayoutElement, float>>.Check = factory.Check_System_Func_UnityEngine_UI_ILayoutElement_float;
		StackTraits<System.Func<UnityEngine.UI.ILayoutElement, float>>.Push = factory.Push_System_Func_UnityEngine_UI_ILayoutElement_float;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData;
		dict[typeof(UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>)] = factory.UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture;
		TypeTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Check = factory.Check_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture;
		StackTraits<UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture>>.Push = factory.Push_UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture;
		dict[typeof(UnityEngine.Events.UnityAction<string, int>)] = factory.UnityEngine_Events_UnityAction_string_int;
		TypeTraits<UnityEngine.Events.UnityAction<string, int>>.Check = factory.Check_UnityEngine_Events_UnityAction_string_int;
		StackTraits<UnityEngine.Events.UnityAction<string, int>>.Push = factory.Push_UnityEngine_Events_UnityAction_string_int;
		// Five EnhancedScroller delegate types are registered in a row. Two of them share a
		// parameter list, scroller and bool, but stay separate keys because they are different
		// types.
		dict[typeof(EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate)] = factory.EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
		TypeTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate;
		dict[typeof(EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate)] = factory.EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate;
		dict[typeof(EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate)] = factory.EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate;
		dict[typeof(EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate)] = factory.EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate;
		dict[typeof(EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate)] = factory.EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
		TypeTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Check = factory.Check_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
		StackTraits<EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate>.Push = factory.Push_EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate;
		dict[typeof(UnityEngine.Events.UnityAction<string, int, int>)] = factory.UnityEngine_Events_UnityAction_string_int_int;
		TypeTraits<UnityEngine.Events.UnityAction<string, int, int>>.Check = factory.Check_UnityEngine_Events_UnityAction_string_int_int;
		StackTraits<UnityEngine.Events.UnityAction<string, int, int>>.Push = factory.Push_UnityEngine_Events_UnityAction_string_int_int;
		dict[typeof(UnityEngine.Events.UnityAction<UnityEngine.Vector3>)] = factory.UnityEngine_Events_UnityAction_UnityEngine_Vector3;
		TypeTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Check = factory.Check_UnityEngine_Events_UnityAction_UnityEngine_Vector3;
		StackTraits<UnityEngine.Events.UnityAction<UnityEngine.Vector3>>.Push = factory.Push_UnityEngine_Events_UnityAction_UnityEngine_Vector3;
		// The calrivio callbacks from here on carry object-typed or interface-typed arguments. The
		// wrappers push those through whichever Push overload matches the static parameter type.
		dict[typeof(calrivio.GameObjectFetchCallback)] = factory.calrivio_GameObjectFetchCallback;
		TypeTraits<calrivio.GameObjectFetchCallback>.Check = factory.Check_calrivio_GameObjectFetchCallback;
		StackTraits<calrivio.GameObjectFetchCallback>.Push = factory.Push_calrivio_GameObjectFetchCallback;
		dict[typeof(System.Action<bool>)] = factory.System_Action_bool;
		TypeTraits<System.Action<bool>>.Check = factory.Check_System_Action_bool;
		StackTraits<System.Action<bool>>.Push = factory.Push_System_Action_bool;
		dict[typeof(System.Action<string, string>)] = factory.System_Action_string_string;
		TypeTraits<System.Action<string, string>>.Check = factory.Check_System_Action_string_string;
		StackTraits<System.Action<string, string>>.Push = factory.Push_System_Action_string_string;
		dict[typeof(calrivio.AssetLoadCallbck)] = factory.calrivio_AssetLoadCallbck;
		TypeTraits<calrivio.AssetLoadCallbck>.Check = factory.Check_calrivio_AssetLoadCallbck;
		StackTraits<calrivio.AssetLoadCallbck>.Push = factory.Push_calrivio_AssetLoadCallbck;
		dict[typeof(System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>)] = factory.System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext;
		TypeTraits<System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>>.Check = factory.Check_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext;
		StackTraits<System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext>>.Push = factory.Push_System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext;
		dict[typeof(calrivio.LongRunCallback)] = factory.calrivio_LongRunCallback;
		TypeTraits<calrivio.LongRunCallback>.Check = factory.Check_calrivio_LongRunCallback;
		StackTraits<calrivio.LongRunCallback>.Push = factory.Push_calrivio_LongRunCallback;
		// The gcloud_voice_sdk callbacks are nested under OffLineVoice and RealTimeVoice. The
		// nesting is part of each key, so two callbacks with the same parameters stay distinct.
		dict[typeof(calrivio.gcloud_voice_sdk.OnError)] = factory.calrivio_gcloud_voice_sdk_OnError;
		TypeTraits<calrivio.gcloud_voice_sdk.OnError>.Check = factory.Check_calrivio_gcloud_voice_sdk_OnError;
		StackTraits<calrivio.gcloud_voice_sdk.OnError>.Push = factory.Push_calrivio_gcloud_voice_sdk_OnError;
		dict[typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete)] = factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete)] = factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete)] = factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete)] = factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText)] = factory.calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText;
		TypeTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Check = factory.Check_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText;
		StackTraits<calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText>.Push = factory.Push_calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText;
		dict[typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete)] = factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete)] = factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete;
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Check = factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete;
		dict[typeof(calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice)] = factory.calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice;
		TypeTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Check = factory.Check_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice;
		StackTraits<calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice>.Push = factory.Push_calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice;
		// Eight UniWebView nested delegate types follow. Only ShouldCloseDelegate returns a value,
		// a bool, which its wrapper reads back from Lua.
		dict[typeof(UniWebView.PageStartedDelegate)] = factory.UniWebView_PageStartedDelegate;
		TypeTraits<UniWebView.PageStartedDelegate>.Check = factory.Check_UniWebView_PageStartedDelegate;
		StackTraits<UniWebView.PageStartedDelegate>.Push = factory.Push_UniWebView_PageStartedDelegate;
		dict[typeof(UniWebView.PageFinishedDelegate)] = factory.UniWebView_PageFinishedDelegate;
		TypeTraits<UniWebView.PageFinishedDelegate>.Check = factory.Check_UniWebView_PageFinishedDelegate;
		StackTraits<UniWebView.PageFinishedDelegate>.Push = factory.Push_UniWebView_PageFinishedDelegate;
		dict[typeof(UniWebView.PageErrorReceivedDelegate)] = factory.UniWebView_PageErrorReceivedDelegate;
		TypeTraits<UniWebView.PageErrorReceivedDelegate>.Check = factory.Check_UniWebView_PageErrorReceivedDelegate;
		StackTraits<UniWebView.PageErrorReceivedDelegate>.Push = factory.Push_UniWebView_PageErrorReceivedDelegate;
		dict[typeof(UniWebView.MessageReceivedDelegate)] = factory.UniWebView_MessageReceivedDelegate;
		TypeTraits<UniWebView.MessageReceivedDelegate>.Check = factory.Check_UniWebView_MessageReceivedDelegate;
		StackTraits<UniWebView.MessageReceivedDelegate>.Push = factory.Push_UniWebView_MessageReceivedDelegate;
		dict[typeof(UniWebView.ShouldCloseDelegate)] = factory.UniWebView_ShouldCloseDelegate;
		TypeTraits<UniWebView.ShouldCloseDelegate>.Check = factory.Check_UniWebView_ShouldCloseDelegate;
		StackTraits<UniWebView.ShouldCloseDelegate>.Push = factory.Push_UniWebView_ShouldCloseDelegate;
		dict[typeof(UniWebView.KeyCodeReceivedDelegate)] = factory.UniWebView_KeyCodeReceivedDelegate;
		TypeTraits<UniWebView.KeyCodeReceivedDelegate>.Check = factory.Check_UniWebView_KeyCodeReceivedDelegate;
		StackTraits<UniWebView.KeyCodeReceivedDelegate>.Push = factory.Push_UniWebView_KeyCodeReceivedDelegate;
		dict[typeof(UniWebView.OrientationChangedDelegate)] = factory.UniWebView_OrientationChangedDelegate;
		TypeTraits<UniWebView.OrientationChangedDelegate>.Check = factory.Check_UniWebView_OrientationChangedDelegate;
		StackTraits<UniWebView.OrientationChangedDelegate>.Push = factory.Push_UniWebView_OrientationChangedDelegate;
		dict[typeof(UniWebView.OnWebContentProcessTerminatedDelegate)] = factory.UniWebView_OnWebContentProcessTerminatedDelegate;
		TypeTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Check = factory.Check_UniWebView_OnWebContentProcessTerminatedDelegate;
		StackTraits<UniWebView.OnWebContentProcessTerminatedDelegate>.Push = factory.Push_UniWebView_OnWebContentProcessTerminatedDelegate;
		// The last entry is a plain System.Action over a payload type. Register sets nothing after
		// it.
		dict[typeof(System.Action<UniWebViewNativeResultPayload>)] = factory.System_Action_UniWebViewNativeResultPayload;
		TypeTraits<System.Action<UniWebViewNativeResultPayload>>.Check = factory.Check_System_Action_UniWebViewNativeResultPayload;
		StackTraits<System.Action<UniWebViewNativeResultPayload>>.Push = factory.Push_System_Action_UniWebViewNativeResultPayload;
	}

	partial class System_Func_int_int_Event
	{
		/// <summary>
		/// Adds the self-bound form to this wrapper. self is pushed before param0, so a Lua method
		/// written as function t:f(x) gets the bound table as t and the int as x.
		/// </summary>
		public int CallWithSelf(int param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			// The result is read after PCall and before EndPCall, while the return value is still
			// on the Lua stack. CheckNumber yields a double, and the int cast drops the fraction
			// toward zero: a Lua 7.9 gives 7 and -7.9 gives -7.
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Adapts a Lua predicate over an EntitySkillEffectContext to Func&lt;EntitySkillEffectContext,
	/// bool&gt;. The one-argument constructor passes only the function to LuaDelegate, for use
	/// through Call. The two-argument constructor also hands self to the base, and CallWithSelf
	/// pushes it first.
	/// </summary>
	class System_Func_calrivio_EntitySkillEffectContext_bool_Event : LuaDelegate
	{
		public System_Func_calrivio_EntitySkillEffectContext_bool_Event(LuaFunction func) : base(func) { }
		public System_Func_calrivio_EntitySkillEffectContext_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(calrivio.EntitySkillEffectContext param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// CheckBoolean supplies the result, not a Lua truthiness test, so the Lua function is
			// expected to return an actual boolean. The check has to come before EndPCall, which
			// takes the call's values off the stack.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Uses the same steps as Call with self in front. A two-parameter Lua method therefore
		/// receives the context as its second parameter.
		/// </summary>
		public bool CallWithSelf(calrivio.EntitySkillEffectContext param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wraps a Lua function for UnityAction&lt;bool&gt;. Neither method reads a result, so whatever
	/// the Lua function returns is dropped at EndPCall and has no effect on the caller.
	/// </summary>
	class UnityEngine_Events_UnityAction_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// A Lua method bound this way receives two values, self and then the bool. A plain
		/// one-parameter function put on this path would find the table where it expects the bool.
		/// </summary>
		public void CallWithSelf(bool param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same shape as the bool wrapper but with an int. C# picks the Push overload from param0's
	/// static type, so changing the parameter type here also changes the conversion applied to the
	/// Lua value.
	/// </summary>
	class UnityEngine_Events_UnityAction_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// On the Lua side the order is (self, param0). Swapping the two Push lines would hand the
		/// int to the method's self slot and the table to its first parameter.
		/// </summary>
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
	/// The float argument widens to a double when it becomes a Lua number. For example, 0.1f
	/// arrives as 0.100000001490116, not as 0.1, which matters if the Lua side compares against
	/// exact literals.
	/// </summary>
	class UnityEngine_Events_UnityAction_float_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form of the float action: self first, then the float as the second Lua argument.
		/// </summary>
		public void CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;string&gt;. An identical body appears again in
	/// System_Action_string_Event, because the two delegate types are unrelated and each needs its
	/// own wrapper and registration.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self goes first and the string becomes the second Lua argument. Nothing is read back,
		/// since UnityAction returns void.
		/// </summary>
		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;Vector2&gt;. Vector2 is a value type, so Call works on a copy of the
	/// caller's vector, and nothing the Lua side does with its value can change the caller's
	/// variable.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The copy of the vector follows self, so a Lua method sees (self, v).
		/// </summary>
		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;GameObject&gt;. The object is pushed through the overload chosen at
	/// compile time for GameObject.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_GameObject_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self comes before the GameObject. The bound Lua method gets the table first and the
		/// object second.
		/// </summary>
		public void CallWithSelf(UnityEngine.GameObject param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Hands Lua a table that C# already holds. param0 is pushed through the LuaTable overload, so
	/// the callee receives that table and not a converted C# object.
	/// </summary>
	class UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaTable param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, Lua sees two tables, self first and param0 second. Even if both refer
		/// to the same table, the push order still decides which parameter each one fills.
		/// </summary>
		public void CallWithSelf(LuaTable param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two-argument action over a table and a bool. The arguments keep their C# order as the first
	/// and second Lua arguments.
	/// </summary>
	class UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_LuaInterface_LuaTable_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(LuaTable param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the table and the bool each move one place to the right and become the
		/// second and third Lua arguments.
		/// </summary>
		public void CallWithSelf(LuaTable param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps calrivio.UtilEventHandler, which takes an IEventArgs and returns nothing. param0's
	/// static type is the interface, so the Push overload is resolved for IEventArgs, not for the
	/// concrete class passed at run time.
	/// </summary>
	class calrivio_UtilEventHandler_Event : LuaDelegate
	{
		public calrivio_UtilEventHandler_Event(LuaFunction func) : base(func) { }
		public calrivio_UtilEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The bound form pushes self and then the event args. No result is read.
		/// </summary>
		public void CallWithSelf(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Takes the same argument as UtilEventHandler but returns bool, so this wrapper reads one
	/// boolean back. The event and vote wrappers differ only in that result.
	/// </summary>
	class calrivio_UtilVoteHandler_Event : LuaDelegate
	{
		public calrivio_UtilVoteHandler_Event(LuaFunction func) : base(func) { }
		public calrivio_UtilVoteHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			// The boolean is taken from the Lua return before EndPCall. A Lua function that
			// returns nothing leaves nil for CheckBoolean, not false.
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound vote call follows the same steps with self in front, and reads the boolean at
		/// the same point, after PCall and before EndPCall.
		/// </summary>
		public bool CallWithSelf(calrivio.IEventArgs param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wraps the VideoPlayer handler that passes only the player. The other three VideoPlayer
	/// wrappers below also push the player first and then add a string, a long or a double.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_EventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_EventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The bound form gives the Lua method (self, player).
		/// </summary>
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Error handler: the player, then a message string. With self bound, the Lua method receives
	/// (self, player, message).
	/// </summary>
	class UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_ErrorEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The string stays after the player. Swapping the two Push calls would turn the argument
		/// order around on the Lua side.
		/// </summary>
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Passes the player and a long. The long uses Push's long overload, a separate conversion from
	/// the int overloads used by the other wrappers in this file.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_FrameReadyEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the player, then the frame value as a long: three Lua arguments.
		/// </summary>
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, long param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Passes the player and a double. The double becomes a Lua number as it is, without the
	/// widening that the float arguments elsewhere go through.
	/// </summary>
	class UnityEngine_Video_VideoPlayer_TimeEventHandler_Event : LuaDelegate
	{
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Video_VideoPlayer_TimeEventHandler_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The bound form pushes three values: self, the player and the time.
		/// </summary>
		public void CallWithSelf(UnityEngine.Video.VideoPlayer param0, double param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The body matches UnityEngine_Events_UnityAction_string_Event. System.Action&lt;string&gt; is
	/// a different delegate type, so it cannot reuse that wrapper's registration.
	/// </summary>
	class System_Action_string_Event : LuaDelegate
	{
		public System_Action_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Pushes self ahead of the string, as every bound action here does.
		/// </summary>
		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Getter wrapper. Call pushes no arguments, so the Lua function runs with none and must return
	/// the current value. The value comes back as a double from CheckNumber and is narrowed to
	/// float, so a Lua 0.1 becomes 0.1f.
	/// </summary>
	class DG_Tweening_Core_DOGetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public float Call()
		{
			func.BeginPCall();
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// In the bound form self is the only argument, so a Lua getter written as function t:get()
		/// reads its state from t.
		/// </summary>
		public float CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Setter partner of the float getter: one float in and nothing read back. A value returned by
	/// the Lua setter is dropped at EndPCall.
	/// </summary>
	class DG_Tweening_Core_DOSetter_float_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(float param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the setter's Lua method receives (self, value).
		/// </summary>
		public void CallWithSelf(float param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// CheckNumber already yields a double, so the double cast leaves the Lua number unchanged and
	/// the getter returns it without rounding.
	/// </summary>
	class DG_Tweening_Core_DOGetter_double_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public double Call()
		{
			func.BeginPCall();
			func.PCall();
			double ret = (double)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound getter pushes only self and reads the double before EndPCall.
		/// </summary>
		public double CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			double ret = (double)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Double setter: the value passes to Lua as a number with no narrowing.
	/// </summary>
	class DG_Tweening_Core_DOSetter_double_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_double_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(double param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(double param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Narrows with an int cast, as the Func&lt;int, int&gt; wrapper does. A Lua 3.99 becomes 3 and
	/// -3.99 becomes -3, because the explicit double-to-int conversion drops the fraction.
	/// </summary>
	class DG_Tweening_Core_DOGetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public int Call()
		{
			func.BeginPCall();
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound int getter applies the same truncation to the value returned by the Lua
		/// method.
		/// </summary>
		public int CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			int ret = (int)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Int setter: the int is pushed through the int overload and nothing is read back.
	/// </summary>
	class DG_Tweening_Core_DOSetter_int_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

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
	/// The uint cast also drops the fraction, so a Lua 41.6 comes back as 41.
	/// </summary>
	class DG_Tweening_Core_DOGetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public uint Call()
		{
			func.BeginPCall();
			func.PCall();
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound uint getter truncates in the same way after calling the Lua method with self.
		/// </summary>
		public uint CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			uint ret = (uint)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Uint setter: param0's static type selects Push's overload for uint.
	/// </summary>
	class DG_Tweening_Core_DOSetter_uint_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_uint_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(uint param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(uint param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Unlike the int and uint getters, the long result goes through CheckValue&lt;long&gt; instead
	/// of a cast of CheckNumber's double. The conversion is left to the library's value handling
	/// for long.
	/// </summary>
	class DG_Tweening_Core_DOGetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public long Call()
		{
			func.BeginPCall();
			func.PCall();
			long ret = func.CheckValue<long>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound long getter reads the result the same way, with CheckValue&lt;long&gt; between
		/// PCall and EndPCall.
		/// </summary>
		public long CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			long ret = func.CheckValue<long>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Long setter: the long is pushed through its own overload, not through a double.
	/// </summary>
	class DG_Tweening_Core_DOSetter_long_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_long_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(long param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(long param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The ulong getter likewise reads with CheckValue&lt;ulong&gt; rather than casting a double.
	/// </summary>
	class DG_Tweening_Core_DOGetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public ulong Call()
		{
			func.BeginPCall();
			func.PCall();
			ulong ret = func.CheckValue<ulong>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound form matches Call except that self is the single argument pushed.
		/// </summary>
		public ulong CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			ulong ret = func.CheckValue<ulong>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Ulong setter: one ulong argument, pushed through the ulong overload.
	/// </summary>
	class DG_Tweening_Core_DOSetter_ulong_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_ulong_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(ulong param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(ulong param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Reads the return value through CheckValue&lt;string&gt;. As in the other getters, the read
	/// must come before EndPCall.
	/// </summary>
	class DG_Tweening_Core_DOGetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public string Call()
		{
			func.BeginPCall();
			func.PCall();
			string ret = func.CheckValue<string>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound string getter calls the Lua method with self and reads the string before the
		/// stack is restored.
		/// </summary>
		public string CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			string ret = func.CheckValue<string>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// String setter: pushes the string and ignores any Lua return value.
	/// </summary>
	class DG_Tweening_Core_DOSetter_string_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Struct results also use CheckValue&lt;T&gt;, so the Lua side must return something the
	/// library accepts as a Vector2. The struct is copied out into ret before EndPCall.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector2 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound Vector2 getter passes only self to the Lua method.
		/// </summary>
		public UnityEngine.Vector2 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector2 ret = func.CheckValue<UnityEngine.Vector2>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The Vector2 setter pushes one value, not two separate numbers. With self bound, Lua sees
	/// (self, v).
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector2_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector2 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Vector3 getter reads through CheckValue&lt;Vector3&gt;. The Lua function is called with
	/// no arguments unless self is bound.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector3 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Bound Vector3 getter: self only, then the read, then EndPCall.
		/// </summary>
		public UnityEngine.Vector3 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector3 ret = func.CheckValue<UnityEngine.Vector3>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The Vector3 setter hands Lua a single vector argument, the second one when self is bound.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Vector4 getter follows the struct pattern: call with no arguments, then
	/// CheckValue&lt;Vector4&gt; before EndPCall.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Vector4 Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound Vector4 getter passes self as the Lua method's only parameter.
		/// </summary>
		public UnityEngine.Vector4 CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Vector4 ret = func.CheckValue<UnityEngine.Vector4>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Vector4 setter: one struct argument and no result.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Vector4 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Quaternion getter reads its result with CheckValue&lt;Quaternion&gt;. The Lua function
	/// has to return a value the library can read as a Quaternion.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Quaternion Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Bound Quaternion getter: self first and only, then the result read.
		/// </summary>
		public UnityEngine.Quaternion CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Quaternion ret = func.CheckValue<UnityEngine.Quaternion>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The Quaternion setter passes the rotation as one argument, after self when bound.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Quaternion param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Color getter reads with CheckValue&lt;Color&gt;, copying the struct out before EndPCall.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Color Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound Color getter follows the same order with self pushed before PCall.
		/// </summary>
		public UnityEngine.Color CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Color ret = func.CheckValue<UnityEngine.Color>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Color setter: one Color argument, and the Lua return value is ignored.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Color_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Color param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The Rect getter uses CheckValue&lt;Rect&gt;, the same path as the other struct getters.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.Rect Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Bound Rect getter: the table is the only argument the Lua method receives.
		/// </summary>
		public UnityEngine.Rect CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.Rect ret = func.CheckValue<UnityEngine.Rect>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The Rect setter pushes one Rect value, and nothing comes back.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.Rect param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// RectOffset is a class, unlike the struct types of the neighbouring getters, so ret holds a
	/// reference to the object obtained from the Lua return rather than a copied value.
	/// </summary>
	class DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOGetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public UnityEngine.RectOffset Call()
		{
			func.BeginPCall();
			func.PCall();
			UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound RectOffset getter reads the reference before EndPCall, in the same way as
		/// Call.
		/// </summary>
		public UnityEngine.RectOffset CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			UnityEngine.RectOffset ret = func.CheckValue<UnityEngine.RectOffset>();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// RectOffset setter: the object reference is pushed as the single argument.
	/// </summary>
	class DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event : LuaDelegate
	{
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func) : base(func) { }
		public DG_Tweening_Core_DOSetter_UnityEngine_RectOffset_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.RectOffset param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Zero-argument callback. Call uses func.Call(), which does the begin, call and end steps in
	/// one, so no stack handling is written out here.
	/// </summary>
	class UnityEngine_Application_LowMemoryCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LowMemoryCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		/// <summary>
		/// CallWithSelf cannot use the func.Call() shortcut, because self has to be pushed between
		/// BeginPCall and PCall.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three arguments in C# order: two strings, then the LogType. With self bound, the Lua method
	/// receives four values: self, the two strings and the LogType.
	/// </summary>
	class UnityEngine_Application_LogCallback_Event : LuaDelegate
	{
		public UnityEngine_Application_LogCallback_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Application_LogCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			// The LogType enum goes through the Push overload resolved for that enum type at
			// compile time.
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(string param0, string param1, UnityEngine.LogType param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps Action&lt;AsyncOperation&gt;. The operation is pushed as the only argument, or after
	/// self when bound.
	/// </summary>
	class System_Action_UnityEngine_AsyncOperation_Event : LuaDelegate
	{
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func) : base(func) { }
		public System_Action_UnityEngine_AsyncOperation_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.AsyncOperation param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Scene is a struct, so each call pushes the copy passed in when the delegate fires, followed
	/// by the LoadSceneMode enum.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_LoadSceneMode_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method sees (self, scene, mode).
		/// </summary>
		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.LoadSceneMode param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Single Scene argument, pushed as a copy of the struct received by Call.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two Scene arguments in C# order. Swapping the Push calls would swap the first and second
	/// scene on the Lua side.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_SceneManagement_Scene_UnityEngine_SceneManagement_Scene_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		public void CallWithSelf(UnityEngine.SceneManagement.Scene param0, UnityEngine.SceneManagement.Scene param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Like the low-memory wrapper: no arguments, so Call uses the func.Call() shortcut and only
	/// the self-bound path spells out the steps.
	/// </summary>
	class UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event : LuaDelegate
	{
		public UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(LuaFunction func) : base(func) { }
		public UnityEngine_AI_NavMesh_OnNavMeshPreUpdate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call()
		{
			func.Call();
		}

		/// <summary>
		/// self is the only thing pushed here, so a Lua method gets its table and no other
		/// parameter.
		/// </summary>
		public void CallWithSelf()
		{
			func.BeginPCall();
			func.Push(self);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Takes a string, an int and a char, and returns a char. CheckNumber's double is cast to char,
	/// so a Lua return of 65 gives 'A'. A fraction is dropped first, so 65.7 also gives 'A'.
	/// </summary>
	class UnityEngine_UI_InputField_OnValidateInput_Event : LuaDelegate
	{
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func) : base(func) { }
		public UnityEngine_UI_InputField_OnValidateInput_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public char Call(string param0, int param1, char param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound form pushes four values, self and then the three validation arguments, and
		/// converts the result in the same way.
		/// </summary>
		public char CallWithSelf(string param0, int param1, char param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			char ret = (char)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Returns a float narrowed from CheckNumber's double. A Lua 12.5 stays exactly 12.5f, while a
	/// value such as 0.1 is rounded to the nearest float.
	/// </summary>
	class System_Func_UnityEngine_UI_ILayoutElement_float_Event : LuaDelegate
	{
		public System_Func_UnityEngine_UI_ILayoutElement_float_Event(LuaFunction func) : base(func) { }
		public System_Func_UnityEngine_UI_ILayoutElement_float_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public float Call(UnityEngine.UI.ILayoutElement param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// Bound form: self, then the layout element, then the float result read before EndPCall.
		/// </summary>
		public float CallWithSelf(UnityEngine.UI.ILayoutElement param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			float ret = (float)func.CheckNumber();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;BaseEventData&gt;. The event data is pushed through the overload for
	/// its static type BaseEventData.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_EventSystems_BaseEventData_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.EventSystems.BaseEventData param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self goes ahead of the event data, making the data the second Lua argument.
		/// </summary>
		public void CallWithSelf(UnityEngine.EventSystems.BaseEventData param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;Gesture&gt;. The gesture object is the only argument, and nothing is
	/// read back.
	/// </summary>
	class UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_HedgehogTeam_EasyTouch_Gesture_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method receives (self, gesture).
		/// </summary>
		public void CallWithSelf(HedgehogTeam.EasyTouch.Gesture param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A string and an int, pushed in C# order as the first and second Lua arguments.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the string and the int each shift one place right.
		/// </summary>
		public void CallWithSelf(string param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The five EnhancedScroller wrappers start here. This one passes the cell view. The other four
	/// pass the scroller first and then their own extra values.
	/// </summary>
	class EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_CellViewVisibilityChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound cell-view callback: self, then the cell view.
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScrollerCellView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Three arguments: the scroller, a Vector2 and a float. The float widens to a double as a Lua
	/// number.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerScrolledDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method receives four values in the order self, scroller,
		/// vector, float.
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, UnityEngine.Vector2 param1, float param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The scroller and two ints, pushed in C# order. Each int keeps its position, so swapping the
	/// Push calls would swap their meaning on the Lua side.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerSnappedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, then the scroller and the two ints.
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The scroller and a bool. ScrollerTweeningChangedDelegate_Event below has the same body but
	/// serves a different delegate type.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerScrollingChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Pushes self, the scroller and the flag, in that order.
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Identical in shape to the scrolling-changed wrapper. It is kept separate because the factory
	/// for each delegate type builds its own wrapper class.
	/// </summary>
	class EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event : LuaDelegate
	{
		public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func) : base(func) { }
		public EnhancedUI_EnhancedScroller_ScrollerTweeningChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method sees (self, scroller, flag).
		/// </summary>
		public void CallWithSelf(EnhancedUI.EnhancedScroller.EnhancedScroller param0, bool param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A string and two ints. Only their order tells the ints apart on the Lua side.
	/// </summary>
	class UnityEngine_Events_UnityAction_string_int_int_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_string_int_int_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_string_int_int_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self first, then the three arguments in C# order.
		/// </summary>
		public void CallWithSelf(string param0, int param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps UnityAction&lt;Vector3&gt;. The vector is pushed as one argument, copied from the
	/// caller's value.
	/// </summary>
	class UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event : LuaDelegate
	{
		public UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(LuaFunction func) : base(func) { }
		public UnityEngine_Events_UnityAction_UnityEngine_Vector3_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the vector becomes the second Lua argument.
		/// </summary>
		public void CallWithSelf(UnityEngine.Vector3 param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Takes a string, a GameObject and an object. The third value has static type object, so it
	/// goes through the Push overload for object, whatever its runtime type.
	/// </summary>
	class calrivio_GameObjectFetchCallback_Event : LuaDelegate
	{
		public calrivio_GameObjectFetchCallback_Event(LuaFunction func) : base(func) { }
		public calrivio_GameObjectFetchCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, UnityEngine.GameObject param1, object param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method receives four values, the object-typed one last.
		/// </summary>
		public void CallWithSelf(string param0, UnityEngine.GameObject param1, object param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Wraps Action&lt;bool&gt;, the same shape as the UnityAction&lt;bool&gt; wrapper above but
	/// registered under System.Action&lt;bool&gt;.
	/// </summary>
	class System_Action_bool_Event : LuaDelegate
	{
		public System_Action_bool_Event(LuaFunction func) : base(func) { }
		public System_Action_bool_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the flag.
		/// </summary>
		public void CallWithSelf(bool param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Two strings in C# order. Nothing is read back.
	/// </summary>
	class System_Action_string_string_Event : LuaDelegate
	{
		public System_Action_string_string_Event(LuaFunction func) : base(func) { }
		public System_Action_string_string_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// The bound form shifts both strings to the second and third Lua positions.
		/// </summary>
		public void CallWithSelf(string param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Takes a string, an IAssetHandle and an object. The handle is pushed through the overload for
	/// its interface type, and the last value through the overload for object.
	/// </summary>
	class calrivio_AssetLoadCallbck_Event : LuaDelegate
	{
		public calrivio_AssetLoadCallbck_Event(LuaFunction func) : base(func) { }
		public calrivio_AssetLoadCallbck_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(string param0, calrivio.IAssetHandle param1, object param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, Lua sees (self, name, handle, extra), four values in the same order.
		/// </summary>
		public void CallWithSelf(string param0, calrivio.IAssetHandle param1, object param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Pushes a long, an AnimationEventStruct and a context, each through the overload for its
	/// static type. The long keeps its own overload rather than going through int.
	/// </summary>
	class System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event : LuaDelegate
	{
		public System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(LuaFunction func) : base(func) { }
		public System_Action_long_AnimationEventStruct_calrivio_EntitySkillEffectContext_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(long param0, AnimationEventStruct param1, calrivio.EntitySkillEffectContext param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self followed by the three arguments.
		/// </summary>
		public void CallWithSelf(long param0, AnimationEventStruct param1, calrivio.EntitySkillEffectContext param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A single object-typed argument, pushed through the overload for object.
	/// </summary>
	class calrivio_LongRunCallback_Event : LuaDelegate
	{
		public calrivio_LongRunCallback_Event(LuaFunction func) : base(func) { }
		public calrivio_LongRunCallback_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(object param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the object.
		/// </summary>
		public void CallWithSelf(object param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// An int code and a string, pushed in that order. With no result to read, EndPCall drops
	/// anything the Lua handler returns.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OnError_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OnError_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OnError_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the code is the second Lua argument and the string the third.
		/// </summary>
		public void CallWithSelf(int param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A bool and a string. The bool comes first on the Lua side.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnApplyMessageKeyComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, the bool, then the string.
		/// </summary>
		public void CallWithSelf(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A bool and two strings. The download and speech-to-text wrappers below share this shape but
	/// are separate delegate types.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnUploadReccordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method receives four values.
		/// </summary>
		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same bool, string, string shape as the upload wrapper, kept apart because the delegate type
	/// differs.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnDownloadRecordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the three arguments in C# order.
		/// </summary>
		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A bool and a string, the same shape as the apply-key wrapper.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnPlayRecordFileComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, the bool, then the string.
		/// </summary>
		public void CallWithSelf(bool param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A bool and two strings. The two strings reach Lua in the order the delegate passes them.
	/// </summary>
	class calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_OffLineVoice_OnSpeechToText_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the strings are the third and fourth Lua arguments.
		/// </summary>
		public void CallWithSelf(bool param0, string param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// A bool, a string and an int. The quit-room wrapper below has the same shape.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnJoinRoomComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, bool, string, int.
		/// </summary>
		public void CallWithSelf(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Identical in shape to the join-room wrapper, with its own class for its own delegate type.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnQuitRoomComplete_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the bool, string and int.
		/// </summary>
		public void CallWithSelf(bool param0, string param1, int param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Pushes an int array and an int. The array goes through Push's array overload as a single
	/// argument, not as separate values.
	/// </summary>
	class calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event : LuaDelegate
	{
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(LuaFunction func) : base(func) { }
		public calrivio_gcloud_voice_sdk_RealTimeVoice_OnMemberVoice_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(int[] param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the array is the second Lua argument and the count the third.
		/// </summary>
		public void CallWithSelf(int[] param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The UniWebView wrappers start here. Each one pushes the view first, and this one adds a
	/// string.
	/// </summary>
	class UniWebView_PageStartedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageStartedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageStartedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, string param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, the view, then the string.
		/// </summary>
		public void CallWithSelf(UniWebView param0, string param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The view, an int and a string, pushed in that order.
	/// </summary>
	class UniWebView_PageFinishedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageFinishedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageFinishedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the Lua method receives four values.
		/// </summary>
		public void CallWithSelf(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Same view, int, string shape as the page-finished wrapper. It is a separate class because it
	/// serves a different delegate type.
	/// </summary>
	class UniWebView_PageErrorReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_PageErrorReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_PageErrorReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the view, the int and the string.
		/// </summary>
		public void CallWithSelf(UniWebView param0, int param1, string param2)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.Push(param2);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The view and a UniWebViewMessage, each pushed through the overload for its static type.
	/// </summary>
	class UniWebView_MessageReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_MessageReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_MessageReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, UniWebViewMessage param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, the view, then the message.
		/// </summary>
		public void CallWithSelf(UniWebView param0, UniWebViewMessage param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Returns bool from Lua. CheckBoolean reads the answer before EndPCall, so the Lua function
	/// must return a boolean value.
	/// </summary>
	class UniWebView_ShouldCloseDelegate_Event : LuaDelegate
	{
		public UniWebView_ShouldCloseDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_ShouldCloseDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public bool Call(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}

		/// <summary>
		/// The bound form pushes self and the view, then reads the boolean the same way as Call.
		/// </summary>
		public bool CallWithSelf(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			bool ret = func.CheckBoolean();
			func.EndPCall();
			return ret;
		}
	}

	/// <summary>
	/// The view and an int, in that order. Nothing is read back.
	/// </summary>
	class UniWebView_KeyCodeReceivedDelegate_Event : LuaDelegate
	{
		public UniWebView_KeyCodeReceivedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_KeyCodeReceivedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, int param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the int becomes the third Lua argument.
		/// </summary>
		public void CallWithSelf(UniWebView param0, int param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// The view and a ScreenOrientation enum. The enum uses the Push overload resolved for its
	/// type.
	/// </summary>
	class UniWebView_OrientationChangedDelegate_Event : LuaDelegate
	{
		public UniWebView_OrientationChangedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_OrientationChangedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0, UnityEngine.ScreenOrientation param1)
		{
			func.BeginPCall();
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// Bound form: self, the view, then the orientation.
		/// </summary>
		public void CallWithSelf(UniWebView param0, UnityEngine.ScreenOrientation param1)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.Push(param1);
			func.PCall();
			func.EndPCall();
		}
	}

	/// <summary>
	/// Only the view is passed. No result is read.
	/// </summary>
	class UniWebView_OnWebContentProcessTerminatedDelegate_Event : LuaDelegate
	{
		public UniWebView_OnWebContentProcessTerminatedDelegate_Event(LuaFunction func) : base(func) { }
		public UniWebView_OnWebContentProcessTerminatedDelegate_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		public void Call(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// self, then the view.
		/// </summary>
		public void CallWithSelf(UniWebView param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}

	class System_Action_UniWebViewNativeResultPayload_Event : LuaDelegate
	{
		public System_Action_UniWebViewNativeResultPayload_Event(LuaFunction func) : base(func) { }
		public System_Action_UniWebViewNativeResultPayload_Event(LuaFunction func, LuaTable self) : base(func, self) { }

		/// <summary>
		/// A single payload argument, pushed through the overload for its static type.
		/// </summary>
		public void Call(UniWebViewNativeResultPayload param0)
		{
			func.BeginPCall();
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}

		/// <summary>
		/// With self bound, the payload is the second Lua argument. As in the other void wrappers,
		/// EndPCall discards any return value.
		/// </summary>
		public void CallWithSelf(UniWebViewNativeResultPayload param0)
		{
			func.BeginPCall();
			func.Push(self);
			func.Push(param0);
			func.PCall();
			func.EndPCall();
		}
	}
}
