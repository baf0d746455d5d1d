/// <summary>
/// A frame event added to a body part's animation state at run time: at Time in State, the
/// sound or effect ResPath is played (OPType says which).
/// </summary>
public class AnimationEventStruct
{
    public int BodyPart;
    public string State = "";
    public float Time;
    public string ResPath = "";
    public int OPType;
}
