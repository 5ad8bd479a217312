// Stand-in for the engine's SuperMap.Data.ParticleEmitter: plain, only the members that callers use.
using System.Drawing;

namespace SuperMap.Data
{
    public class ParticleEmitter
    {
        public ParticleEmitter()
        {
        }

        // A copy of the given emitter; a null one gives a default emitter.
        public ParticleEmitter(ParticleEmitter emitter)
        {
            if (emitter != null)
            {
                foreach (System.Reflection.PropertyInfo p in typeof(ParticleEmitter).GetProperties())
                {
                    if (p.CanWrite) { p.SetValue(this, p.GetValue(emitter, null), null); }
                }
            }
        }

        public string Name { get; set; }
        public double MaxParticleLifeTime { get; set; }
        public double MinParticleLifeTime { get; set; }
        public EmitterType EmitterType { get; set; }
        public int EmissionRate { get; set; }
        public double MinParticleSpeed { get; set; }
        public double MaxParticleSpeed { get; set; }
        public Point3D Direction { get; set; }
        public Point3D OffsetToCenter { get; set; }
        public double MinEmitterLifeTime { get; set; }
        public double MaxEmitterLifeTime { get; set; }
        public double MinEmitterRepeatTime { get; set; }
        public double MaxEmitterRepeatTime { get; set; }
        public double OffsetAngle { get; set; }
        public Color ColorRangeStart { get; set; }
        public Color ColorRangeEnd { get; set; }
    }
}
