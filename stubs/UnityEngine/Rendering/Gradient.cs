// Stand-in for Unity's UnityEngine.Gradient: colour and alpha keys, evaluated by blending between
// the neighbouring keys. A new gradient is white, opaque.
using System;

namespace UnityEngine
{
    [Serializable]
    public class Gradient
    {
        GradientColorKey[] m_ColorKeys = { new GradientColorKey(Color.white, 0f), new GradientColorKey(Color.white, 1f) };
        GradientAlphaKey[] m_AlphaKeys = { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) };

        public GradientColorKey[] colorKeys { get { return (GradientColorKey[])m_ColorKeys.Clone(); } set { m_ColorKeys = Sorted(value, k => k.time); } }
        public GradientAlphaKey[] alphaKeys { get { return (GradientAlphaKey[])m_AlphaKeys.Clone(); } set { m_AlphaKeys = Sorted(value, k => k.time); } }

        public void SetKeys(GradientColorKey[] colorKeys, GradientAlphaKey[] alphaKeys)
        {
            this.colorKeys = colorKeys;
            this.alphaKeys = alphaKeys;
        }

        public Color Evaluate(float time)
        {
            Color c = Sample(m_ColorKeys, time, k => k.time, k => (Vector4)k.color);
            c.a = Sample(m_AlphaKeys, time, k => k.time, k => new Vector4(k.alpha, 0, 0, 0)).x;
            return c;
        }

        Vector4 Sample<T>(T[] keys, float time, Func<T, float> timeOf, Func<T, Vector4> valueOf)
        {
            if (keys == null || keys.Length == 0) return Vector4.one;
            if (time <= timeOf(keys[0])) return valueOf(keys[0]);
            for (int i = 1; i < keys.Length; i++)
            {
                float t1 = timeOf(keys[i]);
                if (time > t1) continue;
                float t0 = timeOf(keys[i - 1]);
                float f = t1 > t0 ? (time - t0) / (t1 - t0) : 1f;
                return Vector4.Lerp(valueOf(keys[i - 1]), valueOf(keys[i]), f);
            }
            return valueOf(keys[keys.Length - 1]);
        }

        static T[] Sorted<T>(T[] keys, Func<T, float> timeOf)
        {
            T[] copy = keys == null ? new T[0] : (T[])keys.Clone();
            Array.Sort(copy, (a, b) => timeOf(a).CompareTo(timeOf(b)));
            return copy;
        }
    }

    [Serializable]
    public struct GradientColorKey
    {
        public Color color;
        public float time;
        public GradientColorKey(Color col, float time) { color = col; this.time = time; }
    }

    [Serializable]
    public struct GradientAlphaKey
    {
        public float alpha;
        public float time;
        public GradientAlphaKey(float alpha, float time) { this.alpha = alpha; this.time = time; }
    }
}
