using UnityEngine;

/// <summary>
/// Something an effect can aim at or start from. Its points are measured from the transform's
/// position up to Height: Root is the position, Center half way up, Top the full height.
/// </summary>
public class SDEffectTarget : MonoBehaviour
{
	public float Height = 2.0f;

	/// <summary>The world point of the given node. bodyPart selects a body part on targets that have them.</summary>
	public virtual Vector3 TargetPosition(int bodyPart, EntityTargetVirtualNodeEnum node)
	{
		Vector3 pos = transform.position;
		switch (node)
		{
			case EntityTargetVirtualNodeEnum.Center:
				return pos + transform.up * (Height * 0.5f);
			case EntityTargetVirtualNodeEnum.Top:
				return pos + transform.up * Height;
		}
		return pos;
	}
}
