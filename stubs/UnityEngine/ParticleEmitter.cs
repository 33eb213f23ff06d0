// Stand-in for the Unity engine: the older particle emitter, holding whether it emits and how
// many particles it shows.
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public bool emit;
        public int particleCount { get; private set; }

        public void ClearParticles()
        {
            particleCount = 0;
        }
    }
}
