using System.Collections.Generic;
using UnityEngine;

namespace BRIDETOR
{
    /// <summary>
    /// 曲线节点: a node of a story track. The track links nodes through Next and Prev; each node
    /// holds the segment to its Next (CurveInfo, with its control points Ctrl) and its timing in
    /// milliseconds: it starts at StartTime, stays NodeStayTime, then travels for TrackTime.
    /// </summary>
    public class CurveNode : CtrlPoint
    {
        /// <summary>Travel time a new node gets, in milliseconds.</summary>
        public const int DefaultTrackTime = 1000;

        private readonly List<CtrlPoint> ctrls = new List<CtrlPoint>();

        public CurveNode(Vector3 pt, PlayStoryCurveTrack _fatherTrack)
            : base(pt, _fatherTrack)
        {
            TrackTime = DefaultTrackTime;
            CurveInfo = new CurveSegmentInfo(this);
        }

        public CurveNode Next { get; set; }
        public CurveNode Prev { get; set; }

        public int StartTime { get; set; }
        public int NodeStayTime { get; private set; }
        public int TrackTime { get; private set; }

        /// <summary>Stay plus travel.</summary>
        public int TimeConsume
        {
            get { return NodeStayTime + TrackTime; }
        }

        public CurveSegmentInfo CurveInfo { get; private set; }

        public IList<CtrlPoint> Ctrl
        {
            get { return ctrls; }
        }

        public IEnumerable<CtrlPoint> Ctrls
        {
            get { return ctrls; }
        }

        internal List<CtrlPoint> CtrlList
        {
            get { return ctrls; }
        }

        public PlayStoryCurveNodeType NodeType
        {
            get
            {
                if (IsEndNode())
                {
                    return PlayStoryCurveNodeType.emNode_End;
                }
                return IsBeginNode() ? PlayStoryCurveNodeType.emNode_Begin : PlayStoryCurveNodeType.emNode_Normal;
            }
        }

        public bool IsBeginNode()
        {
            return Prev == null;
        }

        public bool IsEndNode()
        {
            return Next == null;
        }

        public void SetNodeStayTime(int time)
        {
            NodeStayTime = time;
        }

        public void SetTrackTimeConsume(int time)
        {
            TrackTime = time;
        }
    }
}
