// Stand-in for Unity's UnityEngine.AnimationCurve: keys sorted by time, evaluated as cubic Hermite
// segments from the keys' tangents; outside the keys the wrap modes clamp, loop or ping-pong.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Serializable]
    public class AnimationCurve
    {
        readonly List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }
        public AnimationCurve(params Keyframe[] keys) { if (keys != null) foreach (Keyframe k in keys) AddKey(k); }

        public WrapMode preWrapMode { get; set; }
        public WrapMode postWrapMode { get; set; }

        public Keyframe[] keys
        {
            get { return m_Keys.ToArray(); }
            set { m_Keys.Clear(); if (value != null) foreach (Keyframe k in value) AddKey(k); }
        }
        public int length { get { return m_Keys.Count; } }
        public Keyframe this[int index] { get { return m_Keys[index]; } }

        /// <summary>Adds a key in time order; returns its index, or -1 when a key already has that time.</summary>
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].time < key.time) i++;
            if (i < m_Keys.Count && m_Keys[i].time == key.time) return -1;
            m_Keys.Insert(i, key);
            return i;
        }
        public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }
        public void RemoveKey(int index) { m_Keys.RemoveAt(index); }

        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0) return 0f;
            if (n == 1) return m_Keys[0].value;
            float start = m_Keys[0].time, end = m_Keys[n - 1].time, span = end - start;
            if (time < start) time = Wrap(time, start, span, preWrapMode);
            else if (time > end) time = Wrap(time, start, span, postWrapMode);
            if (time <= start) return m_Keys[0].value;
            if (time >= end) return m_Keys[n - 1].value;
            int i = 1;
            while (m_Keys[i].time < time) i++;
            Keyframe a = m_Keys[i - 1], b = m_Keys[i];
            float dt = b.time - a.time;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent)) return a.value; // stepped
            float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
            float h00 = 2 * t3 - 3 * t2 + 1, h10 = t3 - 2 * t2 + t, h01 = -2 * t3 + 3 * t2, h11 = t3 - t2;
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }

        static float Wrap(float time, float start, float span, WrapMode mode)
        {
            if (span <= 0f) return start;
            if (mode == WrapMode.Loop) return start + Mathf.Repeat(time - start, span);
            if (mode == WrapMode.PingPong) return start + Mathf.PingPong(time - start, span);
            return time;
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            float tangent = timeEnd == timeStart ? 0f : (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }
        public static AnimationCurve Constant(float timeStart, float timeEnd, float value)
        {
            return new AnimationCurve(new Keyframe(timeStart, value, 0f, 0f), new Keyframe(timeEnd, value, 0f, 0f));
        }
    }
}
