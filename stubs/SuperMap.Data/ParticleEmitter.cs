// Stand-in for the engine's SuperMap.Data.ParticleEmitter: plain, only the members that callers use.
namespace SuperMap.Data
{
    public class ParticleEmitter
    {
        public string Name { get; set; }
        public double MaxParticleLifeTime { get; set; }
        public double MinParticleLifeTime { get; set; }
    }
}
