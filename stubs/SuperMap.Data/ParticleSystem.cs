// Stand-in for the engine's SuperMap.Data.ParticleSystem: plain, only the members that callers use.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class ParticleSystem
    {
        private readonly List<ParticleEmitter> m_emitters = new List<ParticleEmitter>();

        public ParticleSystem()
        {
            m_emitters.Add(new ParticleEmitter());
        }

        public string Name { get; set; }

        public int EmittersCount { get { return m_emitters.Count; } }

        public ParticleEmitter GetEmitter(int index)
        {
            return m_emitters[index];
        }
    }
}
