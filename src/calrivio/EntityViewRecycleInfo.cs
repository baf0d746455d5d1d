namespace calrivio
{
    /// <summary>
    /// A parked view in EntityManager's cache, with the real time it was parked.
    /// </summary>
    public class EntityViewRecycleInfo
    {
        public float destroyTime;
        public int ResID;
        public bool HighModel;
        public IEntityViewComponent view;
    }
}
