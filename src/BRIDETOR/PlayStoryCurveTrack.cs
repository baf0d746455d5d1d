/*
 * Keeps an editable, timed camera or story path as a doubly linked chain of CurveNode objects. The
 * segment from a node to its successor belongs to the starting node, which holds its curve type,
 * control points, stay time, travel time and cached lengths. AddNode, AddCloneNode, InsertNode and
 * DeleteNode relink the chain and keep nodeCount, start times and totals in step.
 * UpdateTimeConsume rebuilds the start times and the total time, and UpdateNodeCurveLen recomputes
 * the lengths. getCurveInfoFromTime finds the node active at a time from the start times and
 * evaluates that segment's Bezier point and tangent. Editing helpers smooth the control points or
 * timing, move, rotate, or pin the ends, and PlayStoryCurveManager.inst supplies the id registry,
 * the selection and the default curve type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BRIDETOR
{
    /// <summary>
    /// 曲线类
    /// </summary>
    public class PlayStoryCurveTrack
    {
        /// <summary>
        /// The id is expected to be unique within PlayStoryCurveManager; use ResetID to change it
        /// later so the manager's lookup stays in step.
        /// </summary>
        public PlayStoryCurveTrack(int _id)
        {
            // Only stores the id. Adding the track to the manager is left to the caller.
            id = _id;
        }

        //--------------------------------const
        #region PROCESS

        private int id;
        /// <summary>
        /// Sum of every node's TimeConsume. It is rebuilt by UpdateTimeConsume and is not
        /// recalculated when nodes are only moved.
        /// </summary>
        private int mTotalTime = 0; //剧情总时间

        /// <summary>
        /// Number of linked nodes. Every add, insert and delete adjusts it, and DeleteNode relies
        /// on it for its minimum-size check.
        /// </summary>
        private int nodeCount = 0;
        /// <summary>
        /// Sum of the cached ApproxLength of every segment. The end node owns no segment and adds
        /// nothing.
        /// </summary>
        private float mTotalCurveLength = 0.0f; //曲线周长

        /// <summary>
        /// Position reported by getCurveInfoFromTime once playback reaches the end node. It is
        /// written only through the ptTrackEnd setter, so it can differ from EndNode.Pos.
        /// </summary>
        private Vector3 ptEnd;

        /// <summary>
        /// Head of a doubly linked list through Next and Prev. The segment from a node to its Next
        /// is stored on the starting node, so the end node carries no curve data.
        /// </summary>
        private CurveNode mBeginNode; // 曲线开始节点
        /// <summary>
        /// Tail of the chain. Its Next is null, and its own segment data is not used for lengths.
        /// </summary>
        private CurveNode mEndNode; // 曲线结束节点

        #endregion

        #region Properties

        public int ID
        {
            get { return id; }
        }

        public int NodeCount
        {
            get { return nodeCount; }
        }

        public CurveNode BeginNode
        {
            get { return mBeginNode; }
        }

        public CurveNode EndNode
        {
            get { return mEndNode; }
        }

        public Vector3 ptTrackStart
        {
            // On an empty track mBeginNode is null, so this getter throws. The setter discards its
            // value.
            get { return mBeginNode.Pos; }
            set { }
        }

        /// <summary>
        /// The getter reads the live end node, but the setter stores ptEnd instead. Reading back
        /// after a set does not return the value written.
        /// </summary>
        public Vector3 ptTrackEnd
        {
            get { return mEndNode.Pos; }
            set { ptEnd = value; }
        }

        public int TimeConsume
        {
            get { return mTotalTime; }
        }

        public float TotalCurveLength
        {
            get { return mTotalCurveLength; }
        }

        /// <summary>
        /// Selection is decided by reference equality with the manager's current track, not by id.
        /// </summary>
        public bool IsSelected()
        {
            return this == PlayStoryCurveManager.inst.CurrentTrack;
        }

        /// <summary>
        /// Returns false and changes nothing for id 0 or an id already held by another track,
        /// including this track's own id.
        /// </summary>
        public bool ResetID(int newID)
        {
            if (newID == 0)
            {
                return false;
            }

            if (PlayStoryCurveManager.inst.GetTrackByID(newID) != null)
            {
                return false;
            }

            // The track is removed under its old id before the id changes, then added again.
            // Reversing the order would leave a stale entry under the old key.
            PlayStoryCurveManager.inst.DeleteTrackByID(id);
            id = newID;
            PlayStoryCurveManager.inst.AddTrack(this);
            return true;
        }


        /// <summary>
        /// Walks the Next links lazily on each enumeration. Relinking nodes while a foreach is
        /// running changes what the rest of the loop sees.
        /// </summary>
        public IEnumerable<CurveNode> Nodes
        {
            get
            {
                CurveNode node = mBeginNode;
                while (node != null)
                {
                    yield return node;
                    node = node.Next;
                }
            }
        }

        #endregion


        #region function

        //新增一段线路
        public CurveNode AddCloneNode(CurveNode orignalNode)
        {
            // The new node gets only the source position. Timing, type and control points describe
            // a segment, so they are copied onto the previous node once the new node closes that
            // segment.
            CurveNode node = new CurveNode(orignalNode.Pos, this);

            if (nodeCount == 0)
            {
                mBeginNode = node;
                mEndNode = node;
            }
            else
            {
                CurveNode lastNode = mEndNode;
                mEndNode.Next = node;
                node.Prev = mEndNode;

                mEndNode = node;
                // Reads the source's Prev, so for every call after the first the source node must
                // have a predecessor. That holds when a whole track is copied in order. The second
                // source node's Prev is the source begin node, whose data then goes onto this
                // track's begin node.
                lastNode.StartTime = orignalNode.Prev.StartTime;
                lastNode.SetNodeStayTime(orignalNode.Prev.NodeStayTime);
                lastNode.SetTrackTimeConsume(orignalNode.Prev.TrackTime);
                // The type is set before the control points are copied, so Ctrl has the count this
                // type needs. The copy loop indexes the source by the same count.
                lastNode.CurveInfo.SetType(orignalNode.Prev.CurveInfo.CurveType);

                // A type with no control points skips the copy.
                if (lastNode.CurveInfo.CtrlNum != 0)
                {
                    for (int iIndex = 0; iIndex < lastNode.CurveInfo.CtrlNum; iIndex++)
                    {
                        lastNode.Ctrl[iIndex].Pos = orignalNode.Prev.Ctrl[iIndex].Pos;
                    }
                }
                // Lengths are copied rather than recomputed, so the fast total below can be used
                // without any raycast or length calculation. mTotalTime is not touched here.
                lastNode.CurveInfo.ApproxLength = orignalNode.Prev.CurveInfo.ApproxLength;
                lastNode.CurveInfo.ApproxProjLen = orignalNode.Prev.CurveInfo.ApproxProjLen;

                UpdateNodeCurveLenFast();
            }

            // Incremented after linking. In the empty case the begin and end both point at the one
            // node.
            ++nodeCount;
            return node;
        }

        /// <summary>
        /// Appends to whatever nodes this track already has. Call it on an empty track to get an
        /// exact copy.
        /// </summary>
        public void CloneTrackFrom(PlayStoryCurveTrack orignalTrack)
        {
            foreach (CurveNode orignalNode in orignalTrack.Nodes)
            {
                // Nodes are copied in list order, so each call's orignalNode.Prev pairs with the
                // node added by the call before.
                AddCloneNode(orignalNode);
            }
            // AddCloneNode leaves mTotalTime alone, so the start times and total are rebuilt once
            // here. This also overwrites the copied StartTime values with ones derived from this
            // track's chain.
            UpdateTimeConsume();
        }

        //新增一段线路
        public CurveNode AddNode(Vector3 pt)
        {
            CurveNode node = new CurveNode(pt, this);

            if (nodeCount == 0) //第1个节点
            {
                mBeginNode = node;
                mEndNode = node;
            }
            else
            {
                CurveNode lastNode = mEndNode;
                mEndNode.Next = node;
                node.Prev = mEndNode;

                mEndNode = node;

                //末尾节点设置曲线类型
                lastNode.CurveInfo.SetType(PlayStoryCurveManager.inst.DefNewCurveType);

                //末尾节点设置起始时间
                if (!lastNode.IsBeginNode())
                {
                    // A node's start time is its predecessor's start plus that node's whole
                    // TimeConsume (stay plus travel).
                    lastNode.StartTime = lastNode.Prev.StartTime + lastNode.Prev.TimeConsume;
                }
                //更新轨迹时间
                mTotalTime += mEndNode.Prev.TrackTime + mEndNode.TimeConsume;
            }

            ++nodeCount;
            return node;
        }

        //currentNode!=null在该节点后面插入一个节点,返回插入节点
        public CurveNode InsertNode(CurveNode currentNode)
        {
            if (currentNode.NodeType == PlayStoryCurveNodeType.emNode_End)
            {
                // Inserting after the end node is turned into inserting before it, because the end
                // node has no Next to split toward.
                currentNode = currentNode.Prev;
            }
            CurveNode nextNode = currentNode.Next;
            // The new node goes at the segment's chord midpoint, raised 5 units. Example: nodes at
            // y 0 and y 10 give y 5 + 5 = 10.
            Vector3 absCenterPos = (currentNode.Pos + nextNode.Pos) * 0.5f;
            absCenterPos.y = absCenterPos.y + 5.0f;
            CurveNode newNode = new CurveNode(absCenterPos, this);

            // All four links are rewritten so that both directions of the chain include newNode
            // before times are rebuilt.
            ++nodeCount;
            currentNode.Next = newNode;
            newNode.Prev = currentNode;
            newNode.Next = nextNode;
            nextNode.Prev = newNode;

            // Both halves become straight lines. The old control points were shaped for the
            // segment that was split and would no longer fit either half.
            currentNode.CurveInfo.SetLine();
            newNode.CurveInfo.SetLine();

            // Start times of every later node shift, so the whole chain is recomputed. Lengths are
            // not recomputed here.
            UpdateTimeConsume();
            return newNode;
        }

        //删除节点,返回删除节点的前一个节点(没有则返回下一个节点)
        public CurveNode DeleteNode(CurveNode node)
        {
            // A track never drops below two nodes. In that case the same node comes back
            // unchanged, so callers cannot tell a refusal from success by a null result.
            if (nodeCount <= 2)
            {
                //最少保留2个节点
                return node;
            }

            CurveNode pPrevNode = node.Prev;
            CurveNode pNextNode = node.Next;
            // A null Prev means the begin node is being removed, so its successor becomes the
            // head.
            if (pPrevNode != null)
                pPrevNode.Next = pNextNode;
            else
                mBeginNode = pNextNode;

            if (pNextNode != null)
            {
                pNextNode.Prev = pPrevNode;
                // The predecessor's segment now ends at a different node, so its shape is reset to
                // a line. When the end node is removed, the new tail keeps its curve data.
                if (pPrevNode != null)
                    pPrevNode.CurveInfo.SetLine();
            }
            else
                mEndNode = pPrevNode;

            --nodeCount;
            // Removing a node shifts the start times of every node after it.
            UpdateTimeConsume();
            // Returns the neighbour to select next: the previous node, or the new begin node when
            // the begin node was deleted.
            return pPrevNode == null ? pNextNode : pPrevNode;
        }


        //更新轨迹时间
        public void UpdateTimeConsume()
        {
            // Example: TimeConsume values 3000, 2000 and 0 give start times 0, 3000 and 5000 and a
            // total of 5000. The end node's TimeConsume is included in the total.
            mTotalTime = 0;
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsBeginNode())
                {
                    // This depends on enumerating from the head. The predecessor's StartTime has
                    // already been rewritten in this pass.
                    node.StartTime = node.Prev.StartTime + node.Prev.TimeConsume;
                }
                else
                {
                    node.StartTime = 0;
                }
                mTotalTime += node.TimeConsume;
            }
        }

        //更新轨迹周长
        public void UpdateNodeCurveLen()
        {
            mTotalCurveLength = 0.0f;
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    // Recalculates each segment's length before adding it up. Run this after
                    // control points move, or the total and the time smoothing below use stale
                    // lengths.
                    node.CurveInfo.CalcuApproxLen();
                    mTotalCurveLength += node.CurveInfo.ApproxLength;
                }
            }
        }

        //更新轨迹周长(快速,会不精确,仅拖动节点使用)
        public void UpdateNodeCurveLenFast()
        {
            // Sums the cached ApproxLength values without recalculating them. This keeps dragging
            // cheap, but the total is only as current as the last full calculation.
            mTotalCurveLength = 0.0f;
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    mTotalCurveLength += node.CurveInfo.ApproxLength;
                }
            }
        }

        //制作平滑曲线
        public void UpdateAllContrlToSmooth()
        {
            PlayStoryCurveTrackType pPrevType;
            // pPrevSecond is the point just before the shared node on the previous segment, which
            // is its last control point or, for a line, the previous node. pPrevFirst is the one
            // before that and is null when the previous segment has fewer than two such points.
            CtrlPoint pPrevFirst = null;
            CtrlPoint pPrevSecond = null;
            // pThisEnd is the point of the current segment next to its start node, so it sets the
            // outgoing tangent. For a line it is the next node itself, so smoothing moves that
            // node. pThisFirst is the following point, used for curvature matching.
            CtrlPoint pThisEnd = null;
            CtrlPoint pThisFirst = null;
            // pThisSecond and pThisPrevSecond are the current segment's last two shaping points.
            // They become the reference for the segment after it.
            CtrlPoint pThisSecond = null;
            CtrlPoint pThisPrevSecond = null;
            CurveNode pThisCurveData = null;
            float fFirstLen = 0.0f;
            Vector3 vFirstDir = Vector3.zero;
            // Each segment after the first is bent to continue its predecessor. The outgoing point
            // is placed on the line through the previous last point and the shared node. When both
            // sides have at least two shaping points, the next point is set as well so that the
            // curvature also matches. The end node has no segment and is skipped.
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    // The begin node has no incoming segment to match. It only records its last
                    // two control points (or itself, for a line) as the reference for the next
                    // segment.
                    if (node.IsBeginNode())
                    {
                        switch (node.CurveInfo.CurveType)
                        {
                            case PlayStoryCurveTrackType.emLine:
                                {
                                    pPrevSecond = node;
                                    pPrevFirst = null;
                                    pPrevType = PlayStoryCurveTrackType.emLine;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSquareRight:
                            case PlayStoryCurveTrackType.emBezierSquareLeft:
                                {
                                    // With a single control point, that point is both the last
                                    // shaping point and the only one, so there is no second
                                    // reference.
                                    pPrevSecond = node.Ctrl[0];
                                    pPrevFirst = null;
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierCubicRight:
                            case PlayStoryCurveTrackType.emBezierCubicLeft:
                                {
                                    pPrevSecond = node.Ctrl[1];
                                    pPrevFirst = node.Ctrl[0];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierQuadRight:
                            case PlayStoryCurveTrackType.emBezierQuadLeft:
                                {
                                    pPrevSecond = node.Ctrl[2];
                                    pPrevFirst = node.Ctrl[1];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierFourRight:
                            case PlayStoryCurveTrackType.emBezierFourLeft:
                                {
                                    pPrevSecond = node.Ctrl[3];
                                    pPrevFirst = node.Ctrl[2];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierFiveRight:
                            case PlayStoryCurveTrackType.emBezierFiveLeft:
                                {
                                    pPrevSecond = node.Ctrl[4];
                                    pPrevFirst = node.Ctrl[3];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSixRight:
                            case PlayStoryCurveTrackType.emBezierSixLeft:
                                {
                                    pPrevSecond = node.Ctrl[5];
                                    pPrevFirst = node.Ctrl[4];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSevenRight:
                            case PlayStoryCurveTrackType.emBezierSevenLeft:
                                {
                                    pPrevSecond = node.Ctrl[6];
                                    pPrevFirst = node.Ctrl[5];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierEightRight:
                            case PlayStoryCurveTrackType.emBezierEightLeft:
                                {
                                    pPrevSecond = node.Ctrl[7];
                                    pPrevFirst = node.Ctrl[6];
                                    pPrevType = node.CurveInfo.CurveType;
                                    break;
                                }
                        }
                    }
                    else
                    {
                        switch (node.CurveInfo.CurveType)
                        {
                            case PlayStoryCurveTrackType.emLine:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Next;
                                    pThisFirst = null;
                                    pThisSecond = node;
                                    pThisPrevSecond = null;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSquareRight:
                            case PlayStoryCurveTrackType.emBezierSquareLeft:
                                {
                                    pThisCurveData = node;
                                    // With one control point, the same point is moved for tangent
                                    // matching and then becomes the reference for the next
                                    // segment, so its new position carries forward.
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = null;
                                    pThisSecond = node.Ctrl[0];
                                    pThisPrevSecond = null;
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierCubicRight:
                            case PlayStoryCurveTrackType.emBezierCubicLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[1];
                                    pThisPrevSecond = node.Ctrl[0];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierQuadRight:
                            case PlayStoryCurveTrackType.emBezierQuadLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[2];
                                    pThisPrevSecond = node.Ctrl[1];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierFourRight:
                            case PlayStoryCurveTrackType.emBezierFourLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[3];
                                    pThisPrevSecond = node.Ctrl[2];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierFiveRight:
                            case PlayStoryCurveTrackType.emBezierFiveLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[4];
                                    pThisPrevSecond = node.Ctrl[3];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSixRight:
                            case PlayStoryCurveTrackType.emBezierSixLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[5];
                                    pThisPrevSecond = node.Ctrl[4];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierSevenRight:
                            case PlayStoryCurveTrackType.emBezierSevenLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[6];
                                    pThisPrevSecond = node.Ctrl[5];
                                    break;
                                }
                            case PlayStoryCurveTrackType.emBezierEightRight:
                            case PlayStoryCurveTrackType.emBezierEightLeft:
                                {
                                    pThisCurveData = node;
                                    pThisEnd = node.Ctrl[0];
                                    pThisFirst = node.Ctrl[1];
                                    pThisSecond = node.Ctrl[7];
                                    pThisPrevSecond = node.Ctrl[6];
                                    break;
                                }
                        }
                        // Keeps the first control point's distance from the node while only its
                        // direction changes.
                        fFirstLen = (pThisCurveData.Pos - pThisEnd.Pos).magnitude;
                        // Points from the previous segment's last shaping point through the shared
                        // node. If the two coincide, Normalize leaves a zero vector and pThisEnd
                        // collapses onto the node.
                        vFirstDir = pThisCurveData.Pos - pPrevSecond.Pos;
                        vFirstDir.Normalize();
                        // Example: pPrevSecond (0,0,0), node (10,0,0) and first control (10,0,5)
                        // give a length of 5 and direction (1,0,0), so the control moves to
                        // (15,0,0).
                        pThisEnd.Pos = pThisCurveData.Pos + vFirstDir * fFirstLen;
                        if (pPrevFirst != null)
                        {
                            if (pThisFirst != null)
                            {
                                // For two neighbours of equal degree, A - 2B + N = N - 2C + D
                                // gives D = A - 2B + 2C. Here A is pPrevFirst, B is pPrevSecond, C
                                // is pThisEnd and D is pThisFirst.
                                pThisFirst.Pos = pThisEnd.Pos * 2 - pPrevSecond.Pos * 2 + pPrevFirst.Pos;
                            }
                        }
                        pPrevType = node.CurveInfo.CurveType;
                        // The references move forward even for a line. Then pPrevSecond is the
                        // node and pPrevFirst is null, so the next segment only gets tangent
                        // matching.
                        pPrevSecond = pThisSecond;
                        pPrevFirst = pThisPrevSecond;
                    }
                }
            }

            // Control points moved, so every segment length is recomputed with the full
            // calculation.
            UpdateNodeCurveLen();
        }

        /// <summary>
        /// Scans backwards for the last node whose StartTime is at or before time. Times before the
        /// first start, including negative ones, map to the begin node. Times at or after the end
        /// node's StartTime map to the end node.
        /// </summary>
        private CurveNode GetNodeByTime(float time)
        {
            for (CurveNode node = mEndNode; node != null; node = node.Prev)
            {
                if (time >= node.StartTime)
                {
                    return node;
                }
            }
            // Reached only when every StartTime is greater than time.
            return mBeginNode;
        }

        //获得剧情时间对应的曲线坐标
        public PSCurveInfo getCurveInfoFromTime(float elapseTime)
        {
            //step 1.获得当前时间对应的节点
            var thisNode = GetNodeByTime(elapseTime);
            // Once the end node is reached, isOver is set and pos is ptEnd rather than
            // EndNode.Pos. dir points from the end node back toward the previous node.
            if (thisNode.IsEndNode())
            {
                //end
                PSCurveInfo pPrevCurveInfo_End = new PSCurveInfo();
                pPrevCurveInfo_End.isOver = true;
                pPrevCurveInfo_End.pos = ptEnd;
                pPrevCurveInfo_End.dir = Vector3.zero;
                // Starts from the node active at time 0, normally the begin node, and walks
                // forward to the node just before the end node. On a single-node track Next is
                // null at once, and dir stays zero.
                CurveNode pPrevNode_End = GetNodeByTime(0.0f);
                while (pPrevNode_End.Next != null && pPrevNode_End.Next != thisNode)
                {
                    pPrevNode_End = pPrevNode_End.Next;
                }
                if (pPrevNode_End.Next != null)
                {
                    pPrevCurveInfo_End.dir = pPrevNode_End.Pos - thisNode.Pos;
                }
                return pPrevCurveInfo_End;
            }

            //计算精确pos
            Vector3 SPOS = thisNode.Pos;
            // Safe here because the end-node case has already returned, so thisNode has a Next.
            Vector3 EPOS = thisNode.Next.Pos;
            List<Vector3> sortedVertex = new List<Vector3>();
            // Control point positions are collected in the order Ctrls yields them. In the
            // formulas below, index 0 is weighted next to SPOS and the last index next to EPOS.
            foreach (CtrlPoint ctrl in thisNode.Ctrls)
            {
                sortedVertex.Add(ctrl.Pos);
            }

            Vector3 pt = Vector3.zero;
            Vector3 dir = Vector3.zero;
            // During the node's stay time the point holds at the node and faces along the chord to
            // the next node.
            if (thisNode.NodeStayTime > 0 && elapseTime < thisNode.StartTime + thisNode.NodeStayTime)
            {
                //停留时间内保持在节点位置
                pt = SPOS;
                dir = EPOS - SPOS;
            }
            else
            {
                //计算插值时间
                float linearTime = (elapseTime - thisNode.StartTime - thisNode.NodeStayTime) / thisNode.TrackTime;
                linearTime = Mathf.Clamp(linearTime, 0.0f, 1.0f);
                float inverseLinearTime = 1.0f - linearTime;

                //根据不同的曲线模式计算差值
                switch (thisNode.CurveInfo.CurveType)
                {
                    case PlayStoryCurveTrackType.emLine:
                        {
                            // Straight interpolation between the two nodes. The direction is the
                            // constant chord.
                            pt = SPOS + (EPOS - SPOS) * linearTime;
                            dir = EPOS - SPOS;
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierSquareRight:
                    case PlayStoryCurveTrackType.emBezierSquareLeft:
                        {
                            // Quadratic Bezier with one control point. dir expands to
                            // 2((1-t)(P1-P0) + t(P2-P1)), the exact derivative.
                            pt =
                                inverseLinearTime * inverseLinearTime * SPOS
                                + 2 * linearTime * inverseLinearTime * sortedVertex[0]
                                + linearTime * linearTime * EPOS;//B(t) = | (1-t)  t | * | P0 | * | 1-t | | t |
                            //	 | P1 |
                            dir =
                                -2 * (inverseLinearTime * SPOS - (1 - 2 * linearTime) * sortedVertex[0] - linearTime * EPOS);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierCubicRight:
                    case PlayStoryCurveTrackType.emBezierCubicLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;

                            // Cubic Bezier with weights 1, 3, 3, 1. dir is the exact derivative,
                            // written with each point's coefficient collected.
                            pt =
                                b2 * inverseLinearTime * SPOS
                                + 3 * linearTime * b2 * sortedVertex[0]
                                + 3 * a2 * inverseLinearTime * sortedVertex[1]
                                + a2 * linearTime * EPOS;
                            dir =
                                -3 * (b2 * SPOS - inverseLinearTime * (1 - 3 * linearTime) * sortedVertex[0] - (2 * linearTime - 3 * a2) * sortedVertex[1] - a2 * EPOS);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierQuadRight:
                    case PlayStoryCurveTrackType.emBezierQuadLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float a3 = a2 * linearTime;
                            float b3 = b2 * inverseLinearTime;

                            // Degree-4 Bezier with three control points and weights 1, 4, 6, 4, 1.
                            // dir is its collected-coefficient derivative.
                            pt =
                                b3 * inverseLinearTime * SPOS
                                + 4 * linearTime * b3 * sortedVertex[0]
                                + 6 * a2 * b2 * sortedVertex[1]
                                + 4 * a3 * inverseLinearTime * sortedVertex[2]
                                + a3 * linearTime * EPOS;
                            dir =
                                -4 * (b3 * SPOS - b2 * (1 - 4 * linearTime) * sortedVertex[0] - 3 * linearTime * inverseLinearTime * (1 - 2 * linearTime) * sortedVertex[1] - a2 * (3 - 4 * linearTime) * sortedVertex[2] - a3 * EPOS);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierFourRight:
                    case PlayStoryCurveTrackType.emBezierFourLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float a3 = a2 * linearTime;
                            float a4 = a3 * linearTime;
                            float a5 = a4 * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float b3 = b2 * inverseLinearTime;
                            float b4 = b3 * inverseLinearTime;
                            float b5 = b4 * inverseLinearTime;

                            // From here the segments have four or more control points. Positions
                            // use binomial weights of the full degree, here 1, 5, 10, 10, 5, 1.
                            // dir uses the difference form, degree times the lower-degree weights
                            // times each consecutive point difference: 5, 20, 30, 20, 5.
                            pt =
                                b5 * SPOS
                                + 5 * linearTime * b4 * sortedVertex[0]
                                + 10 * a2 * b3 * sortedVertex[1]
                                + 10 * a3 * b2 * sortedVertex[2]
                                + 5 * a4 * inverseLinearTime * sortedVertex[3]
                                + a5 * EPOS;
                            dir =
                                5 * b4 * (sortedVertex[0] - SPOS)
                                + 20 * linearTime * b3 * (sortedVertex[1] - sortedVertex[0])
                                + 30 * a2 * b2 * (sortedVertex[2] - sortedVertex[1])
                                + 20 * a3 * inverseLinearTime * (sortedVertex[3] - sortedVertex[2])
                                + 5 * a4 * (EPOS - sortedVertex[3]);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierFiveRight:
                    case PlayStoryCurveTrackType.emBezierFiveLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float a3 = a2 * linearTime;
                            float a4 = a3 * linearTime;
                            float a5 = a4 * linearTime;
                            float a6 = a5 * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float b3 = b2 * inverseLinearTime;
                            float b4 = b3 * inverseLinearTime;
                            float b5 = b4 * inverseLinearTime;
                            float b6 = b5 * inverseLinearTime;

                            // Degree 6: position weights 1, 6, 15, 20, 15, 6, 1, and derivative
                            // weights 6 times 1, 5, 10, 10, 5, 1.
                            pt =
                                b6 * SPOS
                                + 6 * linearTime * b5 * sortedVertex[0]
                                + 15 * a2 * b4 * sortedVertex[1]
                                + 20 * a3 * b3 * sortedVertex[2]
                                + 15 * a4 * b2 * sortedVertex[3]
                                + 6 * a5 * inverseLinearTime * sortedVertex[4]
                                + a6 * EPOS;
                            dir =
                                6 * b5 * (sortedVertex[0] - SPOS)
                                + 30 * linearTime * b4 * (sortedVertex[1] - sortedVertex[0])
                                + 60 * a2 * b3 * (sortedVertex[2] - sortedVertex[1])
                                + 60 * a3 * b2 * (sortedVertex[3] - sortedVertex[2])
                                + 30 * a4 * inverseLinearTime * (sortedVertex[4] - sortedVertex[3])
                                + 6 * a5 * (EPOS - sortedVertex[4]);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierSixRight:
                    case PlayStoryCurveTrackType.emBezierSixLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float a3 = a2 * linearTime;
                            float a4 = a3 * linearTime;
                            float a5 = a4 * linearTime;
                            float a6 = a5 * linearTime;
                            float a7 = a6 * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float b3 = b2 * inverseLinearTime;
                            float b4 = b3 * inverseLinearTime;
                            float b5 = b4 * inverseLinearTime;
                            float b6 = b5 * inverseLinearTime;
                            float b7 = b6 * inverseLinearTime;

                            // Degree 7: position weights 1, 7, 21, 35, 35, 21, 7, 1, and
                            // derivative weights 7 times 1, 6, 15, 20, 15, 6, 1.
                            pt =
                                b7 * SPOS
                                + 7 * linearTime * b6 * sortedVertex[0]
                                + 21 * a2 * b5 * sortedVertex[1]
                                + 35 * a3 * b4 * sortedVertex[2]
                                + 35 * a4 * b3 * sortedVertex[3]
                                + 21 * a5 * b2 * sortedVertex[4]
                                + 7 * a6 * inverseLinearTime * sortedVertex[5]
                                + a7 * EPOS;
                            dir =
                                7 * b6 * (sortedVertex[0] - SPOS)
                                + 42 * linearTime * b5 * (sortedVertex[1] - sortedVertex[0])
                                + 105 * a2 * b4 * (sortedVertex[2] - sortedVertex[1])
                                + 140 * a3 * b3 * (sortedVertex[3] - sortedVertex[2])
                                + 105 * a4 * b2 * (sortedVertex[4] - sortedVertex[3])
                                + 42 * a5 * inverseLinearTime * (sortedVertex[5] - sortedVertex[4])
                                + 7 * a6 * (EPOS - sortedVertex[5]);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierSevenRight:
                    case PlayStoryCurveTrackType.emBezierSevenLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float a3 = a2 * linearTime;
                            float a4 = a3 * linearTime;
                            float a5 = a4 * linearTime;
                            float a6 = a5 * linearTime;
                            float a7 = a6 * linearTime;
                            float a8 = a7 * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float b3 = b2 * inverseLinearTime;
                            float b4 = b3 * inverseLinearTime;
                            float b5 = b4 * inverseLinearTime;
                            float b6 = b5 * inverseLinearTime;
                            float b7 = b6 * inverseLinearTime;
                            float b8 = b7 * inverseLinearTime;

                            // Degree 8: position weights 1, 8, 28, 56, 70, 56, 28, 8, 1, and
                            // derivative weights 8 times 1, 7, 21, 35, 35, 21, 7, 1.
                            pt =
                                b8 * SPOS
                                + 8 * linearTime * b7 * sortedVertex[0]
                                + 28 * a2 * b6 * sortedVertex[1]
                                + 56 * a3 * b5 * sortedVertex[2]
                                + 70 * a4 * b4 * sortedVertex[3]
                                + 56 * a5 * b3 * sortedVertex[4]
                                + 28 * a6 * b2 * sortedVertex[5]
                                + 8 * a7 * inverseLinearTime * sortedVertex[6]
                                + a8 * EPOS;
                            dir =
                                8 * b7 * (sortedVertex[0] - SPOS)
                                + 56 * linearTime * b6 * (sortedVertex[1] - sortedVertex[0])
                                + 168 * a2 * b5 * (sortedVertex[2] - sortedVertex[1])
                                + 280 * a3 * b4 * (sortedVertex[3] - sortedVertex[2])
                                + 280 * a4 * b3 * (sortedVertex[4] - sortedVertex[3])
                                + 168 * a5 * b2 * (sortedVertex[5] - sortedVertex[4])
                                + 56 * a6 * inverseLinearTime * (sortedVertex[6] - sortedVertex[5])
                                + 8 * a7 * (EPOS - sortedVertex[6]);
                            break;
                        }
                    case PlayStoryCurveTrackType.emBezierEightRight:
                    case PlayStoryCurveTrackType.emBezierEightLeft:
                        {
                            float a2 = linearTime * linearTime;
                            float a3 = a2 * linearTime;
                            float a4 = a3 * linearTime;
                            float a5 = a4 * linearTime;
                            float a6 = a5 * linearTime;
                            float a7 = a6 * linearTime;
                            float a8 = a7 * linearTime;
                            float a9 = a8 * linearTime;
                            float b2 = inverseLinearTime * inverseLinearTime;
                            float b3 = b2 * inverseLinearTime;
                            float b4 = b3 * inverseLinearTime;
                            float b5 = b4 * inverseLinearTime;
                            float b6 = b5 * inverseLinearTime;
                            float b7 = b6 * inverseLinearTime;
                            float b8 = b7 * inverseLinearTime;
                            float b9 = b8 * inverseLinearTime;

                            // Degree 9 with eight control points: position weights 1, 9, 36, 84,
                            // 126, 126, 84, 36, 9, 1, and derivative weights 9 times 1, 8, 28, 56,
                            // 70, 56, 28, 8, 1.
                            pt = b9 * SPOS
                                + 9 * linearTime * b8 * sortedVertex[0]
                                + 36 * a2 * b7 * sortedVertex[1]
                                + 84 * a3 * b6 * sortedVertex[2]
                                + 126 * a4 * b5 * sortedVertex[3]
                                + 126 * a5 * b4 * sortedVertex[4]
                                + 84 * a6 * b3 * sortedVertex[5]
                                + 36 * a7 * b2 * sortedVertex[6]
                                + 9 * a8 * inverseLinearTime * sortedVertex[7]
                                + a9 * EPOS;
                            dir = 9 * b8 * (sortedVertex[0] - SPOS)
                                + 72 * linearTime * b7 * (sortedVertex[1] - sortedVertex[0])
                                + 252 * a2 * b6 * (sortedVertex[2] - sortedVertex[1])
                                + 504 * a3 * b5 * (sortedVertex[3] - sortedVertex[2])
                                + 630 * a4 * b4 * (sortedVertex[4] - sortedVertex[3])
                                + 504 * a5 * b3 * (sortedVertex[5] - sortedVertex[4])
                                + 252 * a6 * b2 * (sortedVertex[6] - sortedVertex[5])
                                + 72 * a7 * inverseLinearTime * (sortedVertex[7] - sortedVertex[6])
                                + 9 * a8 * (EPOS - sortedVertex[7]);
                            break;
                        }
                }
            }
            // dir is not normalized. Its length scales with the segment's size and the position
            // along it. The Left and Right variants of each type are evaluated identically here.
            PSCurveInfo pPrevCurveInfo = new PSCurveInfo();
            pPrevCurveInfo.isOver = false;
            pPrevCurveInfo.pos = pt;
            pPrevCurveInfo.dir = dir;
            return pPrevCurveInfo;
        }

        #endregion

        //--------------------------------edit

        #region 编辑操作相关

        public void UpdateAllNodeTimeToSmooth()
        {
            // Lengths are recalculated first so the redistribution uses current geometry.
            // UpdateTimeConsume supplies the current total, which includes stay times.
            UpdateNodeCurveLen();
            UpdateTimeConsume();
            // Leaves everything unchanged for zero time or zero length, avoiding division by zero
            // below.
            if (mTotalTime <= 0 || mTotalCurveLength <= 0)
            {
                return;
            }

            // A speed in length per 1000 time units. Example: total length 100 over 20000 gives 5,
            // and a segment of length 40 then gets 40 * 1000 / 5 = 8000. Every segment moves at
            // the same speed, and the former stay times are folded into travel time.
            float nodeAveTrackTime = mTotalCurveLength * 1000.0f / mTotalTime;
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    float fCurTime = node.CurveInfo.ApproxLength * 1000.0f / nodeAveTrackTime;
                    // Truncation to int can make the new total a little shorter than before.
                    node.SetTrackTimeConsume((int)fCurTime);
                    node.SetNodeStayTime(0);

                    if (node.IsBeginNode())
                    {
                        node.StartTime = 0;
                    }
                    else
                    {
                        node.StartTime = node.Prev.StartTime + node.Prev.TimeConsume;
                    }
                }
            }
            // Rebuilds the start times and the total from the new per-node values, including the
            // end node's TimeConsume.
            UpdateTimeConsume();
        }

        //编辑操作 设置轨迹的起始位置
        public void SetTrackStartNodeToPos(Vector3 pos, Vector3 dir)
        {
            // Moves the begin node and turns its first control point to leave along dir. The
            // control point keeps its distance, capped at 20. dir is used as given, so pass a unit
            // vector for the distance to hold.
            BeginNode.Pos = pos;
            if (BeginNode.CurveInfo.CtrlNum != 0)
            {
                float fDis = (pos - BeginNode.Ctrl[0].Pos).magnitude;
                if (fDis > 20)
                {
                    fDis = 20;
                }
                // Example: a control point 30 away is pulled in to 20 and placed at pos + dir *
                // 20.
                BeginNode.Ctrl[0].Pos = pos + dir * fDis;
            }
            UpdateNodeCurveLen();
        }

        //编辑操作 设置轨迹的终结位置
        public void SetTrackEndNodeToPos(Vector3 pos, Vector3 dir)
        {
            // Moves the end node and places the last control point of the final segment behind it
            // along -dir, so the curve arrives heading along dir. The distance is capped at 20 as
            // at the start.
            EndNode.Pos = pos;

            CurveNode node = EndNode.Prev;
            if (node.CurveInfo.CtrlNum != 0)
            {
                // The last control point of the final segment shapes how the curve arrives at the
                // end node.
                float fDis = (node.Ctrl[node.CurveInfo.CtrlNum - 1].Pos - pos).magnitude;
                if (fDis > 20)
                {
                    fDis = 20;
                }
                node.Ctrl[node.CurveInfo.CtrlNum - 1].Pos = pos - dir * fDis;
            }

            UpdateNodeCurveLen();
        }

        //平移轨迹
        public void MoveTrackWithDir(Vector3 dir)
        {
            // The node and its control points shift together, so each segment keeps its shape. No
            // length or time update follows here.
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    node.Pos += dir;
                    if (node.CurveInfo.CtrlNum != 0)
                    {
                        for (int index = 0; index < node.CurveInfo.CtrlNum; ++index)
                        {
                            node.Ctrl[index].Pos += dir;
                        }
                    }
                }
                else
                {
                    node.Pos += dir;
                }
            }
        }

        //旋转轨迹
        public void RotTrackWithPos(Vector3 pos, float angle)
        {
            // Rotates every node and control point about the vertical axis through pos. angle is
            // in radians, and y is unchanged. Example: angle pi/2 takes the offset (1,0,0) to
            // (0,0,1).
            Vector3 basePtDir = new Vector3(0, 0, 0);
            Vector3 point = new Vector3(0, 0, 0);

            //旋转角度
            foreach (CurveNode node in Nodes)
            {
                if (!node.IsEndNode())
                {
                    //主点
                    basePtDir = node.Pos - pos;
                    point.x = basePtDir.x * Mathf.Cos(angle) - basePtDir.z * Mathf.Sin(angle);
                    point.y = basePtDir.y;
                    point.z = basePtDir.z * Mathf.Cos(angle) + basePtDir.x * Mathf.Sin(angle);
                    node.Pos = pos + point;

                    //控制点
                    if (node.CurveInfo.CtrlNum != 0)
                    {
                        for (int index = 0; index < node.CurveInfo.CtrlNum; ++index)
                        {
                            basePtDir = node.Ctrl[index].Pos - pos;
                            point.x = basePtDir.x * Mathf.Cos(angle) - basePtDir.z * Mathf.Sin(angle);
                            point.y = basePtDir.y;
                            point.z = basePtDir.z * Mathf.Cos(angle) + basePtDir.x * Mathf.Sin(angle);
                            node.Ctrl[index].Pos = pos + point;
                        }
                    }
                }
                else
                {
                    //主点
                    basePtDir = node.Pos - pos;
                    point.x = basePtDir.x * Mathf.Cos(angle) - basePtDir.z * Mathf.Sin(angle);
                    point.y = basePtDir.y;
                    point.z = basePtDir.z * Mathf.Cos(angle) + basePtDir.x * Mathf.Sin(angle);
                    node.Pos = pos + point;
                }
            }
        }


        //删除节点
        public CurveNode DeleteSelectedNode()
        {
            // Returns null when nothing is selected. Otherwise DeleteNode's result is returned,
            // which is the same node when the track is at its two-node minimum.
            if (PlayStoryCurveManager.inst.CurrentNode != null)
            {
                return DeleteNode(PlayStoryCurveManager.inst.CurrentNode);
            }

            return null;
        }

        public CurveNode InsertNodeAfterSelNode()
        {
            if (PlayStoryCurveManager.inst.CurrentNode != null)
            {
                // Returns null when nothing is selected. Otherwise the new node is returned.
                return InsertNode(PlayStoryCurveManager.inst.CurrentNode);
            }

            return null;
        }

        /// <summary>
        /// Linear search. Returns -1 when the node is not on this track.
        /// </summary>
        public int getIndexFromCurveNode(CurveNode node)
        {
            int index = 0;
            foreach (CurveNode tempNode in Nodes)
            {
                if (tempNode == node)
                {
                    return index;
                }
                ++index;
            }
            return -1;
        }

        /// <summary>
        /// Returns null for negative indices or indices past the end.
        /// </summary>
        public CurveNode getCurveNodeFromIndex(int index)
        {
            int tempIndex = 0;
            foreach (CurveNode node in Nodes)
            {
                if (tempIndex == index)
                {
                    return node;
                }
                ++tempIndex;
            }
            return null;
        }

        /// <summary>
        /// Walks the whole list and gives the same result as EndNode, but in O(n).
        /// </summary>
        public CurveNode getLastCurveNode()
        {
            // Returns null on an empty track.
            CurveNode lastNode = null;
            foreach (CurveNode node in Nodes)
            {
                lastNode = node;
            }
            return lastNode;
        }

        #endregion
    }
}
