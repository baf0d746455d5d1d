/*
 * Animates material parameters over time, namely rim color and width, additive color, blend color
 * and alpha, sampled from gradients and curves. Start resolves an entity id from a target in the
 * parents, from its own tracker, or from a tracker in the parents. If a live entity is found, each
 * sampled state is sent to it as event -103; otherwise this object's own renderer materials are
 * changed directly. LateUpdate waits out the delay, sends Start, sends Running each frame until
 * the duration passes, and then DoEnd sends End and disables or removes the object. OnDisable and
 * OnDestroy send End if it has not been sent yet.
 */
using UnityEngine;

public class SDControlEntityMaterial : NcEffectAniBehaviour
{
    //--------------------Editor Pro--------------------

    public float m_fDurationTime = 0.6f;
    /// <summary>
    /// Above 0.1, the curves are sampled on raw seconds wrapped by this interval instead of on time
    /// normalized by the duration.
    /// </summary>
    public float m_fRepeatInterval = -1.0f;
    public float m_fDelayTime = 0.0f;
    public bool m_bAutoDestruct = true;

    public Gradient RimColor = new Gradient();
    public AnimationCurve RimWidth = new AnimationCurve();
    public bool RimChanged;
    public Gradient AdditiveColor = new Gradient();
    public bool AdditiveColorChanged;
    public Gradient BlendColor = new Gradient();
    public bool BlendColorChanged;
    public AnimationCurve Alpha = new AnimationCurve();
    public bool AlphaChanged;
    /// <summary>
    /// Passed on only when alpha is animated.
    /// </summary>
    public int AlphaRenderQuque = 3000;

    //--------------------Private--------------------
    protected float m_fStartTime = 0.0f;
    /// <summary>
    /// Zero means no entity is attached.
    /// </summary>
    protected long AttachEntity = 0; //DID : use entityId to get target entity.
    protected SDEntityMaterialChangeInfo m_ChangeInfo = null;
    protected Renderer m_Renderer = null;
    protected int[] m_RendererQueue = null;

    /// <summary>
    /// Lookup order: a target in the parents, then a tracker on this object, then a tracker in the
    /// parents.
    /// </summary>
    void Start()
    {
        m_Renderer = GetComponent<Renderer>();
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
            // A tracker's id is checked against the live targets, since it may not match any of
            // them.
            SDEffectTarget = SDEntityTargetEffect_.Find(AttachEntity);
        }

        //clear EntityID if can't find target entity.
        if (null == SDEffectTarget)
        {
            AttachEntity = 0;
            if (null == m_Renderer)
            {
                DoEnd();
                return;
            }
        }
          
        // A nonzero m_fStartTime tells LateUpdate that setup is done.
        m_fStartTime = GetEngineTime();
        m_ChangeInfo = new SDEntityMaterialChangeInfo();
        m_ChangeInfo.RimChanged = RimChanged;
        m_ChangeInfo.AddColorChanged = AdditiveColorChanged;
        m_ChangeInfo.BlendColorChanged = BlendColorChanged;
        m_ChangeInfo.AlphaChanged = AlphaChanged;
        if (m_ChangeInfo.AlphaChanged)
        {
            m_ChangeInfo.AlphaRenderQuque = AlphaRenderQuque;
        }

