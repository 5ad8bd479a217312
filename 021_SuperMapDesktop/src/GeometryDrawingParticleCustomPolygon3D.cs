/*
 * Reuses the GeometryDrawingParticlePolygon3D drawing and changes only the particle type it
 * reports, which is ParticleCustom. The constructor passes the function ID straight to the base.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleCustomPolygon3D : GeometryDrawingParticlePolygon3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleCustom; }
        }

        public GeometryDrawingParticleCustomPolygon3D(FunctionID funID)
            : base(funID)
        { }
    }
}
