using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The effect target that stands for one entity: effects find it by entity id, test points against
/// its body (an upright cylinder of Radius and Height) and send it events, which go to the entity's
/// view as view events (EntityView.TriggerEvent).
/// </summary>
public class SDEntityTargetEffect_ : SDEffectTarget
{
	public static List<SDEntityTargetEffect_> LIST = new List<SDEntityTargetEffect_>();

	public long EntityId;
	public float Radius = 0.5f;

	void OnEnable()
	{
		if (!LIST.Contains(this))
		{
			LIST.Add(this);
		}
	}

	void OnDisable()
	{
		LIST.Remove(this);
	}

	/// <summary>The active target of the entity, or null (always null for id 0).</summary>
	public static SDEntityTargetEffect_ Find(long entityId)
	{
		if (entityId == 0)
		{
			return null;
		}
		foreach (SDEntityTargetEffect_ target in LIST)
		{
			if (target != null && target.EntityId == entityId)
			{
				return target;
			}
		}
		return null;
	}

	public bool IsPointCollision(Vector3 point)
	{
		Vector3 local = point - transform.position;
		if (local.y < 0 || local.y > Height)
		{
			return false;
		}
		local.y = 0;
		return local.sqrMagnitude <= Radius * Radius;
	}

	public void SendEventToEntity(int evtId, calrivio.IEventArgs evt)
	{
		calrivio.EntityView view = calrivio.EntityView.GetEntityView(EntityId);
		if (view != null)
		{
			view.TriggerEvent(evtId, evt);
		}
	}
}