        // With no delay, the timer starts and the Start state is sent right away. Otherwise
        // LateUpdate does both once the delay has passed.
        if (m_fDelayTime <= 0.0f)
        {
            InitAnimationTimer();
            DoEvaluate(SDEntityMaterialChangeInfo.State.Start);
        }
    }

    /// <summary>
    /// Drops the change info and the cached renderer; ResetAnimation then runs Start again, which
    /// rebuilds both.
    /// </summary>
    public override void OnResetReplayStage(bool bClearOldParticle)
    {
        base.OnResetReplayStage(bClearOldParticle);

        m_ChangeInfo = null;
        m_Renderer = null;

        ResetAnimation();
    }

    public override void ResetAnimation()
    {
        // With a delay, the old timer is dropped so LateUpdate starts a fresh one after the delay.
        if (0.0f < m_fDelayTime)
        {
            m_Timer = null;
        }

      	base.ResetAnimation();

        if(enabled == false)
            enabled = true;

        Start();
    }

    private void DoEnd()
    {
        // End is sent only if setup got far enough to create change info.
        if (m_ChangeInfo != null)
        {
            DoEvaluate(SDEntityMaterialChangeInfo.State.End);
        }
        m_ChangeInfo = null;
        AttachEntity = 0;

        this.enabled = false;

        if(IsEndAnimation() == false)
            OnEndAnimation(); 

     	if(m_bAutoDestruct == true)
	    {
    	    // Outside replay the object is destroyed; in replay it is only deactivated so it can
    	    // be played again.
    	    if(m_bReplayState == false)
        	    GameObject.DestroyObject(gameObject);
            else
                SetActiveRecursively(gameObject, false);
	    }
    }

    /// <summary>
    /// Sampling time example: with a repeat of 1.5 and 4 s elapsed, t is 1.0. With no repeat, a
    /// duration of 0.6 and 0.3 s elapsed, t is 0.5. With no timer, t is 0.
    /// </summary>
    void DoEvaluate(SDEntityMaterialChangeInfo.State state)
    {
        // The entity is looked up again on every call, so the renderer path is taken once the
        // entity is gone.
        SDEntityTargetEffect_ SDEffectTarget = SDEntityTargetEffect_.Find(AttachEntity);
        if (null == SDEffectTarget && null == m_Renderer)
        {
            return;
        }

        float elapsedTime = 0.0f;
        if (null != m_Timer)
        {
            elapsedTime = m_Timer.GetTime();
        }
        if (m_fRepeatInterval > 0.1f)
        {
            elapsedTime = elapsedTime % m_fRepeatInterval;
        }
        else if (m_fDurationTime != 0.0f)
        {
            elapsedTime = elapsedTime / m_fDurationTime;
        }

        // Only flagged channels are sampled; the other fields of the change info are left as they
        // were.
        m_ChangeInfo.state = state;
        if (m_ChangeInfo.RimChanged)
        {
            m_ChangeInfo.RimColor = RimColor.Evaluate(elapsedTime);
            m_ChangeInfo.RimWidth = RimWidth.Evaluate(elapsedTime);
        }
        if (m_ChangeInfo.AddColorChanged)
        {
            m_ChangeInfo.AddColor = AdditiveColor.Evaluate(elapsedTime);
        }
        if (m_ChangeInfo.BlendColorChanged)
        {
            m_ChangeInfo.BlendColor = BlendColor.Evaluate(elapsedTime);
        }
        if (m_ChangeInfo.AlphaChanged)
        {
            m_ChangeInfo.Alpha = Alpha.Evaluate(elapsedTime);
        }

        if (null != SDEffectTarget)
        {
            SDEffectTarget.SendEventToEntity(-103,
                new EntityEffectChangeEntityMaterialEvent() { info = m_ChangeInfo });
        }
        else
        {
            // Renderer.materials returns per-renderer instances, so edits here do not change
            // shared materials.
            Material[] materialArry = m_Renderer.materials;
            if (materialArry != null && materialArry.Length > 0)
            {
                if (m_ChangeInfo.state == SDEntityMaterialChangeInfo.State.Start)
                {
                    // On Start with alpha, the original render queues are saved so End can put
                    // them back.
                    if (m_ChangeInfo.AlphaChanged)
                    {
                        m_RendererQueue = new int[materialArry.Length];
                        for (int i = 0; i < materialArry.Length; ++i)
                        {
                            m_RendererQueue[i] = materialArry[i].renderQueue;
                        }
                    }
                }
                for (int i = 0; i < materialArry.Length; ++i)
                {
                    m_ChangeInfo.ChangeMaterial(materialArry[i], 1.0f);
                }
                if (m_ChangeInfo.state == SDEntityMaterialChangeInfo.State.End && m_ChangeInfo.AlphaChanged)
                {
                    // Queues are restored only if the material count still matches, and then the
                    // saved copy is discarded.
                    if (m_RendererQueue != null && m_RendererQueue.Length == materialArry.Length)
                    {
                        for (int i = 0; i < materialArry.Length; ++i)
                        {
                            materialArry[i].renderQueue = m_RendererQueue[i];
                        }
                    }
                    m_RendererQueue = null;
                }
            }
        }
    }

    /// <summary>
    /// A zero m_fStartTime means Start has not completed setup, for example when it ended early.
    /// </summary>
    protected virtual void LateUpdate()
    {
        if (m_fStartTime == 0.0f)
            return ;

        if (false == IsStartAnimation() && m_fDelayTime != 0.0f)
        {
            if (GetEngineTime() < m_fStartTime + m_fDelayTime)
                return;

            InitAnimationTimer();
            DoEvaluate(SDEntityMaterialChangeInfo.State.Start);
            return;
        }
		else if (m_fDurationTime > 0.0f && m_Timer.GetTime() > m_fDurationTime)
		{
		    DoEnd();
			return;
		}
		else
		{
			DoEvaluate(SDEntityMaterialChangeInfo.State.Running);
		}
    }

    void OnDisable()
    {
        // Once End has been sent, the state is End and nothing is sent twice. Otherwise End is
        // sent here so the entity or materials get their final state.
        if (m_ChangeInfo != null && m_ChangeInfo.state != SDEntityMaterialChangeInfo.State.End)
        {
            DoEvaluate(SDEntityMaterialChangeInfo.State.End);
            m_ChangeInfo = null;
            AttachEntity = 0;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (m_ChangeInfo != null && m_ChangeInfo.state != SDEntityMaterialChangeInfo.State.End)
        {
            DoEvaluate(SDEntityMaterialChangeInfo.State.End);
            m_ChangeInfo = null;
            AttachEntity = 0;
        }
    }
}
