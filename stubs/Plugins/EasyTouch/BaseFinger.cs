// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.BaseFinger: what a finger or gesture knows
// (positions, times, what it is over).
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class BaseFinger
    {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float actionTime;
        public float deltaTime;
        public Camera pickedCamera;
        public GameObject pickedObject;
        public bool isGuiCamera;
        public bool isOverGui;
        public GameObject pickedUIElement;
    }
}
