namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 305: an entity's saved skill data changed.
    /// </summary>
    public class stMsgActionUpdateGlobalSkillSaveData
    {
        public long uidEntity;
        public int nSkillID;
        public int nValue;
    }
}
