using UnityEngine;

/// <summary>
/// Event -105 sent to an entity: offset its model by this position, rotation (degrees) and scale;
/// all zero ends the offset.
/// </summary>
public class EntityEffectChangeTransformEvent : calrivio.IEventArgs
{
	public Vector3 PositionOffset;
	public Vector3 RotationOffset;
	public float ScaleOffset;
}
