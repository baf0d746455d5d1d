using UnityEngine;

namespace calrivio
{
    /// <summary>
    /// Sits on the scene's main camera and makes it the one the client's components follow
    /// (CameraController.mainCamera); without one, the camera tagged MainCamera is used.
    /// </summary>
    [RequireComponent(typeof(Camera))]
    public class CameraController : MonoBehaviour
    {
        static CameraController s_Current;

        public static Camera mainCamera
        {
            get
            {
                if (s_Current != null && s_Current.isActiveAndEnabled)
                {
                    return s_Current.GetComponent<Camera>();
                }
                return Camera.main;
            }
        }

        void OnEnable()
        {
            s_Current = this;
        }

        void OnDisable()
        {
            if (s_Current == this)
            {
                s_Current = null;
            }
        }
    }
}
