using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Groups the decoration objects of one spot of a scene; its position stands for all of them
    /// (the realtime batching culls the group's objects by it).
    /// </summary>
    public class AdorningGroup : MonoBehaviour
    {
        public Vector3 position
        {
            get { return transform.position; }
        }
    }
}
