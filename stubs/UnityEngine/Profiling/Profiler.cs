// Stand-in for Unity's UnityEngine.Profiling.Profiler: samples are accepted and nothing is
// recorded; memory figures come from the .NET runtime.
namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
        public static long GetMonoUsedSizeLong() { return System.GC.GetTotalMemory(false); }
    }
}
