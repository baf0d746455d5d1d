using UnityEngine;

/// <summary>
/// Helpers of the entity effects: whether an effect belongs to the main player, and handing an
/// object to the effect tool's auto-destruct.
/// </summary>
public static class SDFXUtil
{
	/// <summary>True when the component sits on the main player's entity (EntityManager's player) or on an effect that entity cast.</summary>
	public static bool CheckIsMainPlayerValid(Component c)
	{
		long mainPlayerId = calrivio.EntityManager.Me.GetPlayerId();
		if (null == c || mainPlayerId == 0)
		{
			return false;
		}
		SDEntityTargetEffect_ target = c.GetComponentInParent<SDEntityTargetEffect_>();
		if (null != target)
		{
			return target.EntityId == mainPlayerId;
		}
		SDEntityEffectTracker tracker = c.GetComponentInParent<SDEntityEffectTracker>();
		if (null != tracker)
		{
			return tracker.CasterId == mainPlayerId || tracker.EntityID == mainPlayerId;
		}
		return false;
	}

	/// <summary>The object fades out and is destroyed lifeTime seconds from now, over smoothDestroyTime.</summary>
	public static NcAutoDestruct AttachNcAutoDestruct(GameObject go, float lifeTime, float smoothDestroyTime, bool smoothHide, bool meshFilterOnlySmoothHide)
	{
		return NcAutoDestruct.CreateAutoDestruct(go, lifeTime, smoothDestroyTime, smoothHide, meshFilterOnlySmoothHide);
	}
}
