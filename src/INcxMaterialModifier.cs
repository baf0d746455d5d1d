using UnityEngine;

/// <summary>
/// A component (a Behaviour) that owns materials outside a Renderer, such as a UI graphic;
/// NcxMaterialCurveAnimation animates its materials and toggles it while a delay runs.
/// </summary>
public interface INcxMaterialModifier
{
	Material sharedMaterial { get; }
	Material[] materials { get; }
}
