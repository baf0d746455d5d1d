/// <summary>
/// The point on an effect target an effect aims at or starts from: its root (feet), its centre or
/// its top.
/// </summary>
public enum EntityTargetVirtualNodeEnum
{
	Root = 0,
	Center = 1,
	Top = 2,
}
