namespace calrivio
{
    /// <summary>
    /// A stage of a skill kept in step with the server; the reap stage is where the skill's
    /// results are collected.
    /// </summary>
    public class SkillSyncStage
    {
        public SkillSyncEntity Owner;
        public bool Reaping;

        public SkillSyncStage(SkillSyncEntity owner)
        {
            Owner = owner;
        }
    }
}
