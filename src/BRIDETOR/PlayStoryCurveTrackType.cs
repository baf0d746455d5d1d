namespace BRIDETOR
{
    /// <summary>
    /// 曲线段类型: a straight line, or a Bezier curve with 1 (Square) to 8 (Eight) control points
    /// between its two nodes; Right/Left say on which side of the chord new control points start.
    /// </summary>
    public enum PlayStoryCurveTrackType
    {
        emLine = 0,
        emBezierSquareRight,
        emBezierSquareLeft,
        emBezierCubicRight,
        emBezierCubicLeft,
        emBezierQuadRight,
        emBezierQuadLeft,
        emBezierFourRight,
        emBezierFourLeft,
        emBezierFiveRight,
        emBezierFiveLeft,
        emBezierSixRight,
        emBezierSixLeft,
        emBezierSevenRight,
        emBezierSevenLeft,
        emBezierEightRight,
        emBezierEightLeft,
    }
}
