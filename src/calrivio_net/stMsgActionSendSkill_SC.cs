namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 248: the server starts a skill.
    /// </summary>
    public class stMsgActionSendSkill_SC
    {
        public stSkillContext context;
    }
}
