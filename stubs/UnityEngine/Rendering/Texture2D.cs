// Stand-in for Unity's UnityEngine.Texture2D: a sized texture with no pixel data.
namespace UnityEngine
{
    public sealed class Texture2D : Texture
    {
        static Texture2D s_White;

        public Texture2D(int width, int height) { this.width = width; this.height = height; }

        public static Texture2D whiteTexture { get { return s_White ?? (s_White = new Texture2D(4, 4) { name = "UnityWhite" }); } }
    }
}
