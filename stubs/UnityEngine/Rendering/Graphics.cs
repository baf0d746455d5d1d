// Stand-in for Unity's UnityEngine.Graphics: render-target changes and blits are kept as state
// (the active target, the last blit's material and pass); nothing is drawn.
namespace UnityEngine
{
    public static class Graphics
    {
        /// <summary>The material and pass of the last Blit (null and -1 for a plain copy).</summary>
        public static Material lastBlitMaterial { get; private set; }
        public static int lastBlitPass { get; private set; } = -1;

        /// <summary>Draws a mesh with the current pass at once; nothing is drawn here.</summary>
        public static void DrawMeshNow(Mesh mesh, Matrix4x4 matrix) { }

        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }
        public static void Blit(Texture source, RenderTexture dest) { Blit(source, dest, null, -1); }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { Blit(source, dest, mat, -1); }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass)
        {
            lastBlitMaterial = mat;
            lastBlitPass = pass;
        }
    }
}
