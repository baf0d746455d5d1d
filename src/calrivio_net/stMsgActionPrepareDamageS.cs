namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 233: damage about to be dealt by an entity's skill.
    /// </summary>
    public class stMsgActionPrepareDamageS
    {
        public long uidEntity;
        public int nSkillID;
    }
}
