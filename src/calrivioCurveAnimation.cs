using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;


public class calrivioCurveAnimation : MonoBehaviour
{
	/// <summary>
	/// Bit flags combined into CurveItem.m_Option. The four channel bits choose which Vector4
	/// components Evaluate overwrites, and 16 selects world-space position or rotation instead of
	/// local. For example, 1|2 = 3 animates only x and y.
	/// </summary>
	public const int CurveItemOption_Chan_X_R = 1;
	public const int CurveItemOption_Chan_Y_G = 2;
	public const int CurveItemOption_Chan_Z_B = 4;
	public const int CurveItemOption_Chan_W_A = 8;
	public const int CurveItemOption_WroldSpace = 16;

	/// <summary>
	/// Chooses whether DoUpdate runs from Update or LateUpdate. Update samples the unscaled clock
	/// in both modes.
	/// </summary>
	public enum UpdateType
	{
		Normal = 0,
		Late = 1,
	}

	public enum CurveTargetType
	{
		TransformPosition = 0,
		TransformRotation = 1,
		TransformLocalScale = 2,
		RectTransform_SizeDelta = 3,
		SpriteRenderer_Color = 4,
		UGUI_Graphic_Color = 5,
		UGUI_Image_FillAmount = 6,
		CanvasGroup_Alpha = 7
	}

	/// <summary>
	/// One animated property. It holds a target component, which property to drive, a per-item loop
	/// period, the channel and space flags, and the endpoints that the curve's output blends
	/// between.
	/// </summary>
	[System.Serializable]
	public class CurveItem
	{
		public CurveTargetType m_TargetType;
		public Component m_TargetObject;

		/// <summary>
		/// Time mode read by calrivioCurveMethods.Exec. A positive value repeats with this period,
		/// -1 feeds raw seconds to the curve, and any other value normalizes by the component's
		/// duration, or uses raw seconds when that duration is 0.
		/// </summary>
		public float m_LoopTime;
		public int m_Option;

		public Vector4 m_FromValue = Vector4.zero;
		public Vector4 m_ToValue = Vector4.zero;

		public AnimationCurve m_AnimCurve = new AnimationCurve();
	}

	/// <summary>
	/// Awake clamps both times to at least 0. A duration of 0 means the animation never ends by
	/// itself and items are evaluated in raw seconds.
	/// </summary>
	[SerializeField, HideInInspector] float m_fDelayTime = 0f;
	[SerializeField, HideInInspector] float m_fDurationTime = 1f;
	[SerializeField, HideInInspector] bool m_bIgnoreTimeScale = false;
	[SerializeField, HideInInspector] UpdateType m_UpdateType = UpdateType.Normal;

	// Prev Time
	float m_fElapsedTime = 0.0f;
	/// <summary>
	/// Holds the previous real-time sample and the gap since it. These are only used while
	/// m_bIgnoreTimeScale is set. The sample is reset on enable, on restart and when the flag is
	/// switched on, so the first delta does not cover time spent disabled or with the flag off.
	/// </summary>
	float m_unscaledTime;
	float m_unscaledDeltaTime;

	// Play State
	bool m_bEndAnimation = false; // 타겟객체가 사라질때는 이 플레그를 미리 true시켜서 아무런 동작도 하지 않도록...
	bool m_bPaused = false;

	// Callback
	UnityEvent m_OnComplete;
	/// <summary>
	/// Created lazily on first access. DoUpdate and XComplete skip the invoke while it has never
	/// been requested.
	/// </summary>
	public UnityEvent onComplete
	{
		get
		{
			if (m_OnComplete == null)
				m_OnComplete = new UnityEvent();
			return m_OnComplete;
		}
	}
	[SerializeField, HideInInspector] List<CurveItem> m_CurveItemList = new List<CurveItem>();
	public List<CurveItem> curveItemList
	{
		get { return this.m_CurveItemList; }
	}

	// Properties
	public float lifeTime
	{
		get
		{
			// Seconds from restart to completion, not counting paused time.
			// XRestartAllReturnMaxLifeTime uses this value.
			return m_fDelayTime + m_fDurationTime;
		}
	}

