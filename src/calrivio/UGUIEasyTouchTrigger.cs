/*
 * Forwards EasyTouch's global gesture events to per-object EasyTouchEvent fields, but only for
 * gestures whose picked uGUI element is this GameObject. Start subscribes one handler per gesture
 * to EasyTouch's static events, and OnDestroy removes the same handlers. Each handler applies a
 * hit test and then invokes the matching field with the Gesture unchanged. Pinch, pinch-in and
 * pinch-out use a stricter two-element check. Touch, tap, long-tap, pinch-end, twist and swipe use
 * the single-element check.
 */
using UnityEngine;
using HedgehogTeam.EasyTouch;

namespace calrivio
{
    public class UGUIEasyTouchTrigger : MonoBehaviour
    {
        /// <summary>
        /// Inspector-assignable outputs, one for each forwarded EasyTouch gesture; a field receives
        /// a gesture only when the hit test in its handler passes.
        /// </summary>
        public EasyTouchEvent onTouchStart = new EasyTouchEvent();
        public EasyTouchEvent onTouchDown = new EasyTouchEvent();
        public EasyTouchEvent onTouchUp = new EasyTouchEvent();
        public EasyTouchEvent onSimpleTap = new EasyTouchEvent();
        public EasyTouchEvent onDoubleTap = new EasyTouchEvent();
        public EasyTouchEvent onLongTapStart = new EasyTouchEvent();
        public EasyTouchEvent onLongTap = new EasyTouchEvent();
        public EasyTouchEvent onLongTapEnd = new EasyTouchEvent();

        /// <summary>
        /// Of this group only onPinch, onPinchIn and onPinchOut use IsTwoFingerOverMe; onPinchEnd
        /// and onTwist use the looser IsOverMe.
        /// </summary>
        public EasyTouchEvent onPinch = new EasyTouchEvent();
        public EasyTouchEvent onPinchIn = new EasyTouchEvent();
        public EasyTouchEvent onPinchOut = new EasyTouchEvent();
        public EasyTouchEvent onPinchEnd = new EasyTouchEvent();
        public EasyTouchEvent onTwist = new EasyTouchEvent();

        public EasyTouchEvent onSwipe = new EasyTouchEvent();

        void Awake()
        {
        }
        // Use this for initialization
        void Start()
        {
            // Subscription happens once, because Start runs once per component. Since the events
            // are static, handlers keep forwarding even while this component is disabled.
            Register_ET_Event();
        }



        void OnDestroy()
        {
            // EasyTouch's events are static, so handlers left attached would keep calling into
            // this component after its GameObject is destroyed.
            UnRegister_ET_Event();
        }

        /// <summary>
        /// Must stay symmetric with UnRegister_ET_Event: each += here needs a matching -= there. A
        /// second call without unregistering would forward every gesture twice.
        /// </summary>
        void Register_ET_Event()
        {
            EasyTouch.On_TouchStart += ET_On_TouchStart;
            EasyTouch.On_TouchDown += ET_On_TouchDown;
            EasyTouch.On_TouchUp += ET_On_TouchUp;

            EasyTouch.On_SimpleTap += ET_On_SimpleTap;
            EasyTouch.On_DoubleTap += ET_On_DoubleTap;
            EasyTouch.On_LongTapStart += ET_On_LongTapStart;
            EasyTouch.On_LongTap += ET_On_LongTap;
            EasyTouch.On_LongTapEnd += ET_On_LongTapEnd;

            EasyTouch.On_Pinch += ET_On_Pinch;
            EasyTouch.On_PinchIn += ET_On_PinchIn;
            EasyTouch.On_PinchOut += ET_On_PinchOut;
            EasyTouch.On_PinchEnd += ET_On_PinchEnd;
            EasyTouch.On_Twist += ET_On_Twist;

            EasyTouch.On_Swipe += ET_On_Swipe;
        }
        void UnRegister_ET_Event()
        {
            EasyTouch.On_TouchStart -= ET_On_TouchStart;
            EasyTouch.On_TouchDown -= ET_On_TouchDown;
            EasyTouch.On_TouchUp -= ET_On_TouchUp;

            EasyTouch.On_SimpleTap -= ET_On_SimpleTap;
            EasyTouch.On_DoubleTap -= ET_On_DoubleTap;
            EasyTouch.On_LongTapStart -= ET_On_LongTapStart;
            EasyTouch.On_LongTap -= ET_On_LongTap;
            EasyTouch.On_LongTapEnd -= ET_On_LongTapEnd;

            EasyTouch.On_Pinch -= ET_On_Pinch;
            EasyTouch.On_PinchIn -= ET_On_PinchIn;
            EasyTouch.On_PinchOut -= ET_On_PinchOut;
            EasyTouch.On_PinchEnd -= ET_On_PinchEnd;
            EasyTouch.On_Twist -= ET_On_Twist;

            EasyTouch.On_Swipe -= ET_On_Swipe;
        }


