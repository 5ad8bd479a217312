// Stand-in for the engine's SuperMap.Data.ParticleSystems, the particle systems of a GeoParticle.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class ParticleSystems : List<ParticleSystem>
    {
        public bool Remove(int index)
        {
            if (index < 0 || index >= Count) { return false; }
            RemoveAt(index);
            return true;
        }
    }
}
