// Stand-in for Unity's UnityEngine.RenderTexture: a render target's size and format; temporary
// targets come from a pool that tracks which are in use. No pixels are rendered.
using System.Collections.Generic;

namespace UnityEngine
{
    public class RenderTexture : Texture
    {
        static readonly List<RenderTexture> s_Free = new List<RenderTexture>();

        public RenderTexture(int width, int height, int depth) : this(width, height, depth, RenderTextureFormat.Default, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format) : this(width, height, depth, format, RenderTextureReadWrite.Default) { }
        public RenderTexture(int width, int height, int depth, RenderTextureFormat format, RenderTextureReadWrite readWrite)
        {
            // Default counts as sRGB here whatever the project's colour space. In Unity, Default
            // follows the project setting.
            this.width = width; this.height = height; this.depth = depth; this.format = format; sRGB = readWrite != RenderTextureReadWrite.Linear;
        }

        public int depth { get; set; }
        public RenderTextureFormat format { get; set; }
        public bool sRGB { get; private set; }

        /// <summary>The current render target (null is the screen).</summary>
        public static RenderTexture active { get; set; }

        public static RenderTexture GetTemporary(int width, int height, int depthBuffer = 0, RenderTextureFormat format = RenderTextureFormat.Default, RenderTextureReadWrite readWrite = RenderTextureReadWrite.Default)
        {
            bool linear = readWrite == RenderTextureReadWrite.Linear;
            RenderTexture rt = s_Free.Find(t => t.width == width && t.height == height && t.depth == depthBuffer && t.format == format && t.sRGB != linear);
            if (rt != null) s_Free.Remove(rt);
            else rt = new RenderTexture(width, height, depthBuffer, format, readWrite) { name = "TempBuffer" };
            return rt;
        }
        public static void ReleaseTemporary(RenderTexture temp)
        {
            if (temp != null && !s_Free.Contains(temp)) s_Free.Add(temp);
        }
    }

    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Shadowmap = 3, RGB565 = 4, ARGB4444 = 5, ARGB1555 = 6, Default = 7, ARGB2101010 = 8, DefaultHDR = 9, R8 = 16 }
}
