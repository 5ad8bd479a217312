// Stand-in for the engine's SuperMap.Data.ParticleType: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public enum ParticleType
    {
        ParticleCustom,
        ParticleRain,
        ParticleSnow,
        ParticleFire,
        ParticleFireSmoke,
        ParticleExplode,
        SuperMap_Particle_Fountain,
        Firework,
        Smoke,
        Tailflame,
        Custom,
        Bounding
    }
}