	public bool ignoreTimeScale
	{
		get { return m_bIgnoreTimeScale; }
		set
		{
			if (m_bIgnoreTimeScale != value)
			{
				m_bIgnoreTimeScale = value;
				if (m_bIgnoreTimeScale)
				{
					// Update leaves m_unscaledTime stale while the flag is off, so it is resynced
					// here. Otherwise the next delta would span that whole period.
					m_unscaledTime = Time.realtimeSinceStartup;
				}
			}
		}
	}

	public void SetAsLateUpdate()
	{
		m_UpdateType = UpdateType.Late;
	}

	void Awake()
	{
		if (m_fDelayTime < 0)
			m_fDelayTime = 0f;

		if (m_fDurationTime < 0)
			m_fDurationTime = 0f;
	}

	// Use this for initialization
	void Start()
	{
		XRestart();
	}

	// Update is called once per frame
	void Update()
	{
		// Sampled here even in Late mode, so LateUpdate in the same frame uses this frame's delta.
		if (m_bIgnoreTimeScale)
		{
			float t = Time.realtimeSinceStartup;
			m_unscaledDeltaTime = t - m_unscaledTime;
			m_unscaledTime = t;
		}

		if (m_UpdateType == UpdateType.Normal)
			DoUpdate();
	}

	void LateUpdate()
	{
		if (m_UpdateType == UpdateType.Late)
			DoUpdate();
	}

	void DoUpdate() 
	{
		// Paused frames add no time, so resuming continues from where it stopped.
		if (m_bPaused)
			return;
		if (m_bEndAnimation)
			return;

		if (m_bIgnoreTimeScale)
		{
			m_fElapsedTime += m_unscaledDeltaTime;
		}
		else
		{
			m_fElapsedTime += Time.deltaTime;
		}

		// This value is negative during the delay. Items are still applied then, and the curve's
		// wrap mode decides what a negative time yields.
		float elapsedTimeSinceDelay = m_fElapsedTime - m_fDelayTime;

		// Applied before the end check, so the last frame writes the overshooting time. For
		// example, with duration 1 and 1.02 seconds elapsed after the delay, the curve is
		// evaluated at 1.02 and then the animation ends.
		UpdateAnimation(elapsedTimeSinceDelay);
		if (m_fDurationTime > 0)
		{
			// Once m_bEndAnimation is set, DoUpdate returns early, so onComplete fires only once
			// per playthrough.
			if (elapsedTimeSinceDelay > m_fDurationTime)
			{
				m_bEndAnimation = true;

				if (m_OnComplete != null)
					m_OnComplete.Invoke();
			}
		}

	}

	void UpdateAnimation(float elapsedTime)
	{
		// Items are applied in list order. If two items write the same property, the later write
		// stands.
		for (int i = 0; i < m_CurveItemList.Count; i++)
		{
			CurveItem item = m_CurveItemList[i];
			calrivioCurveMethods.Exec( item, elapsedTime, this.m_fDurationTime );
		}
	}

	/// <summary>
	/// Pairs with OnDisable. A pause made through XPause is cleared by a disable and enable cycle.
	/// </summary>
	void OnEnable()
	{
		m_unscaledTime = Time.realtimeSinceStartup;
		XResume();
	}

	void OnDisable()
	{
		XPause();
	}

	/// <summary>
	/// Rewinds to time 0 and clears the end and pause flags. It writes every item's start value
	/// immediately instead of waiting for the next frame.
	/// </summary>
	public void XRestart()
	{
		// Prev Time
		m_fElapsedTime = 0;

		// Play State
		m_bEndAnimation = false;
		m_bPaused = false;

		m_unscaledTime = Time.realtimeSinceStartup;

		// Start Update
		UpdateAnimation(0);
	}

	public void XPause()
	{
		if (m_bPaused)
			return;

		m_bPaused = true;
	}

	public void XResume()
	{
		if (m_bPaused == false)
			return;

		m_bPaused = false;
	}

	/// <summary>
	/// Leaves the targets at their current values and does not invoke onComplete. Only XRestart
	/// plays the animation again.
	/// </summary>
	public void XStop()
	{
		m_bEndAnimation = true;
	}