        /// <summary>
        /// Both conditions must hold. The gesture must be over uGUI, and the picked element must be
        /// exactly this GameObject, so a picked child or parent element does not count.
        /// </summary>
        bool IsOverMe(Gesture gesture)
        {
            return gesture.isOverGui && gesture.pickedUIElement == this.gameObject;
        }

        /// <summary>
        /// Adds a second lookup, GetCurrentFirstPickedUIElement(true), which must also return this
        /// GameObject, so a pinch update is dropped when that lookup picks a different element.
        /// </summary>
        bool IsTwoFingerOverMe(Gesture gesture)
        {
            return gesture.isOverGui && gesture.pickedUIElement == gameObject && gesture.GetCurrentFirstPickedUIElement(true) == gameObject;
        }

        void ET_On_TouchStart(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;

            // The fields are created inline, but code can still set them to null; in that case the
            // gesture is silently dropped.
            if (onTouchStart != null)
                onTouchStart.Invoke(gesture);
        }
        void ET_On_TouchDown(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;

            if (onTouchDown != null)
                onTouchDown.Invoke(gesture);
        }
        void ET_On_TouchUp(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;

            if (onTouchUp != null)
                onTouchUp.Invoke(gesture);
        }


        void ET_On_SimpleTap(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;

            if (onSimpleTap != null)
                onSimpleTap.Invoke(gesture);
        }
        void ET_On_DoubleTap(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;
            if (onDoubleTap != null)
                onDoubleTap.Invoke(gesture);
        }
        void ET_On_LongTapStart(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;
            if (onLongTapStart != null)
                onLongTapStart.Invoke(gesture);
        }
        void ET_On_LongTap(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;
            if (onLongTap != null)
                onLongTap.Invoke(gesture);
        }
        void ET_On_LongTapEnd(Gesture gesture)
        {
            if (!IsOverMe(gesture))
                return;
            if (onLongTapEnd != null)
                onLongTapEnd.Invoke(gesture);
        }


        void ET_On_Pinch(Gesture gesture)
        {
            // Pinch updates need the two-element check, unlike onPinchEnd below, which accepts any
            // gesture that passes IsOverMe.
            if (!IsTwoFingerOverMe(gesture))
                return;

            if (onPinch != null)
                onPinch.Invoke(gesture);
        }
        void ET_On_PinchIn(Gesture gesture)
        {
            if (!IsTwoFingerOverMe(gesture))
                return;
            if (onPinchIn != null)
                onPinchIn.Invoke(gesture);

        }
        void ET_On_PinchOut(Gesture gesture)
        {
            if (!IsTwoFingerOverMe(gesture))
                return;
            if (onPinchOut != null)
                onPinchOut.Invoke(gesture);
        }
        void ET_On_PinchEnd(Gesture gesture)
        {
            // Uses the single-element check, so a pinch can end here even when the per-update
            // check would have rejected it.
            if (!IsOverMe(gesture))
                return;
            if (onPinchEnd != null)
                onPinchEnd.Invoke(gesture);

        }
        void ET_On_Twist(Gesture gesture)
        {
            // Twist uses IsOverMe, not the two-element check used for pinch updates.
            if (!IsOverMe(gesture))
                return;
            if (onTwist != null)
                onTwist.Invoke(gesture);

        }
        void ET_On_Swipe(Gesture gesture)
        {
            // Swipes forward only when the gesture's picked element is this GameObject.
            if (!IsOverMe(gesture))
                return;
            if (onSwipe != null)
                onSwipe.Invoke(gesture);
        }
    }
}
