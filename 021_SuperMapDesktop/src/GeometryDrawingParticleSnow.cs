/*
 * A GeometryDrawingParticlePolygon3D drawing that differs only in reporting ParticleSnow as its
 * particle type. The constructor passes the function ID straight through.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleSnow : GeometryDrawingParticlePolygon3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleSnow; }
        }

        public GeometryDrawingParticleSnow(FunctionID funID)
            : base(funID)
        { }
    }
}
