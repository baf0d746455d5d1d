using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The component on an entity's GameObject that holds its EntityView and takes it through
    /// creation, parking for reuse and shutdown.
    /// </summary>
    public interface IEntityViewComponent
    {
        EntityView entityView { get; }
        EntityViewProperty Property { get; }
        long EntityID { get; set; }
        int ResID { get; }
        bool HighModel { get; }
        bool skeletonAttached { get; }
        bool Recycled { get; set; }
        bool IsMainPlayer { get; }
        Vector3 DebugCreatePosition { get; set; }
        Transform transform { get; }
        GameObject gameObject { get; }

        void ReInitProperty(int entityType);
        void PreShutDownEntity();
        void ShutDownEntity();
        void PreRecycleEntity();
        void RecycleEntity();
        void PreReuseEntity();
        void ReuseEntity();
        TCOMP GetEntityComponent<TCOMP>() where TCOMP : EntityComponent;
    }
}
