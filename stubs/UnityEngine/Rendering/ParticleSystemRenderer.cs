// Stand-in for Unity's UnityEngine.ParticleSystemRenderer: the Renderer of a particle system (materials only).
namespace UnityEngine
{
    public class ParticleSystemRenderer : Renderer
    {
    }
}
