using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// A light entity with no GameObject: an id, a position and a path it walks, ticked by
    /// EntityManager.TickAllTinyEntity. Entities on the tile layers are kept in TileManager.
    /// </summary>
    public class TinyEntityObject
    {
        public long EntityID;
        public int layer;
        public bool m_bNeedAddTile;
        public int EntityType;
        public int EntitySubType;
        public float Speed = 5f;

        private Vector3 m_Position;
        private Vector2Int m_TilePos;
        private Vector3[] m_Path;
        private int m_PathIndex;
        private int m_MoveMode;
        private float m_ElapsedTime;

        public Vector3 CurrentPosition
        {
            get { return m_Position; }
            set
            {
                m_Position = value;
                if (m_bNeedAddTile)
                {
                    TileManager.Me.MoveEntity(EntityID, ref m_TilePos, value);
                }
            }
        }

        public bool IsMoving
        {
            get { return m_Path != null; }
        }

        /// <summary>
        /// Walks the path from its first point; a null or empty path stops the entity where it is.
        /// </summary>
        public void FollowPath(int mode, Vector3[] path)
        {
            m_MoveMode = mode;
            m_Path = (path != null && path.Length > 0) ? path : null;
            m_PathIndex = 0;
        }

        /// <summary>
        /// Takes the view's position; a view that is moving hands over the walk to its own ticks.
        /// </summary>
        public void SyncFromEntityView(IEntityViewComponent entityView)
        {
            CurrentPosition = entityView.transform.position;
            EntityType = entityView.Property.EntityType;
            EntitySubType = entityView.Property.EntitySubType;
        }

        public void AddElapsedTime(float dt)
        {
            m_ElapsedTime += dt;
        }

        public void ClearElapsedTime()
        {
            m_ElapsedTime = 0f;
        }

        public void Update()
        {
            if (m_Path == null)
            {
                return;
            }
            Vector3 pos = m_Position;
            float step = Speed * m_ElapsedTime;
            while (m_Path != null && step > 0f)
            {
                Vector3 target = m_Path[m_PathIndex];
                float dist = Vector3.Distance(pos, target);
                if (dist > step)
                {
                    pos = Vector3.MoveTowards(pos, target, step);
                    break;
                }
                pos = target;
                step -= dist;
                if (++m_PathIndex >= m_Path.Length)
                {
                    m_Path = null;
                }
            }
            CurrentPosition = pos;
        }
    }
}
