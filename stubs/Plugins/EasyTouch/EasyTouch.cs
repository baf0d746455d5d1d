// Stand-in for EasyTouch's HedgehogTeam.EasyTouch.EasyTouch: the component that follows the
// touches (or the mouse, with no touch) each frame and raises its static gesture events: touch
// start/down/up, simple and double tap, long tap, swipe, and with two fingers pinch and twist. A
// gesture knows the UI element under it through the EventSystem's raycast.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
    public class EasyTouch : MonoBehaviour
    {
        public enum GestureType { Tap, Drag, Swipe, None, LongTap, Pinch, Twist, Cancel, Acquisition }
        public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }
        public enum EvtType { None, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTapStart, On_LongTap, On_LongTapEnd, On_Swipe, On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd, On_Twist }

        public delegate void GestureHandler(Gesture gesture);

        public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp;
        public static event GestureHandler On_SimpleTap, On_DoubleTap, On_LongTapStart, On_LongTap, On_LongTapEnd;
        public static event GestureHandler On_Swipe;
        public static event GestureHandler On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd, On_Twist;

        public static EasyTouch instance { get; private set; }

        public float longTapTime = 1f;
        public float doubleTapTime = 0.3f;
        public float StationaryTolerance = 15f;
        public bool enable2FingersGesture = true;

        readonly SortedDictionary<int, Finger> m_Fingers = new SortedDictionary<int, Finger>();
        readonly TwoFingerGesture m_Two = new TwoFingerGesture();
        bool m_TwoActive;
        float m_LastTapTime = -1f;

        void Awake() { instance = this; }
        void OnDestroy() { if (instance == this) instance = null; }

        /// <summary>The topmost UI element at a screen position (the EventSystem's raycast), or null.</summary>
        public static GameObject PickUIElement(Vector2 position)
        {
            EventSystem es = EventSystem.current;
            if (es == null) return null;
            var results = new List<RaycastResult>();
            es.RaycastAll(new PointerEventData(es) { position = position }, results);
            return results.Count > 0 ? results[0].gameObject : null;
        }

        void Update()
        {
            var touches = new List<Touch>(Input.touches);
            // The mouse stands in for one finger only while its left button is held, and always
            // with the Moved phase. EasyTouch can also fake a second finger from keys for pinch
            // and twist. This stub has no such two-finger simulation.
            if (touches.Count == 0 && Input.GetMouseButton(0))
                touches.Add(new Touch { fingerId = 0, position = Input.mousePosition, phase = TouchPhase.Moved });
            float now = Time.time;
            var down = new HashSet<int>();
            foreach (Touch t in touches)
            {
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) continue;
                down.Add(t.fingerId);
                Finger f;
                if (!m_Fingers.TryGetValue(t.fingerId, out f))
                {
                    f = new Finger { fingerIndex = t.fingerId, startPosition = t.position, position = t.position, oldPosition = t.position, startTimeAction = now, gesture = GestureType.None, phase = TouchPhase.Began };
                    m_Fingers[t.fingerId] = f;
                    Raise(On_TouchStart, EvtType.On_TouchStart, f);
                    continue;
                }
                f.oldPosition = f.position;
                f.position = t.position;
                f.deltaPosition = f.position - f.oldPosition;
                f.actionTime = now - f.startTimeAction;
                f.deltaTime = Time.deltaTime;
                f.phase = f.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
                Raise(On_TouchDown, EvtType.On_TouchDown, f);
                if (m_Fingers.Count > 1) f.gesture = GestureType.Cancel;
                else if (f.gesture == GestureType.Swipe || (f.gesture == GestureType.None && (f.position - f.startPosition).magnitude > StationaryTolerance))
                {
                    f.gesture = GestureType.Swipe;
                    if (f.deltaPosition != Vector2.zero) Raise(On_Swipe, EvtType.On_Swipe, f);
                }
                else if (f.gesture == GestureType.None && f.actionTime >= longTapTime)
                {
                    f.gesture = GestureType.LongTap;
                    Raise(On_LongTapStart, EvtType.On_LongTapStart, f);
                }
                else if (f.gesture == GestureType.LongTap) Raise(On_LongTap, EvtType.On_LongTap, f);
            }
            if (enable2FingersGesture) UpdateTwoFingers();
            foreach (Finger f in new List<Finger>(m_Fingers.Values))
            {
                if (down.Contains(f.fingerIndex)) continue;
                m_Fingers.Remove(f.fingerIndex);
                f.phase = TouchPhase.Ended;
                f.actionTime = now - f.startTimeAction;
                Raise(On_TouchUp, EvtType.On_TouchUp, f);
                if (f.gesture == GestureType.LongTap) Raise(On_LongTapEnd, EvtType.On_LongTapEnd, f);
                else if (f.gesture == GestureType.None)
                {
                    bool second = m_LastTapTime >= 0f && now - m_LastTapTime <= doubleTapTime;
                    m_LastTapTime = second ? -1f : now;
                    Raise(second ? On_DoubleTap : On_SimpleTap, second ? EvtType.On_DoubleTap : EvtType.On_SimpleTap, f);
                }
            }
        }

        void UpdateTwoFingers()
        {
            if (m_Fingers.Count < 2)
            {
                if (m_TwoActive && m_Two.currentGesture == GestureType.Pinch) Raise(On_PinchEnd, EvtType.On_PinchEnd, TwoFingerGestureData(0f, 0f));
                m_TwoActive = false;
                m_Two.currentGesture = GestureType.None;
                return;
            }
            var e = m_Fingers.Values.GetEnumerator();
            e.MoveNext(); Finger a = e.Current;
            e.MoveNext(); Finger b = e.Current;
            float dist = Vector2.Distance(a.position, b.position);
            float angle = Mathf.Atan2(b.position.y - a.position.y, b.position.x - a.position.x) * Mathf.Rad2Deg;
            m_Two.position = (a.position + b.position) * 0.5f;
            m_Two.fingerDistance = dist;
            if (!m_TwoActive)
            {
                m_TwoActive = true;
                m_Two.finger0 = a.fingerIndex; m_Two.finger1 = b.fingerIndex;
                m_Two.startDistance = m_Two.oldFingerDistance = dist;
                m_Two.startPosition = m_Two.position;
                m_Two.lastTwistAngle = angle;
                m_Two.startTimeAction = Time.time;
                m_Two.currentGesture = GestureType.None;
                return;
            }
            float pinch = dist - m_Two.oldFingerDistance;
            float twist = Mathf.DeltaAngle(m_Two.lastTwistAngle, angle);
            m_Two.oldFingerDistance = dist;
            m_Two.lastTwistAngle = angle;
            m_Two.timeSinceStartAction = Time.time - m_Two.startTimeAction;
            // Here any change in finger distance counts as a pinch, and any twist above 0.01
            // degrees counts as a twist. EasyTouch waits for its minimum pinch length and twist
            // angle before it starts either gesture.
            if (pinch != 0f)
            {
                m_Two.currentGesture = GestureType.Pinch;
                Gesture g = TwoFingerGestureData(pinch, 0f);
                Raise(On_Pinch, EvtType.On_Pinch, g);
                Raise(pinch < 0f ? On_PinchIn : On_PinchOut, pinch < 0f ? EvtType.On_PinchIn : EvtType.On_PinchOut, g);
            }
            if (Mathf.Abs(twist) > 0.01f)
            {
                if (m_Two.currentGesture != GestureType.Pinch) m_Two.currentGesture = GestureType.Twist;
                Raise(On_Twist, EvtType.On_Twist, TwoFingerGestureData(0f, twist));
            }
        }

        Gesture TwoFingerGestureData(float deltaPinch, float twistAngle)
        {
            var g = new Gesture
            {
                fingerIndex = -1, touchCount = 2, startPosition = m_Two.startPosition, position = m_Two.position,
                actionTime = m_Two.timeSinceStartAction, deltaTime = Time.deltaTime, deltaPinch = deltaPinch, twistAngle = twistAngle,
                twoFingerDistance = m_Two.fingerDistance
            };
            Pick(g);
            return g;
        }

        void Raise(GestureHandler handler, EvtType type, Finger f)
        {
            if (handler == null) return;
            var g = new Gesture
            {
                fingerIndex = f.fingerIndex, touchCount = m_Fingers.Count, startPosition = f.startPosition, position = f.position,
                deltaPosition = f.deltaPosition, actionTime = f.actionTime, deltaTime = f.deltaTime,
                swipeVector = f.position - f.startPosition
            };
            g.swipeLength = g.swipeVector.magnitude;
            g.swipe = Direction(g.swipeVector);
            Pick(g);
            Raise(handler, type, g);
        }
        static void Raise(GestureHandler handler, EvtType type, Gesture g)
        {
            if (handler == null) return;
            g.type = type;
            handler(g);
        }
        static void Pick(Gesture g)
        {
            // Only the UI element is picked here; pickedObject and pickedCamera are never set.
            // EasyTouch raycasts through its cameras to fill them when an object is hit.
            g.pickedUIElement = PickUIElement(g.position);
            g.isOverGui = g.pickedUIElement != null;
        }

        static SwipeDirection Direction(Vector2 v)
        {
            if (v == Vector2.zero) return SwipeDirection.None;
            float a = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
            int sector = Mathf.RoundToInt(((a + 360f) % 360f) / 45f) % 8;
            switch (sector)
            {
                case 0: return SwipeDirection.Right;
                case 1: return SwipeDirection.UpRight;
                case 2: return SwipeDirection.Up;
                case 3: return SwipeDirection.UpLeft;
                case 4: return SwipeDirection.Left;
                case 5: return SwipeDirection.DownLeft;
                case 6: return SwipeDirection.Down;
                default: return SwipeDirection.DownRight;
            }
        }
    }
}
