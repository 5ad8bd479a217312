// Stand-in for the engine's SuperMap.Data.GeoParticle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoParticle : Geometry3D
    {
        // The engine builds the particle systems when it renders: none here.
        public System.Collections.Generic.List<ParticleSystem> ParticleSystems { get; } = new System.Collections.Generic.List<ParticleSystem>();

        // The particle system stands at the point.
        public GeoParticle(ParticleType type, GeoPoint3D point)
        {
            Position = new Point3D(point.X, point.Y, point.Z);
        }

        // The particle system stands over the middle of the region's first outline.
        public GeoParticle(ParticleType type, GeoRegion region)
        {
            Point2Ds points = region.PartCount > 0 ? region[0] : new Point2Ds();
            double x = 0, y = 0;
            for (int i = 0; i < points.Count; i++) { x += points[i].X; y += points[i].Y; }
            Position = points.Count == 0 ? new Point3D() : new Point3D(x / points.Count, y / points.Count, 0);
        }

        public GeoParticle(ParticleType type, GeoRegion3D region)
        {
            Point3Ds points = region.PartCount > 0 ? region[0] : new Point3Ds();
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < points.Count; i++) { x += points[i].X; y += points[i].Y; z += points[i].Z; }
            Position = points.Count == 0 ? new Point3D() : new Point3D(x / points.Count, y / points.Count, z / points.Count);
        }
    }

    public class ParticleSystem
    {
        private readonly System.Collections.Generic.List<ParticleEmitter> m_emitters = new System.Collections.Generic.List<ParticleEmitter>();
        public int EmittersCount { get { return m_emitters.Count; } }
        public ParticleEmitter GetEmitter(int index) { return m_emitters[index]; }
    }

    public class ParticleEmitter
    {
        public double MaxParticleLifeTime { get; set; }
        public double MinParticleLifeTime { get; set; }
    }
}
