// Stand-in for the effect tool's base class NcEffectAniBehaviour (a third-party plug-in): an
// effect with an animation timer that starts when the animation starts and an end flag.
using UnityEngine;

public class NcEffectAniBehaviour : NcEffectBehaviour
{
	protected NcTimerTool m_Timer;
	bool m_bEndAnimation;

	/// <summary>Starts (or restarts) the animation timer; the animation counts as started from now.</summary>
	protected void InitAnimationTimer()
	{
		if (m_Timer == null) m_Timer = new NcTimerTool();
		m_Timer.Start();
		m_bEndAnimation = false;
	}

	public bool IsStartAnimation() { return m_Timer != null; }
	public bool IsEndAnimation() { return m_bEndAnimation; }
	protected void OnEndAnimation() { m_bEndAnimation = true; }

	/// <summary>-1: not playing (disabled or inactive), 0: ended, 1: playing.</summary>
	public virtual int GetAnimationState()
	{
		if (!enabled || !IsActive(gameObject)) return -1;
		return IsEndAnimation() ? 0 : 1;
	}

	public virtual void ResetAnimation()
	{
		m_bEndAnimation = false;
		if (m_Timer != null) m_Timer.Start();
	}
}
