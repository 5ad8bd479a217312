// Stand-in for the engine's SuperMap.Data.ParticleSystems, the particle systems of a GeoParticle.
using System.Collections.Generic;

namespace SuperMap.Data
{
    public class ParticleSystems : List<ParticleSystem>
    {
    }
}
