using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Base of the components that an entity's GameObject carries beside its view component.
    /// </summary>
    public class EntityComponent : MonoBehaviour
    {
        public IEntityViewComponent Owner
        {
            get { return GetComponent<IEntityViewComponent>(); }
        }
    }
}
