namespace calrivio
{
    /// <summary>
    /// A skill stage started by the client before the server confirms it.
    /// </summary>
    public class SkillClientStage : SkillSyncStage
    {
        public SkillClientStage(SkillSyncEntity owner) : base(owner)
        {
        }
    }
}
