/*
 * Models one point on a curve track, stores where it sits and keeps its Height in step with the
 * scene geometry below it. Its role comes from which parent is set. With a fatherNode it is a
 * control point that shapes that node's segment. With only a fatherTrack it is the curve node
 * itself. With no track it is a mouse point, and no raycast is done for it. Moving a point goes
 * through Pos and SetPosition. Any change that can alter segment lengths then calls
 * UpdateApproxLen, which asks the owning node, or the node and its predecessor, to recompute their
 * cached lengths.
 */
using UnityEngine;

namespace BRIDETOR
{
    /// <summary>
    /// 控制点
    /// </summary>
    public class CtrlPoint
    {
        private Vector3 position;
        private uint selectID;
        /// <summary>
        /// Starts at the origin without casting a ray. The track is taken from the node, so a
        /// control point of a track node is never treated as a mouse point.
        /// </summary>
        public CtrlPoint(CurveNode _fatherNode)
        {
            position = Vector3.zero;
            fatherNode = _fatherNode;
            fatherTrack = fatherNode == null ? null : fatherNode.fatherTrack;
        }

        //外部构造调用0
        public CtrlPoint(Vector3 pt, CurveNode _fatherNode)
        {
            fatherNode = _fatherNode;
            if (_fatherNode != null)
            {
                fatherTrack = fatherNode == null ? null : fatherNode.fatherTrack;
            }
            // Pos is assigned after the parents are set. SetPosition checks IsMouseNode, so
            // assigning it first would see a null track and skip the height raycast.
            Pos = pt;
        }

        //内部使用 鼠标点的控制点
        protected CtrlPoint(Vector3 pt, PlayStoryCurveTrack _fatherTrack)
        {
            fatherNode = null;
            fatherTrack = _fatherTrack;
            // Same order as above: the track must be in place before Pos, or the raycast is
            // skipped.
            Pos = pt;
        }

        public Vector3 Pos
        {
            get { return position; }
            set { SetPosition(value); }
        }

        /// <summary>
        /// Height becomes the distance above the first collider hit within 100 units straight down.
        /// With no hit, Height keeps its previous value.
        /// </summary>
        public void SetPosition(Vector3 pos)
        {
            position = pos;

            // Mouse points only follow the cursor and keep their old Height.
            if (IsMouseNode()) return;

            //确定控制点的高度_______
            Ray ray = new Ray(position, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 100.0f,
                LayerMask.GetMask("SceneBackground", "SceneGround", "SceneBuilding", "SceneDetail", "SceneGeneral",
                    "SceneAirWall", "Default")))
            {
                float fFinalH = hit.point.y;
                // Example: position.y 12 and a hit at y 2 give Height 10.
                Height = position.y - fFinalH;
            }
        }


        //是否是控制点
        public bool IsCtrl()
        {
            return fatherNode != null;
        }

        //是否是节点
        public bool IsCurveNode()
        {
            return fatherNode == null;
        }

        //是否是鼠标上位置
        public bool IsMouseNode()
        {
            return fatherTrack == null;
        }

        public float Height { get; private set; }

        public uint SelectID { get { return selectID; } } //碰撞中的层次Index

        public PlayStoryCurveTrack fatherTrack { get; set; }
        public CurveNode fatherNode { get; set; }

        /// <summary>
        /// A control point only affects its own node's segment. A node also ends the previous
        /// node's segment, so both lengths are refreshed. The cast assumes every non-control point
        /// here is a CurveNode.
        /// </summary>
        public void UpdateApproxLen()
        {
            if (IsCtrl())
            {
                fatherNode.CurveInfo.CalcuApproxLen();
            }
            else
            {
                CurveNode pCurveData = this as CurveNode;
                if (!pCurveData.IsEndNode())
                {
                    pCurveData.CurveInfo.CalcuApproxLen();
                }
                if (pCurveData.Prev != null)
                {
                    pCurveData.Prev.CurveInfo.CalcuApproxLen();
                }
            }
        }

        //向下到地表,主要是为了固定轨道节点的高度
        public void DownToTerrain()
        {
            Ray ray = new Ray(position, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 500.0f, LayerMask.GetMask("SceneBackground", "SceneGround", "SceneBuilding", "SceneDetail", "SceneGeneral", "SceneAirWall", "Default")))
            {
                // Unlike SetPosition, Height here holds the hit's world y rather than a distance
                // above it. The reach is 500 instead of 100, and position.y is written directly,
                // so no second raycast runs.
                Height = hit.point.y;
                position.y = Height;
            }
            // Runs even without a hit, so the segment lengths are recomputed either way.
            UpdateApproxLen();
        }

        //向下到物体,主要是为了在编辑器选取结点时方便
        public void DownToModel()
        {
            Ray ray = new Ray(position, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 500.0f, LayerMask.GetMask("SceneBackground", "SceneGround", "SceneBuilding", "SceneDetail", "SceneGeneral", "SceneAirWall", "Default")))
            {
                Height = hit.point.y;
                // Writes the field, not Pos, so the point drops onto the hit without another
                // SetPosition raycast.
                position.y = Height;
            }
            UpdateApproxLen();
        }
    }
}
