using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lets the effect curves (NcxMaterialCurveAnimation) animate the material of a UI graphic, which
/// has no Renderer: the graphic draws with this component's own copy of its material, and shows
/// only while this component is enabled, so a delayed curve keeps it hidden until it starts.
/// </summary>
[RequireComponent(typeof(Graphic))]
public class NcxUIMaterialModifier : MonoBehaviour, INcxMaterialModifier
{
	private Material m_SharedMaterial;
	private Material[] m_Materials;

	/// <summary>The graphic's own material, before this component copied it.</summary>
	public Material sharedMaterial
	{
		get
		{
			if (null == m_SharedMaterial)
			{
				m_SharedMaterial = GetComponent<Graphic>().material;
			}
			return m_SharedMaterial;
		}
	}

	/// <summary>The copy the graphic draws with, made on first use.</summary>
	public Material[] materials
	{
		get
		{
			if (null == m_Materials && null != sharedMaterial)
			{
				m_Materials = new Material[] { new Material(sharedMaterial) };
				GetComponent<Graphic>().material = m_Materials[0];
			}
			return m_Materials;
		}
	}

	void OnEnable()
	{
		GetComponent<Graphic>().enabled = true;
	}

	void OnDisable()
	{
		Graphic graphic = GetComponent<Graphic>();
		if (null != graphic)
		{
			graphic.enabled = false;
		}
	}

	void OnDestroy()
	{
		Graphic graphic = GetComponent<Graphic>();
		if (null != graphic && null != m_Materials)
		{
			graphic.material = m_SharedMaterial;
		}
	}
}
