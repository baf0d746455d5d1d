// Stand-in for the effect tool's NcTimerTool (a third-party plug-in): seconds of engine time since
// it was started.
public class NcTimerTool
{
	float m_fStartTime;

	public void Start() { m_fStartTime = NcEffectBehaviour.GetEngineTime(); }
	public float GetTime() { return NcEffectBehaviour.GetEngineTime() - m_fStartTime; }
}