	public void XComplete()
	{
		// Marks the animation as ended and raises onComplete once, but does not snap the targets
		// to their end values.
		if (m_bEndAnimation == false)
		{
			m_bEndAnimation = true;

			if (m_OnComplete != null)
				m_OnComplete.Invoke();
		}
	}

	// Set
	public void SetCurveItemValue( Component target, CurveTargetType targetType, Vector4 fromValue, Vector4 toValue )
	{
		// Only the first item matching both target and type is changed.
		for (int i = 0; i < m_CurveItemList.Count; i++)
		{
			CurveItem item = m_CurveItemList[i];
			if (item.m_TargetObject == target &&
				item.m_TargetType == targetType)
			{
				item.m_FromValue = fromValue;
				item.m_ToValue = toValue;
				break;
			}
		}
	}

	public CurveItem GetCurveItem( Component target, CurveTargetType targetType )
	{
		// Returns the first item matching both target and type, or null when none matches.
		for (int i = 0; i < m_CurveItemList.Count; i++)
		{
			CurveItem item = m_CurveItemList[i];
			if (item.m_TargetObject == target &&
				item.m_TargetType == targetType)
			{
				return item;
			}
		}

		return null;
	}

	public void RemoveCurveItem( Component target, CurveTargetType targetType )
	{
		int removeIndex = -1;

		// The loop has no break, so when several items match, only the last one is removed per
		// call.
		for (int i = 0; i < m_CurveItemList.Count; i++)
		{
			CurveItem item = m_CurveItemList[i];
			if (item.m_TargetObject == target &&
				item.m_TargetType == targetType)
			{
				removeIndex = i;
			}
		}

		if (removeIndex != -1)
		{
			m_CurveItemList.RemoveAt( removeIndex );
		}
	}

	public void AddCurveItem( CurveItem newItem )
	{
		// An existing item for the same target and type is replaced, and the new one is appended
		// at the end, which changes its position in the list.
		RemoveCurveItem(newItem.m_TargetObject, newItem.m_TargetType);

		m_CurveItemList.Add(newItem);
	}

	public static float XRestartAllReturnMaxLifeTime( GameObject obj )
	{
		// Covers the object and its active descendants. A component with duration 0 still counts
		// with its delay plus 0. The result is 0 when no component is found.
		calrivioCurveAnimation[] list = obj.GetComponentsInChildren<calrivioCurveAnimation>();

		float maxLifeTime = 0;

		for (int i = 0; i < list.Length; i++)
		{
			calrivioCurveAnimation curveAnim = list[i];

			curveAnim.XRestart();

			if (curveAnim.lifeTime > maxLifeTime)
				maxLifeTime = curveAnim.lifeTime;
		}

		return maxLifeTime;
	}
}

