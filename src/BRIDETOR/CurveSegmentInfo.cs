using System.Collections.Generic;
using UnityEngine;

namespace BRIDETOR
{
    /// <summary>
    /// 曲线段信息: the shape of the segment from a node to the next one (its type and control
    /// points, which the node holds) and its approximate length, measured in space and projected on
    /// the ground plane.
    /// </summary>
    public class CurveSegmentInfo
    {
        private const int LengthSamples = 32;
        private readonly CurveNode node;

        public CurveSegmentInfo(CurveNode _node)
        {
            node = _node;
            CurveType = PlayStoryCurveTrackType.emLine;
        }

        public PlayStoryCurveTrackType CurveType { get; private set; }

        public int CtrlNum
        {
            get { return CtrlNumOf(CurveType); }
        }

        public float ApproxLength { get; set; }
        public float ApproxProjLen { get; set; }

        public static int CtrlNumOf(PlayStoryCurveTrackType type)
        {
            return ((int)type + 1) / 2;
        }

        /// <summary>
        /// Sets the type and gives the node that many control points: kept ones stay, new ones are
        /// spread along the chord and pushed a quarter of its length to the type's side.
        /// </summary>
        public void SetType(PlayStoryCurveTrackType type)
        {
            CurveType = type;
            int num = CtrlNum;
            List<CtrlPoint> ctrls = node.CtrlList;
            while (ctrls.Count > num)
            {
                ctrls.RemoveAt(ctrls.Count - 1);
            }
            Vector3 start = node.Pos;
            Vector3 end = node.Next != null ? node.Next.Pos : start;
            Vector3 chord = end - start;
            Vector3 side = Vector3.Cross(Vector3.up, chord);
            side.y = 0;
            side = side.normalized * (chord.magnitude * 0.25f);
            if (((int)type & 1) == 0)
            {
                side = -side; // Left
            }
            for (int i = ctrls.Count; i < num; ++i)
            {
                ctrls.Add(new CtrlPoint(start + chord * ((i + 1.0f) / (num + 1.0f)) + side, node));
            }
            CalcuApproxLen();
        }

        public void SetLine()
        {
            SetType(PlayStoryCurveTrackType.emLine);
        }

        /// <summary>Sums the chords of the curve sampled at equal parameter steps (a line is exact).</summary>
        public void CalcuApproxLen()
        {
            if (node.Next == null)
            {
                ApproxLength = 0;
                ApproxProjLen = 0;
                return;
            }
            List<Vector3> points = new List<Vector3>();
            points.Add(node.Pos);
            foreach (CtrlPoint ctrl in node.Ctrls)
            {
                points.Add(ctrl.Pos);
            }
            points.Add(node.Next.Pos);
            float length = 0, proj = 0;
            Vector3 prev = points[0];
            int samples = points.Count == 2 ? 1 : LengthSamples;
            for (int i = 1; i <= samples; ++i)
            {
                Vector3 pt = Evaluate(points, (float)i / samples);
                Vector3 d = pt - prev;
                length += d.magnitude;
                d.y = 0;
                proj += d.magnitude;
                prev = pt;
            }
            ApproxLength = length;
            ApproxProjLen = proj;
        }

        // de Casteljau's evaluation of the Bezier curve over the points.
        private static Vector3 Evaluate(List<Vector3> points, float t)
        {
            Vector3[] p = points.ToArray();
            for (int n = p.Length - 1; n > 0; --n)
            {
                for (int i = 0; i < n; ++i)
                {
                    p[i] = Vector3.Lerp(p[i], p[i + 1], t);
                }
            }
            return p[0];
        }
    }
}
