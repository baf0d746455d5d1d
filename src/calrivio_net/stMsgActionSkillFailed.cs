namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 16: an entity's skill failed.
    /// </summary>
    public class stMsgActionSkillFailed
    {
        public long uidEntity;
        public int nSkillID;
        public int nReason;
    }
}
