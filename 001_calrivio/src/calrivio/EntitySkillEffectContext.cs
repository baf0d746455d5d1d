namespace calrivio
{
    /// <summary>
    /// The context of one skill effect on an entity view, handed to Lua callbacks.
    /// </summary>
    public class EntitySkillEffectContext
    {
    }
}
