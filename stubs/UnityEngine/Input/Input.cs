// Stand-in for Unity's UnityEngine.Input: there is no device here, so the touches and the mouse
// are what a driver (a test, the player) feeds in with SetTouches / SetMouse; they hold until changed.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        static readonly List<Touch> s_Touches = new List<Touch>();
        static readonly bool[] s_Buttons = new bool[3];

        public static Vector3 mousePosition { get; private set; }
        public static bool mousePresent { get { return true; } }
        public static bool touchSupported { get { return s_Touches.Count > 0; } }
        public static bool multiTouchEnabled { get; set; } = true;
        public static int touchCount { get { return s_Touches.Count; } }
        public static Touch[] touches { get { return s_Touches.ToArray(); } }
        public static Touch GetTouch(int index) { return s_Touches[index]; }
        public static bool GetMouseButton(int button) { return button >= 0 && button < s_Buttons.Length && s_Buttons[button]; }

        /// <summary>Stand-in only: the touches the device reports from now on.</summary>
        public static void SetTouches(params Touch[] touches) { s_Touches.Clear(); s_Touches.AddRange(touches); }
        /// <summary>Stand-in only: the mouse position and whether a button is held.</summary>
        public static void SetMouse(Vector3 position, int button = -1)
        {
            mousePosition = position;
            for (int i = 0; i < s_Buttons.Length; i++) s_Buttons[i] = i == button;
        }
    }
}
