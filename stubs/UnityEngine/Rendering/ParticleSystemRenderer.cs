// Stand-in for Unity's UnityEngine.ParticleSystemRenderer: a Renderer that draws nothing.
namespace UnityEngine
{
    public class ParticleSystemRenderer : Renderer
    {
    }
}
