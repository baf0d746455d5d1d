/// <summary>
/// One animation frame event of an entity view, handed to Lua callbacks.
/// </summary>
public class AnimationEventStruct
{
}
