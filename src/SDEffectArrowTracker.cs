/*
 * Moves a projectile toward a target and can report each entity it passes through. While within
 * HoldTime it stays at the origin and turns toward the target every frame. After that it moves by
 * MoveOffset toward the last aimed point, which stays fixed. When it arrives, or when NextDestroy
 * is set, it spawns the arrived prefab at that point and destroys the effect. The strike list
 * makes sure each entity is reported at most once per flight; it is cleared on restart, on disable
 * and on recycle.
 */
using System.Collections.Generic;
using UnityEngine;

public class SDEffectArrowTracker : SDEffectGoalOrientTracker
{
    public bool StrikeEntity;
    /// <summary>
    /// Last aimed point; it is updated only during the hold and fixed after it.
    /// </summary>
    protected Vector3 m_Target = Vector3.zero;

    /// <summary>
    /// Ids of entities already reported during this flight.
    /// </summary>
    protected List<long> m_StrikeTargetList = new List<long>();

    //--------------------Base Event--------------------
    protected override void Awake()
	{
        base.Awake();
        if (null != Target)
        {
            m_Target = Target.TargetPosition(BodyPart, TargetNode);
            LookAt(m_Target);
        }
    }

    /// <summary>
    /// 重新开始播放
    /// </summary>
    /// <returns>返回值为false表示重启失败，需要删除掉这个过程</returns>
    public override bool ReStart()
    {
        // Cleared before the base restart, so the list is empty even if the restart fails.
        m_StrikeTargetList.Clear();

        if (!base.ReStart())
        {
            return false;
        }

        if (null != Target)
        {
            m_Target = Target.TargetPosition(BodyPart, TargetNode);
            LookAt(m_Target);
        }
        else
        {
            DestroyEffect(false, 0.2f, true);
            return false;
        }

        return true;
    }

    protected override void OnDisable()
    {
        m_StrikeTargetList.Clear();
        base.OnDisable(); 
        if (m_TrackID == 0)
        {
            OnRecycle();
        }
	}

    protected override void OnRecycle()
    {
        base.OnRecycle();

        m_StrikeTargetList.Clear();
    }

    //--------------------Unity Event--------------------
    protected virtual void Update()
    {
        // Once DestroyEffect has been called, no further movement or strike checks happen.
        if (m_DestroyEffectCalled)
            return;

        //销毁当前效果
        if (NextDestroy)
        {
            ActiveArrivedPrefab(m_Target, false);
            DestroyEffect(true, DestroySmoothTime, true);
            return;
        }

        float moveDelta = 0.0f;
        Vector3 newPos = Vector3.zero;
        float timePassed = Time.time - StartTime;
        bool CanHold = false;
        // During the hold, the aim follows the target.
        if (timePassed < HoldTime)
        {
            CanHold = true;

            m_Target = Target.TargetPosition(BodyPart, TargetNode);
            LookAt(m_Target);
        }

        
        if (CanHold)
        {
            if (Origin)
            {
                newPos = Origin.TargetPosition(BodyPart, OriginNode);
            }
            else
            {
                newPos = cacheTransform.position;
            }
            m_StartPosition = newPos;
        }
        else
        {
            // Without a speed curve, this component removes itself and the projectile stops being
            // driven.
            if (SpeedCurve == null)
            {
                DestroyImmediate(this);
                return;
            }

            //方位不锁定时需要实时计算位置
            Vector3 moveVec = MoveOffset;
            newPos = cacheTransform.position + moveVec;
            moveDelta = moveVec.magnitude;
        }
        // The arrival point stops short of the target by ArrivedDistance along the current facing.
        Vector3 endPos = m_Target - cacheTransform.forward * ArrivedDistance;
        if (CheckArrvied(newPos, endPos, moveDelta))
        {
            ActiveArrivedPrefab(m_Target, false);
            DestroyEffect(true, DestroySmoothTime, true);
            return;
        }

        // The position is applied only when the projectile has not arrived, and strike checks run
        // at the new position.
        cacheTransform.position = newPos;
        LastPosition = newPos;

        UpdateStrikeTarget(newPos);
    }

    /// <summary>
    /// The caster is found from CasterId, or from the caster and track id of a tracker in the
    /// parents. Nothing is reported when there is no caster or the track id is zero.
    /// </summary>
    private void UpdateStrikeTarget(Vector3 pos)
    {
        if (!StrikeEntity)
        {
            return;
        }
        long trackID = TrackID;

        SDEntityTargetEffect_ SDEffectTarget = SDEntityTargetEffect_.Find(CasterId);
		if (null == SDEffectTarget && null != transform.parent)
		{
			SDEntityEffectTracker Tracker = transform.parent.GetComponentInParent<SDEntityEffectTracker>();
			if (null == Tracker)
			{
				return;
			}
			SDEffectTarget = SDEntityTargetEffect_.Find(Tracker.CasterId);
            if(null == SDEffectTarget)
            {
                return;
            }
            trackID = Tracker.TrackID;
		}
        if(0==trackID || null == SDEffectTarget)
        {
            return;
        }
		
		// Every live target other than the caster, not yet struck and whose collision contains the
		// point, is added to the list and reported to the caster as event -104.
		foreach(SDEntityTargetEffect_ strikeTarget in SDEntityTargetEffect_.LIST)
        {
			long entityID = strikeTarget.EntityId;
			if(entityID == SDEffectTarget.EntityId)
			{
				continue;
			}
			if(m_StrikeTargetList.Contains(entityID))
			{
				continue;
			}
			if(!strikeTarget.IsPointCollision(pos))
			{
				continue;
			}
			
			m_StrikeTargetList.Add(entityID);
			
			EntityEffectStrikeEntityEvent evt = new EntityEffectStrikeEntityEvent
            {
                TrackID = trackID,
                StrikeTargetId = entityID,
			};
			SDEffectTarget.SendEventToEntity(-104, evt);
		}
    }
}
