// Stand-in for the effect tool's base class NcEffectBehaviour (a third-party plug-in): engine
// time helpers and the virtual replay/speed hooks that the project's effects override.
using UnityEngine;

public class NcEffectBehaviour : MonoBehaviour
{
	protected bool m_bReplayState = false;

	public static float GetEngineTime()
	{
		return Time.time;
	}

	public static float GetEngineDeltaTime()
	{
		return Time.deltaTime;
	}

	public static bool IsActive(GameObject target)
	{
		return target != null && target.activeInHierarchy;
	}

	public static void SetActiveRecursively(GameObject target, bool bActive)
	{
		target.SetActive(bActive);
	}

	public virtual void OnResetReplayStage(bool bClearOldParticle)
	{
		m_bReplayState = true;
	}

	public virtual void OnUpdateEffectSpeed(float fSpeedRate, bool bRuntime)
	{
	}

	protected virtual void OnDestroy()
	{
	}
}
