// Stand-in for Unity's UnityEngine.Camera: holds the values the code sets (culling mask, clear
// flags); renders nothing.
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;

        public static Camera[] allCameras
        {
            get { return System.Array.FindAll(FindObjectsOfType<Camera>(), c => c.isActiveAndEnabled); }
        }
    }
}
