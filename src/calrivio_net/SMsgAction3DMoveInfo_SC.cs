namespace calrivio_net
{
    /// <summary>
    /// Module 3, action 225: an entity moves along a path of nPathLen floats, x, y, z per point.
    /// </summary>
    public class SMsgAction3DMoveInfo_SC
    {
        public long uidEntity;
        public int nPathLen;
        public float[] pPath;
    }
}
