using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// The open scene's environment settings (Me while a scene holds one), such as the direction
    /// of its main light.
    /// </summary>
    public class EnvironmentManager : MonoBehaviour
    {
        public static EnvironmentManager Me { get; private set; }

        public Vector3 lightDirection = Vector3.down;

        void Awake()
        {
            Me = this;
        }

        void OnDestroy()
        {
            if (Me == this)
                Me = null;
        }
    }
}
