// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.TwoFingerGesture: the state of a two-finger
// gesture in progress.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class TwoFingerGesture
    {
        public EasyTouch.GestureType currentGesture = EasyTouch.GestureType.None;
        public EasyTouch.GestureType oldGesture = EasyTouch.GestureType.None;
        public int finger0;
        public int finger1;
        public float startTimeAction;
        public float timeSinceStartAction;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public Vector2 oldStartPosition;
        public float startDistance;
        public float fingerDistance;
        public float oldFingerDistance;
        public bool lockPinch;
        public bool lockTwist;
        public float lastPinch;
        public float lastTwistAngle;
        public GameObject pickedObject;
        public GameObject oldPickedObject;
        public Camera pickedCamera;
        public bool isGuiCamera;
        public bool isOverGui;
        public GameObject pickedUIElement;
        public bool dragStart;
        public bool swipeStart;
        public bool inSingleDoubleTaps;
        public float tapCurentTime;

        public void ClearPickedObjectData()
        {
            pickedObject = null;
            oldPickedObject = null;
            pickedCamera = null;
            isGuiCamera = false;
        }

        public void ClearPickedUIData()
        {
            isOverGui = false;
            pickedUIElement = null;
        }
    }
}
