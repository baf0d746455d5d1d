// Stand-in for Unity's UnityEngine.Time: advanced by the stand-in's frame loop.
using System.Diagnostics;

namespace UnityEngine
{
    public static class Time
    {
        static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        static float s_Time, s_UnscaledTime, s_Delta, s_UnscaledDelta, s_Fixed;
        static int s_Frame;

        public static float time { get { return s_Time; } }
        public static float unscaledTime { get { return s_UnscaledTime; } }
        public static float deltaTime { get { return s_Delta; } }
        public static float unscaledDeltaTime { get { return s_UnscaledDelta; } }
        /// <summary>
        /// Not smoothed, just the last scaled delta; Unity averages recent frames.
        /// </summary>
        public static float smoothDeltaTime { get { return s_Delta; } }
        public static float timeSinceLevelLoad { get { return s_Time; } }
        /// <summary>
        /// Equal to time, updated each frame; Unity steps it by fixedDeltaTime.
        /// </summary>
        public static float fixedTime { get { return s_Fixed; } }
        public static float fixedUnscaledTime { get { return s_Fixed; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float maximumDeltaTime { get; set; } = 0.3333333f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get { return s_Frame; } }
        public static int renderedFrameCount { get { return s_Frame; } }
        public static int captureFramerate { get; set; }
        public static float realtimeSinceStartup { get { return (float)s_Clock.Elapsed.TotalSeconds; } }

        internal static void Advance(float dt)
        {
            s_UnscaledDelta = dt;
            s_Delta = dt * timeScale;
            s_UnscaledTime += dt;
            s_Time += s_Delta;
            s_Fixed = s_Time;
        }
        internal static void EndFrame() { s_Frame++; }
        internal static void Reset() { s_Time = s_UnscaledTime = s_Delta = s_UnscaledDelta = s_Fixed = 0f; s_Frame = 0; timeScale = 1f; }
    }
}
