// Stand-in for Unity's UnityEngine.Random.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random();
        public static void InitState(int seed) { s_Rng = new System.Random(seed); }
        /// <summary>
        /// Never 1.0, since NextDouble stays below it; Unity's value includes 1.0.
        /// </summary>
        public static float value { get { return (float)s_Rng.NextDouble(); } }
        public static float Range(float min, float max) { return min + (float)s_Rng.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : s_Rng.Next(min, max); }
        public static Vector3 insideUnitSphere { get { Vector3 v; do { v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); } while (v.sqrMagnitude > 1f); return v; } }
        public static Vector2 insideUnitCircle { get { Vector2 v; do { v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); } while (v.sqrMagnitude > 1f); return v; } }
        public static Vector3 onUnitSphere { get { Vector3 v = insideUnitSphere; return v.sqrMagnitude < 1e-6f ? Vector3.up : v.normalized; } }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
    }
}
