namespace calrivio_net
{
    /// <summary>
    /// The skill an operator uses, carried by the skill messages.
    /// </summary>
    public class stSkillContext
    {
        public long uidOperator;
        public int nSkillID;
        public long uidTarget;
    }
}
