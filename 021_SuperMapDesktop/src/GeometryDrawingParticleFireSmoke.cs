/*
 * A GeometryDrawingParticlePoint3D drawing whose only change is that CurrentParticleType returns
 * ParticleFireSmoke. Its constructor forwards the given function ID unchanged to the base.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleFireSmoke : GeometryDrawingParticlePoint3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleFireSmoke; }
        }

        public GeometryDrawingParticleFireSmoke(FunctionID funID)
            : base(funID)
        { }
    }
}
