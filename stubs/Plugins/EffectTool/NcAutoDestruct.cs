// Stand-in for the effect tool's NcAutoDestruct (a third-party plug-in): after its life time the
// object fades out its renderers' colour over the smooth-destroy time (or hides at once), then is
// destroyed.
using UnityEngine;

public class NcAutoDestruct : NcEffectBehaviour
{
	public float m_fLifeTime = 2f;
	public float m_fSmoothDestroyTime = 0f;
	public bool m_bSmoothHide = true;
	public bool m_bMeshFilterOnlySmoothHide = false;

	float m_fStartTime;
	float m_fStartDestroyTime = -1f;

	public static NcAutoDestruct CreateAutoDestruct(GameObject baseGameObject, float fLifeTime, float fDestroyTime, bool bSmoothHide, bool bMeshFilterOnlySmoothHide)
	{
		NcAutoDestruct ad = baseGameObject.GetComponent<NcAutoDestruct>() ?? baseGameObject.AddComponent<NcAutoDestruct>();
		ad.m_fLifeTime = fLifeTime;
		ad.m_fSmoothDestroyTime = fDestroyTime;
		ad.m_bSmoothHide = bSmoothHide;
		ad.m_bMeshFilterOnlySmoothHide = bMeshFilterOnlySmoothHide;
		ad.m_fStartTime = GetEngineTime();
		ad.m_fStartDestroyTime = -1f;
		return ad;
	}

	void Awake() { m_fStartTime = GetEngineTime(); }

	void Update()
	{
		float now = GetEngineTime();
		if (m_fStartDestroyTime < 0f)
		{
			if (now - m_fStartTime < m_fLifeTime) return;
			m_fStartDestroyTime = now;
		}
		float t = m_fSmoothDestroyTime <= 0f ? 1f : (now - m_fStartDestroyTime) / m_fSmoothDestroyTime;
		if (t >= 1f)
		{
			Destroy(gameObject);
			return;
		}
		if (!m_bSmoothHide) return;
		foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
		{
			if (m_bMeshFilterOnlySmoothHide && r.GetComponent<MeshFilter>() == null) continue;
			foreach (Material m in r.materials)
			{
				Color c = m.color;
				c.a = Mathf.Min(c.a, 1f - t);
				m.color = c;
			}
		}
	}
}
