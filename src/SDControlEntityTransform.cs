/*
 * Drives position, rotation and scale offsets on an entity from curves over a normalized duration,
 * sending each sample as event -105. Start resolves the entity the same way as the material
 * effect, but it ends at once if no live entity is found. LateUpdate waits out the delay, then
 * sends a sample each frame until the timer passes the duration, and then DoEnd sends an end event
 * and disables or removes the object. A nonzero AttachEntity marks that the end event is still
 * owed; OnDisable and OnDestroy send it and clear the id.
 */
using UnityEngine;

public class SDControlEntityTransform : NcEffectAniBehaviour
{
    //--------------------Editor Pro--------------------

    public float m_fDurationTime = 0.6f;
    public float m_fDelayTime = 0.0f;
    public bool m_bAutoDestruct = true;

    public AnimationCurve PosOffsetX = new AnimationCurve();
    public AnimationCurve PosOffsetY = new AnimationCurve();
    public AnimationCurve PosOffsetZ = new AnimationCurve();
    public AnimationCurve RotOffsetX = new AnimationCurve();
    public AnimationCurve RotOffsetY = new AnimationCurve();
    public AnimationCurve RotOffsetZ = new AnimationCurve();
    /// <summary>
    /// A single curve value, used for all axes of the scale offset.
    /// </summary>
    public AnimationCurve ScaleOffset = new AnimationCurve();

    //--------------------Private--------------------
    protected float m_fStartTime = 0.0f;
    protected long AttachEntity = 0; //DID : use entityId to get target entity.

	void Start ()
    {
        SDEntityTargetEffect_ SDEffectTarget = GetComponentInParent<SDEntityTargetEffect_>();

        if (null != SDEffectTarget)
        {
            AttachEntity = SDEffectTarget.EntityId;
        }
        else
        {
            SDEntityEffectTracker Tracker = GetComponent<SDEntityEffectTracker>();
            if (null != Tracker)
            {
                AttachEntity = Tracker.EntityID;
            }
            else
            {
                Tracker = GetComponentInParent<SDEntityEffectTracker>();
                if (null != Tracker)
                {
                    AttachEntity = Tracker.EntityID;
                }
            }
            SDEffectTarget = SDEntityTargetEffect_.Find(AttachEntity);
        }

        //clear EntityID if can't find target entity.
        if(null == SDEffectTarget)
        {
            // With no entity, DoEnd runs straight away, which with auto destruct destroys or
            // deactivates the object.
            AttachEntity = 0;
            DoEnd();
            return;
        }

        m_fStartTime = GetEngineTime();
        // With no delay, the first sample is sent at once; otherwise LateUpdate sends it after the
        // delay.
        if (m_fDelayTime <= 0.0f)
        {
            InitAnimationTimer();
            DoEvaluate(false);
        }
    }

    public override void OnResetReplayStage(bool bClearOldParticle)
    {
        base.OnResetReplayStage(bClearOldParticle);

        ResetAnimation();
    }

    public override void ResetAnimation()
    {
        // With a delay, the old timer is dropped so LateUpdate starts a fresh one once the delay
        // has passed.
        if (0.0f < m_fDelayTime)
        {
            m_Timer = null;
        }

      	base.ResetAnimation();

        if(enabled == false)
            enabled = true;

        Start();
    }

    protected virtual void LateUpdate()
    {
        // Zero means Start never finished setup.
        if (m_fStartTime == 0.0f)
            return ;

        if (false == IsStartAnimation() && m_fDelayTime != 0.0f)
        {
            if (GetEngineTime() < m_fStartTime + m_fDelayTime)
                return;

            InitAnimationTimer();
            DoEvaluate(false);
            return;
        }
		else if (m_Timer.GetTime() > m_fDurationTime)
		{
		    DoEnd();
			return;
		}
		else
		{
			DoEvaluate(false);
		}
    }

    void OnDisable()
    {
        // DoEnd has already zeroed the id when it ran, so the end event is not sent a second time.
        if (AttachEntity != 0)
        {
            DoEvaluate(true);
            AttachEntity = 0;
        }
    }

    protected override void OnDestroy()
    {
        // The end event goes out before the base class tears down.
        if (AttachEntity != 0)
        {
            DoEvaluate(true);
            AttachEntity = 0;
        }
      	base.OnDestroy();      
    }

    private void DoEnd()
    {
        DoEvaluate(true);

        AttachEntity = 0;

        // Disabling here does not send the end event again, because AttachEntity is already zero.
        this.enabled = false;

        if(IsEndAnimation() == false)
            OnEndAnimation(); 

     	if(m_bAutoDestruct == true)
	    {
    	    if(m_bReplayState == false)
        	    GameObject.DestroyObject(gameObject);
            else
                SetActiveRecursively(gameObject, false);
	    }
    }

    /// <summary>
    /// When isEnd is true, the event is sent with its fields left at their defaults rather than
    /// sampled.
    /// </summary>
    void DoEvaluate(bool isEnd)
    {
        SDEntityTargetEffect_ SDEffectTarget = SDEntityTargetEffect_.Find(AttachEntity);
        if (null == SDEffectTarget)
        {
            return;
        }

        EntityEffectChangeTransformEvent evt = new EntityEffectChangeTransformEvent();
        if (isEnd == false)
        {
            float elapsedTime = 0.0f;
            if (null != m_Timer)
            {
                elapsedTime = m_Timer.GetTime();
            }
            // Normalized time example: 0.3 s into a 0.6 s duration gives 0.5. With a duration of
            // zero, raw seconds are used.
            if (m_fDurationTime != 0.0f)
            {
                elapsedTime = elapsedTime / m_fDurationTime;
            }

            evt.PositionOffset.x = PosOffsetX.Evaluate(elapsedTime);
            evt.PositionOffset.y = PosOffsetY.Evaluate(elapsedTime);
            evt.PositionOffset.z = PosOffsetZ.Evaluate(elapsedTime);

            // Rotation curves are in turns, so a value of 0.25 becomes 90 degrees.
            evt.RotationOffset.x = RotOffsetX.Evaluate(elapsedTime) * 360.0f;
            evt.RotationOffset.y = RotOffsetY.Evaluate(elapsedTime) * 360f;
            evt.RotationOffset.z = RotOffsetZ.Evaluate(elapsedTime) * 360f;

            evt.ScaleOffset = ScaleOffset.Evaluate(elapsedTime);
        }
        SDEffectTarget.SendEventToEntity(-105, evt);
    }
}
