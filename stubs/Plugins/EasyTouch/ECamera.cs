// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.ECamera: a camera EasyTouch picks through.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class ECamera
    {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui)
        {
            camera = cam;
            guiCamera = gui;
        }
    }
}
