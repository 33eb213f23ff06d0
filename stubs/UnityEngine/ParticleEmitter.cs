// Stand-in for the Unity engine: the older particle emitter, holding whether it emits; nothing is
// drawn, so there are no particles to clear.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public bool emit;

        public void ClearParticles()
        {
        }
    }
}
