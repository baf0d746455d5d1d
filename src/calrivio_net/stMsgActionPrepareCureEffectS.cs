namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 254: the heal entries of a cure.
    /// </summary>
    public class stMsgActionPrepareCureEffectS
    {
        public int nCount;
        public MsgActionPrepareDamage[] data;
    }
}
