/*
 * Reuses the GeometryDrawingParticlePoint3D drawing and overrides only the reported particle type,
 * to ParticleFire. The function ID goes straight to the base.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleFire : GeometryDrawingParticlePoint3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleFire; }
        }

        public GeometryDrawingParticleFire(FunctionID funID)
            : base(funID)
        { }
    }
}
