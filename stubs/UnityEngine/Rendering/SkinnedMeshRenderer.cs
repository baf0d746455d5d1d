// Stand-in for Unity's UnityEngine.SkinnedMeshRenderer: a Renderer holding its skinned mesh; no skinning runs.
namespace UnityEngine
{
    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }
}