//
// Curve
//
public static class calrivioCurveMethods
{
	public static void Exec(calrivioCurveAnimation.CurveItem item, float elapsedTime, float durationTime)
	{
		// Items with no target or no curve keys are skipped without error.
		if (null == item.m_TargetObject)
			return;

		if (item.m_AnimCurve.length == 0)
			return;

		float evaluateTime = elapsedTime;

		if (item.m_LoopTime > 0)
		{
			// For example, with a loop of 2 and 5 seconds elapsed: 5 % 2 = 1, and 1 / 2 = 0.5.
			evaluateTime = elapsedTime % item.m_LoopTime / item.m_LoopTime;
		}
		else if (item.m_LoopTime == -1)
		{
			evaluateTime = elapsedTime;
		}
		else if (durationTime > 0)
		{
			evaluateTime = elapsedTime / durationTime;
		}

		switch (item.m_TargetType)
		{
			case calrivioCurveAnimation.CurveTargetType.TransformPosition: Exec_TransformPosition(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.TransformRotation: Exec_TransformRotation(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.TransformLocalScale: Exec_TransformLocalScale(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.RectTransform_SizeDelta: Exec_RectTransformSizeDelta(item, evaluateTime); break;

			case calrivioCurveAnimation.CurveTargetType.SpriteRenderer_Color: Exec_SpriteRendererColor(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.UGUI_Graphic_Color: Exec_UGUI_GraphicColor(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.UGUI_Image_FillAmount: Exec_UGUI_ImageFillAmount(item, evaluateTime); break;
			case calrivioCurveAnimation.CurveTargetType.CanvasGroup_Alpha: Exec_CanvasGroupAlpha(item, evaluateTime); break;
		}
	}

	/// <summary>
	/// Unclamped interpolation, so curve values outside 0..1 overshoot past the endpoints.
	/// </summary>
	static float ApplyValue(float from, float to, float evalValue)
	{
		return from + (to - from) * evalValue;
	}

	/// <summary>
	/// Components whose channel bit is clear keep the value the target currently has.
	/// </summary>
	static Vector4 Evaluate(Vector4 value, calrivioCurveAnimation.CurveItem item, float time)
	{
		float returnValue = item.m_AnimCurve.Evaluate(time);

		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_Chan_X_R) > 0)
			value.x = ApplyValue(item.m_FromValue.x, item.m_ToValue.x, returnValue);
		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_Chan_Y_G) > 0)
			value.y = ApplyValue(item.m_FromValue.y, item.m_ToValue.y, returnValue);
		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_Chan_Z_B) > 0)
			value.z = ApplyValue(item.m_FromValue.z, item.m_ToValue.z, returnValue);
		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_Chan_W_A) > 0)
			value.w = ApplyValue(item.m_FromValue.w, item.m_ToValue.w, returnValue);

		return value;
	}

	static void Exec_TransformPosition(calrivioCurveAnimation.CurveItem item, float time)
	{
		// The item's target must be the component type that matches its CurveTargetType.
		Transform target = item.m_TargetObject as Transform;

		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_WroldSpace) > 0)
		{
			target.position = Evaluate(target.position, item, time);
		}
		else
		{
			target.localPosition = Evaluate(target.localPosition, item, time);
		}
	}

	static void Exec_TransformRotation(calrivioCurveAnimation.CurveItem item, float time)
	{
		Transform target = item.m_TargetObject as Transform;

		if ((item.m_Option & calrivioCurveAnimation.CurveItemOption_WroldSpace) > 0)
		{
			target.eulerAngles = Evaluate(target.eulerAngles, item, time);
		}
		else
		{
			target.localEulerAngles = Evaluate(target.localEulerAngles, item, time);
		}
	}

	static void Exec_TransformLocalScale(calrivioCurveAnimation.CurveItem item, float time)
	{
		Transform target = item.m_TargetObject as Transform;
		// The world-space flag has no effect on scale.
		target.localScale = Evaluate(target.localScale, item, time);
	}

	static void Exec_RectTransformSizeDelta(calrivioCurveAnimation.CurveItem item, float time)
	{
		RectTransform target = item.m_TargetObject as RectTransform;
		// Only x and y reach sizeDelta. The z and w values are dropped in the conversion to
		// Vector2.
		target.sizeDelta = Evaluate(target.sizeDelta, item, time);
	}

	static void Exec_SpriteRendererColor(calrivioCurveAnimation.CurveItem item, float time)
	{
		SpriteRenderer target = item.m_TargetObject as SpriteRenderer;
		// The colour goes through Vector4, so x, y, z and w map to r, g, b and a.
		target.color = Evaluate(target.color, item, time);
	}

	static void Exec_UGUI_GraphicColor(calrivioCurveAnimation.CurveItem item, float time)
	{
		Graphic target = item.m_TargetObject as Graphic;
		target.color = Evaluate(target.color, item, time);
	}

	static void Exec_UGUI_ImageFillAmount(calrivioCurveAnimation.CurveItem item, float time)
	{
		Image target = item.m_TargetObject as Image;
		// Uses only the x endpoints. The channel flags are not consulted here.
		float value = item.m_AnimCurve.Evaluate(time);
		target.fillAmount = ApplyValue(item.m_FromValue.x, item.m_ToValue.x, value);
	}

	static void Exec_CanvasGroupAlpha(calrivioCurveAnimation.CurveItem item, float time)
	{
		CanvasGroup target = item.m_TargetObject as CanvasGroup;
		// Uses only the w endpoints, matching the alpha channel. The channel flags are not
		// consulted here.
		float value = item.m_AnimCurve.Evaluate(time);
		target.alpha = ApplyValue(item.m_FromValue.w, item.m_ToValue.w, value);
	}

}
