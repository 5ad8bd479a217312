/*
 * Reuses the GeometryDrawingParticlePoint3D drawing with its particle type reported as
 * ParticleExplode. The explosion toolbar action builds it with
 * FunctionID.SceneDrawingParticleExplode.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleExplode : GeometryDrawingParticlePoint3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleExplode; }
        }

        public GeometryDrawingParticleExplode(FunctionID funID)
            : base(funID)
        {
        }
    }
}
