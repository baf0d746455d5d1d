/*
 * Keeps the EntityView given by Init and ticks it each frame while it is set and not marked
 * Recycled. Teardown runs the Pre step before its main step, and reuse runs PreReuseEntity before
 * ReuseEntity, which shows the view again.
 */
using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The view component on an entity's GameObject: it holds the EntityView, ticks it each frame
    /// and forwards the lifecycle steps of EntityManager to it.
    /// </summary>
    public class EntityViewComponent : MonoBehaviour, IEntityViewComponent
    {
        /// <summary>
        /// Stays null until Init. Update checks for null, but Property and the lifecycle methods do
        /// not, so Init must come first.
        /// </summary>
        private EntityView m_EntityView;

        public EntityView entityView
        {
            get { return m_EntityView; }
        }

        public EntityViewProperty Property
        {
            get { return m_EntityView.Property; }
        }

        public long EntityID { get; set; }

        public long EntityId
        {
            get { return EntityID; }
        }

        public int ResID { get; set; }
        public bool HighModel { get; set; }
        public bool skeletonAttached { get; set; }
        public bool Recycled { get; set; }
        public Vector3 DebugCreatePosition { get; set; }

        public bool IsMainPlayer
        {
            // An EntityID of 0 never counts as the main player, even if GetPlayerId also returns
            // 0.
            get { return EntityID != 0 && EntityID == EntityManager.Me.GetPlayerId(); }
        }

        public void Init(EntityView view)
        {
            m_EntityView = view;
        }

        void Update()
        {
            if (m_EntityView != null && !Recycled)
            {
                m_EntityView.Tick(Time.deltaTime);
            }
        }

        public void ReInitProperty(int entityType)
        {
            // A fresh property object resets every field and every value stored through Set; only
            // EntityType is set again.
            m_EntityView.Property = new EntityViewProperty();
            m_EntityView.Property.EntityType = entityType;
        }

        public void PreShutDownEntity()
        {
            m_EntityView.Move(0, null, false);
            m_EntityView.UnregisterAllEvent();
        }

        public void ShutDownEntity()
        {
            m_EntityView.ShutDown();
        }

        public void PreRecycleEntity()
        {
            PreShutDownEntity();
        }

        public void RecycleEntity()
        {
            m_EntityView.ShutDown();
        }

        public void PreReuseEntity()
        {
            m_EntityView.Revive();
            // Clearing Recycled lets Update tick the view again, and AddEntity registers the
            // object once more under its EntityID.
            Recycled = false;
            EntityManager.Me.AddEntity(gameObject, EntityID);
        }

        public void ReuseEntity()
        {
            m_EntityView.SetVisiable(true, true);
        }

        public TCOMP GetEntityComponent<TCOMP>() where TCOMP : EntityComponent
        {
            // Gives null when the GameObject holds no component of that type.
            return GetComponent<TCOMP>();
        }
    }
}
