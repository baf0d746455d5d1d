public partial class DelegateFactory
{
	/// <summary>
	/// Holds one DOTween callback for the whole class. Like every field below, it is static, so it
	/// starts as null and a value stored by any caller replaces the previous one for all callers.
	/// </summary>
	private static DG.Tweening.TweenCallback tweenCallback;

	private static System.Action action;

	private static UnityEngine.Events.UnityAction unityAction;

	/// <summary>
	/// Predicate&lt;int&gt; maps one int to true or false. The Comparison&lt;int&gt; below returns
	/// a negative, zero or positive int to order two ints, the form List&lt;int&gt;.Sort accepts.
	/// </summary>
	private static System.Predicate<int> predicateInt;

	private static System.Action<int> actionInt;

	private static System.Comparison<int> comparisonInt;

	private static System.Func<int, int> funcIntInt;

	/// <summary>
	/// Takes an EntitySkillEffectContext and returns a bool. The same context type is the third
	/// argument of the animation event Action further down.
	/// </summary>
	private static System.Func<calrivio.EntitySkillEffectContext, bool> funcSkillEffectContextBool;

	private static UnityEngine.Events.UnityAction<bool> unityActionBool;

	private static UnityEngine.Events.UnityAction<int> unityActionInt;

	private static UnityEngine.Events.UnityAction<float> unityActionFloat;

	private static UnityEngine.Events.UnityAction<string> unityActionString;

	private static UnityEngine.Events.UnityAction<UnityEngine.Vector2> unityActionVector2;

	private static UnityEngine.Events.UnityAction<UnityEngine.GameObject> unityActionGameObject;

	private static UnityEngine.Events.UnityAction<LuaInterface.LuaTable> unityActionLuaTable;

	private static UnityEngine.Events.UnityAction<LuaInterface.LuaTable, bool> unityActionLuaTableBool;

	private static calrivio.UtilEventHandler utilEventHandler;

	private static calrivio.UtilVoteHandler utilVoteHandler;

	/// <summary>
	/// The four VideoPlayer delegates all receive the player first. ErrorEventHandler adds an error
	/// message, FrameReadyEventHandler adds a long frame index, and TimeEventHandler adds a double
	/// time in seconds.
	/// </summary>
	private static UnityEngine.Video.VideoPlayer.EventHandler videoEventHandler;

	private static UnityEngine.Video.VideoPlayer.ErrorEventHandler videoErrorEventHandler;

	private static UnityEngine.Video.VideoPlayer.FrameReadyEventHandler videoFrameReadyEventHandler;

	private static UnityEngine.Video.VideoPlayer.TimeEventHandler videoTimeEventHandler;

	private static System.Action<string> actionString;

	/// <summary>
	/// DOTween getter and setter pairs, one pair per tweened type from float to RectOffset. Each
	/// DOGetter returns the current value of a property, and each DOSetter receives the value
	/// DOTween computes on each tween update.
	/// </summary>
	private static DG.Tweening.Core.DOGetter<float> floatGetter;

	private static DG.Tweening.Core.DOSetter<float> floatSetter;

	private static DG.Tweening.Core.DOGetter<double> doubleGetter;

	private static DG.Tweening.Core.DOSetter<double> doubleSetter;

	private static DG.Tweening.Core.DOGetter<int> intGetter;

	private static DG.Tweening.Core.DOSetter<int> intSetter;

	private static DG.Tweening.Core.DOGetter<uint> uintGetter;

	private static DG.Tweening.Core.DOSetter<uint> uintSetter;

	private static DG.Tweening.Core.DOGetter<long> longGetter;

	private static DG.Tweening.Core.DOSetter<long> longSetter;

	private static DG.Tweening.Core.DOGetter<ulong> ulongGetter;

	private static DG.Tweening.Core.DOSetter<ulong> ulongSetter;

	/// <summary>
	/// string, like RectOffset at the end of this run, is a reference type. Its getter may hand
	/// back null, unlike the struct types such as Vector3, Color or Rect.
	/// </summary>
	private static DG.Tweening.Core.DOGetter<string> stringGetter;

	private static DG.Tweening.Core.DOSetter<string> stringSetter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Vector2> vector2Getter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Vector2> vector2Setter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Vector3> vector3Getter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Vector3> vector3Setter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Vector4> vector4Getter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Vector4> vector4Setter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Quaternion> quaternionGetter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Quaternion> quaternionSetter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Color> colorGetter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Color> colorSetter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.Rect> rectGetter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.Rect> rectSetter;

	private static DG.Tweening.Core.DOGetter<UnityEngine.RectOffset> rectOffsetGetter;

	private static DG.Tweening.Core.DOSetter<UnityEngine.RectOffset> rectOffsetSetter;

	/// <summary>
	/// Unity Application callbacks. LowMemoryCallback takes no arguments; LogCallback receives the
	/// log text, the stack trace and a LogType.
	/// </summary>
	private static UnityEngine.Application.LowMemoryCallback lowMemoryCallback;

	private static UnityEngine.Application.LogCallback logCallback;

	private static System.Action<UnityEngine.AsyncOperation> asyncOperationAction;

	/// <summary>
	/// These three shapes match SceneManager.sceneLoaded (a scene plus its LoadSceneMode),
	/// sceneUnloaded (one scene) and activeSceneChanged (the previous and the new active scene).
	/// </summary>
	private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.LoadSceneMode> sceneLoadedAction;

	private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene> sceneAction;

	private static UnityEngine.Events.UnityAction<UnityEngine.SceneManagement.Scene, UnityEngine.SceneManagement.Scene> sceneChangedAction;

	private static UnityEngine.AI.NavMesh.OnNavMeshPreUpdate navMeshPreUpdate;

	/// <summary>
	/// InputField.OnValidateInput receives the current text, the insertion index and the typed
	/// char. It returns the char to insert, where returning '\0' drops the keystroke.
	/// </summary>
	private static UnityEngine.UI.InputField.OnValidateInput validateInput;

	/// <summary>
	/// Takes an ILayoutElement and returns one float read from it, the shape LayoutUtility uses to
	/// pick a min, preferred or flexible size.
	/// </summary>
	private static System.Func<UnityEngine.UI.ILayoutElement, float> layoutElementFunc;

	private static UnityEngine.Events.UnityAction<UnityEngine.EventSystems.BaseEventData> baseEventDataAction;

	private static UnityEngine.Events.UnityAction<HedgehogTeam.EasyTouch.Gesture> gestureAction;

	private static UnityEngine.Events.UnityAction<string, int> unityActionStringInt;

	/// <summary>
	/// These EnhancedScroller fields use the delegate types nested in that class. A handler stored
	/// here must match the scroller's own signature for visibility, scroll, snap, scrolling and
	/// tweening changes.
	/// </summary>
	private static EnhancedUI.EnhancedScroller.CellViewVisibilityChangedDelegate cellViewVisibilityChanged;

	private static EnhancedUI.EnhancedScroller.ScrollerScrolledDelegate scrollerScrolled;

	private static EnhancedUI.EnhancedScroller.ScrollerSnappedDelegate scrollerSnapped;

	private static EnhancedUI.EnhancedScroller.ScrollerScrollingChangedDelegate scrollerScrollingChanged;

	private static EnhancedUI.EnhancedScroller.ScrollerTweeningChangedDelegate scrollerTweeningChanged;

	private static UnityEngine.Events.UnityAction<string, int, int> unityActionStringIntInt;

	private static UnityEngine.Events.UnityAction<UnityEngine.Vector3> unityActionVector3;

	private static calrivio.GameObjectFetchCallback gameObjectFetchCallback;

	private static System.Action<bool> actionBool;

	private static System.Action<string, string> actionStringString;

	private static calrivio.AssetLoadCallbck assetLoadCallback;

	/// <summary>
	/// Three-argument Action with the long first, then AnimationEventStruct, then
	/// EntitySkillEffectContext. Callers must pass them in that order.
	/// </summary>
	private static System.Action<long, AnimationEventStruct, calrivio.EntitySkillEffectContext> animationEventAction;

	private static calrivio.LongRunCallback longRunCallback;

	private static calrivio.gcloud_voice_sdk.OnError voiceErrorCallback;

	private static calrivio.gcloud_voice_sdk.OffLineVoice.OnApplyMessageKeyComplete applyMessageKeyComplete;

	private static calrivio.gcloud_voice_sdk.OffLineVoice.OnUploadReccordFileComplete uploadRecordFileComplete;

	private static calrivio.gcloud_voice_sdk.OffLineVoice.OnDownloadRecordFileComplete downloadRecordFileComplete;

	private static calrivio.gcloud_voice_sdk.OffLineVoice.OnPlayRecordFileComplete playRecordFileComplete;

	private static calrivio.gcloud_voice_sdk.OffLineVoice.OnSpeechToText speechToText;

	private static calrivio.gcloud_voice_sdk.RealTimeVoice.OnJoinRoomComplete joinRoomComplete;

	private static calrivio.gcloud_voice_sdk.RealTimeVoice.OnQuitRoomComplete quitRoomComplete;

	private static calrivio.gcloud_voice_sdk.RealTimeVoice.OnMemberVoice memberVoice;

	/// <summary>
	/// Each UniWebView field uses the delegate type UniWebView nests for one of its events. A
	/// handler stored here must match that event's signature.
	/// </summary>
	private static UniWebView.PageStartedDelegate pageStarted;

	private static UniWebView.PageFinishedDelegate pageFinished;

	private static UniWebView.PageErrorReceivedDelegate pageErrorReceived;

	private static UniWebView.MessageReceivedDelegate messageReceived;

	private static UniWebView.ShouldCloseDelegate shouldClose;

	private static UniWebView.KeyCodeReceivedDelegate keyCodeReceived;

	private static UniWebView.OrientationChangedDelegate orientationChanged;

	private static UniWebView.OnWebContentProcessTerminatedDelegate webContentProcessTerminated;

	/// <summary>
	/// The only UniWebView-related field typed as a plain System.Action rather than a nested
	/// UniWebView delegate. It takes one UniWebViewNativeResultPayload.
	/// </summary>
	private static System.Action<UniWebViewNativeResultPayload> nativeResultPayloadAction;

	/// <summary>
	/// Does nothing. All state in this class is static, so creating an instance neither reads nor
	/// changes any of the fields above.
	/// </summary>
	public DelegateFactory()
	{
	}

	/// <summary>
	/// Static entry point that adds no work of its own and only calls Register. Each call to Init
	/// runs Register again.
	/// </summary>
	public static void Init()
	{
		Register();
	}
}
