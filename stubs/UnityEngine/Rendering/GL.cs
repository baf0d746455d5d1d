// Stand-in for Unity's UnityEngine.GL: keeps the last clear colour; nothing is drawn.
namespace UnityEngine
{
    public static class GL
    {
        /// <summary>The colour of the last colour clear.</summary>
        public static Color lastClearColor { get; private set; }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor) { Clear(clearDepth, clearColor, backgroundColor, 1f); }
        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth) { if (clearColor) lastClearColor = backgroundColor; }
    }
}
