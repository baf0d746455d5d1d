namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 231: where a skill hits.
    /// </summary>
    public class stMsgActionSkillHitInfoS
    {
        public long uidEntity;
        public stSkillContext context;
    }
}
