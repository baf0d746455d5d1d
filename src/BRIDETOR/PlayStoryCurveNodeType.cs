namespace BRIDETOR
{
    /// <summary>
    /// 节点类型: the first node of a track, one in the middle, or the last.
    /// </summary>
    public enum PlayStoryCurveNodeType
    {
        emNode_Begin = 0,
        emNode_Normal,
        emNode_End,
    }
}
