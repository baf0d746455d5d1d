// Stand-in for Unity's UnityEngine.UI.IMeshModifier: what a Graphic's rebuild lets change its mesh.
namespace UnityEngine.UI
{
    public interface IMeshModifier
    {
        void ModifyMesh(Mesh mesh);
        void ModifyMesh(VertexHelper verts);
    }
}
