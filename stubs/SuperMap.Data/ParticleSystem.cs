// Stand-in for the engine's SuperMap.Data.ParticleSystem: plain, only the members that callers use.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class ParticleSystem
    {
        private readonly List<ParticleEmitter> m_emitters = new List<ParticleEmitter>();
        private ParticleInfluence m_influence = new ParticleInfluence();

        public ParticleSystem()
        {
            m_emitters.Add(new ParticleEmitter());
        }

        // A copy of the given system with copies of its emitters; a null one gives a default system.
        public ParticleSystem(ParticleSystem system)
        {
            if (system == null) { m_emitters.Add(new ParticleEmitter()); return; }
            Name = system.Name; MaxParticleCount = system.MaxParticleCount; ParticleWidth = system.ParticleWidth; ParticleHeight = system.ParticleHeight;
            IsSorted = system.IsSorted; BillboardType = system.BillboardType; TexturePath = system.TexturePath;
            m_influence = system.m_influence.Clone();
            foreach (ParticleEmitter e in system.m_emitters) { m_emitters.Add(new ParticleEmitter(e)); }
        }

        public string Name { get; set; }
        public int MaxParticleCount { get; set; }
        public float ParticleWidth { get; set; }
        public float ParticleHeight { get; set; }
        public bool IsSorted { get; set; }
        public BillboardType BillboardType { get; set; }
        public string TexturePath { get; set; }
        public ParticleInfluence ParticleInfluence { get { return m_influence; } }

        public int EmittersCount { get { return m_emitters.Count; } }

        public ParticleEmitter GetEmitter(int index)
        {
            return m_emitters[index];
        }

        public int AddEmitter(ParticleEmitter emitter)
        {
            m_emitters.Add(emitter);
            return m_emitters.Count - 1;
        }

        public bool RemoveEmitter(int index)
        {
            if (index < 0 || index >= m_emitters.Count) { return false; }
            m_emitters.RemoveAt(index);
            return true;
        }

        public bool RemoveAllEmitter()
        {
            m_emitters.Clear();
            return true;
        }
    }
}
