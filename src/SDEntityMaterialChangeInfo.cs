using UnityEngine;

/// <summary>
/// A material change an effect applies to an entity over time: rim light, additive and blend
/// colours and alpha, each only when its Changed flag is set. Start and Running apply the values;
/// End puts the changed properties back to neutral (no rim, no added or blended colour, opaque).
/// </summary>
public class SDEntityMaterialChangeInfo
{
	public enum State
	{
		Start,
		Running,
		End,
	}

	public State state = State.Start;

	public bool RimChanged;
	public Color RimColor = Color.clear;
	public float RimWidth;

	public bool AddColorChanged;
	public Color AddColor = Color.clear;

	public bool BlendColorChanged;
	public Color BlendColor = Color.clear;

	public bool AlphaChanged;
	public float Alpha = 1.0f;
	public int AlphaRenderQuque = 3000;

	/// <summary>
	/// Writes the changed properties into the material, blended from neutral by weight (1 = the full
	/// change). While alpha changes, the material is drawn in AlphaRenderQuque.
	/// </summary>
	public void ChangeMaterial(Material mat, float weight)
	{
		if (mat == null)
		{
			return;
		}
		if (state == State.End)
		{
			weight = 0.0f;
		}
		if (RimChanged)
		{
			mat.SetColor("_RimColor", Color.Lerp(Color.clear, RimColor, weight));
			mat.SetFloat("_RimWidth", RimWidth * weight);
		}
		if (AddColorChanged)
		{
			mat.SetColor("_AddColor", Color.Lerp(Color.clear, AddColor, weight));
		}
		if (BlendColorChanged)
		{
			mat.SetColor("_BlendColor", Color.Lerp(Color.clear, BlendColor, weight));
		}
		if (AlphaChanged)
		{
			mat.SetFloat("_Alpha", Mathf.Lerp(1.0f, Alpha, weight));
			if (state != State.End)
			{
				mat.renderQueue = AlphaRenderQuque;
			}
		}
	}
}
