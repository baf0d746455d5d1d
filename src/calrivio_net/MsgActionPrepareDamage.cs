namespace calrivio_net
{
    /// <summary>
    /// One damage or heal entry of actions 259 and 254.
    /// </summary>
    public class MsgActionPrepareDamage
    {
        public ulong uidWho;
        public ulong src;
        public bool bForbidBloodText;
        public int resultType;
        public int deltaHP;
        public int damage_type;
        public int equalHP;
    }
}
