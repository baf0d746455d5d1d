namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 277: an entity's skill is ended by force.
    /// </summary>
    public class stMsgActionSkillForceEnd
    {
        public long uidEntity;
        public int nSkillID;
    }
}
