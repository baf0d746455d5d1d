using UnityEngine;

/// <summary>
/// Base of the effects that belong to an entity (a caster, a track of a skill): it carries their
/// ids and body part, starts them (ReStart, on its first frame) and ends them (DestroyEffect:
/// faded out through NcAutoDestruct, or handed back to GResources at once).
/// </summary>
public class SDEntityEffectTracker : MonoBehaviour
{
	public long EntityID;
	public long CasterId;
	public int BodyPart;
	protected long m_TrackID;

	public long TrackID
	{
		get { return m_TrackID; }
		set { m_TrackID = value; }
	}

	protected virtual void Start()
	{
		ReStart();
	}

	/// <summary>Starts (again) from the current targets; false means the effect could not start and is being destroyed.</summary>
	public virtual bool ReStart()
	{
		return true;
	}

	public virtual void DestroyEffect(bool autoDestruct, float destroyTime = 0.2f, bool smoothHide = true)
	{
		if (autoDestruct)
		{
			SDFXUtil.AttachNcAutoDestruct(gameObject, 0.0f, destroyTime, smoothHide, true);
		}
		else
		{
			calrivio.GResources.DestroyGameObject(gameObject);
		}
	}

	/// <summary>Called when the effect goes back to the pool: it forgets its entity.</summary>
	protected virtual void OnRecycle()
	{
		EntityID = 0;
		CasterId = 0;
		m_TrackID = 0;
	}

	protected virtual void OnDestroy()
	{
	}
}
