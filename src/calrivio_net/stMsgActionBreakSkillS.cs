namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 243: an entity's skill is broken off.
    /// </summary>
    public class stMsgActionBreakSkillS
    {
        public long uidEntity;
        public int nSkillID;
    }
}
