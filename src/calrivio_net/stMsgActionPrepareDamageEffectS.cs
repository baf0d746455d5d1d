namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 259: the damage entries of a hit.
    /// </summary>
    public class stMsgActionPrepareDamageEffectS
    {
        public int nCount;
        public MsgActionPrepareDamage[] data;
    }
}
