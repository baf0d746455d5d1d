// Stand-in for Unity's UnityEngine.MeshRenderer: a Renderer for a MeshFilter's mesh, with its
// extra per-instance vertex streams.
namespace UnityEngine
{
    public class MeshRenderer : Renderer
    {
        public Mesh additionalVertexStreams { get; set; }
    }
}
