// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.Finger: one finger EasyTouch follows.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public class Finger : BaseFinger
    {
        public float startTimeAction;
        public Vector2 oldPosition;
        public int tapCount;
        public TouchPhase phase;
        public EasyTouch.GestureType gesture;
        public EasyTouch.SwipeDirection oldSwipeType;
    }
}
