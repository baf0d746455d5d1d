using UnityEngine;

/// <summary>
/// Helpers of the entity effects: whether an effect belongs to the main player, and handing an
/// object to the effect tool's auto-destruct.
/// </summary>
public static class SDFXUtil
{
	/// <summary>The main player's entity id, set by the game when the player's entity is created (0 = none).</summary>
	public static long MainPlayerEntityId;

	/// <summary>True when the component sits on the main player's entity or on an effect that entity cast.</summary>
	public static bool CheckIsMainPlayerValid(Component c)
	{
		if (null == c || MainPlayerEntityId == 0)
		{
			return false;
		}
		SDEntityTargetEffect_ target = c.GetComponentInParent<SDEntityTargetEffect_>();
		if (null != target)
		{
			return target.EntityId == MainPlayerEntityId;
		}
		SDEntityEffectTracker tracker = c.GetComponentInParent<SDEntityEffectTracker>();
		if (null != tracker)
		{
			return tracker.CasterId == MainPlayerEntityId || tracker.EntityID == MainPlayerEntityId;
		}
		return false;
	}

	/// <summary>The object fades out and is destroyed lifeTime seconds from now, over smoothDestroyTime.</summary>
	public static NcAutoDestruct AttachNcAutoDestruct(GameObject go, float lifeTime, float smoothDestroyTime, bool smoothHide, bool meshFilterOnlySmoothHide)
	{
		return NcAutoDestruct.CreateAutoDestruct(go, lifeTime, smoothDestroyTime, smoothHide, meshFilterOnlySmoothHide);
	}
}
