// Stand-in for the engine's SuperMap.Data.GeoParticle: plain, only the members that callers use.
using System;

namespace SuperMap.Data
{
    public class GeoParticle : Geometry3D
    {
        private readonly ParticleSystems m_particleSystems = new ParticleSystems();

        // A point effect stands at the point, with one particle system of one emitter.
        public GeoParticle(ParticleType type, GeoPoint3D point)
        {
            Position = new Point3D(point.X, point.Y, point.Z);
            m_particleSystems.Add(new ParticleSystem());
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

        public ParticleSystems ParticleSystems { get { return m_particleSystems; } }
    }
}
