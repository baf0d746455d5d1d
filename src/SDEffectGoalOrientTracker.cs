using UnityEngine;

/// <summary>
/// Base of the projectiles that fly from an Origin to a Target: after HoldTime they move each frame
/// by SpeedCurve (over the seconds of flight) times SpeedScale, face their goal, and on arrival show
/// the ArrivedPrefab and end.
/// </summary>
public class SDEffectGoalOrientTracker : SDEntityEffectTracker
{
	public SDEffectTarget Target;
	public EntityTargetVirtualNodeEnum TargetNode = EntityTargetVirtualNodeEnum.Center;
	public SDEffectTarget Origin;
	public EntityTargetVirtualNodeEnum OriginNode = EntityTargetVirtualNodeEnum.Center;

	public AnimationCurve SpeedCurve = AnimationCurve.Linear(0.0f, 10.0f, 1.0f, 10.0f);
	public float SpeedScale = 1.0f;
	public float HoldTime = 0.0f;
	public float ArrivedDistance = 0.0f;
	public float ArrivedCheckRadius = 0.1f;
	public float DestroySmoothTime = 0.2f;
	public GameObject ArrivedPrefab;

	public float StartTime;
	public bool NextDestroy { get; set; }
	public Vector3 LastPosition { get; set; }

	protected Transform cacheTransform;
	protected Vector3 m_StartPosition;
	protected bool m_DestroyEffectCalled;

	/// <summary>This frame's step along the facing: SpeedCurve at the seconds flown since the hold ended, times SpeedScale and deltaTime.</summary>
	public Vector3 MoveOffset
	{
		get
		{
			float flight = Mathf.Max(0.0f, Time.time - StartTime - HoldTime);
			return cacheTransform.forward * (SpeedCurve.Evaluate(flight) * SpeedScale * Time.deltaTime);
		}
	}

	protected virtual void Awake()
	{
		cacheTransform = transform;
	}

	protected virtual void OnDisable()
	{
	}

	public override bool ReStart()
	{
		if (!base.ReStart())
		{
			return false;
		}
		m_DestroyEffectCalled = false;
		NextDestroy = false;
		StartTime = Time.time;
		if (null != Origin)
		{
			cacheTransform.position = Origin.TargetPosition(BodyPart, OriginNode);
		}
		m_StartPosition = cacheTransform.position;
		LastPosition = m_StartPosition;
		return true;
	}

	public void LookAt(Vector3 pos)
	{
		if ((pos - cacheTransform.position).sqrMagnitude > 0.0f)
		{
			cacheTransform.LookAt(pos);
		}
	}

	/// <summary>Arrived when within ArrivedCheckRadius of the goal, or when this frame's step reaches it.</summary>
	protected virtual bool CheckArrvied(Vector3 now, Vector3 target, float moveDelta)
	{
		return Vector3.Distance(now, target) <= Mathf.Max(ArrivedCheckRadius, moveDelta);
	}

	/// <summary>Shows ArrivedPrefab at pos, under the Target when attachToTarget is set.</summary>
	public void ActiveArrivedPrefab(Vector3 pos, bool attachToTarget)
	{
		if (null == ArrivedPrefab)
		{
			return;
		}
		GameObject arrived = Instantiate(ArrivedPrefab, pos, cacheTransform.rotation);
		if (attachToTarget && null != Target)
		{
			arrived.transform.SetParent(Target.transform, true);
		}
		arrived.SetActive(true);
	}

	public override void DestroyEffect(bool autoDestruct, float destroyTime = 0.2f, bool smoothHide = true)
	{
		m_DestroyEffectCalled = true;
		base.DestroyEffect(autoDestruct, destroyTime, smoothHide);
	}

	protected override void OnRecycle()
	{
		base.OnRecycle();
		m_DestroyEffectCalled = false;
		NextDestroy = false;
	}
}
