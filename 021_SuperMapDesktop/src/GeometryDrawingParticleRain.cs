/*
 * Reuses the GeometryDrawingParticlePolygon3D drawing and overrides only CurrentParticleType,
 * which returns ParticleRain. The constructor hands the function ID to the base unchanged.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    internal class GeometryDrawingParticleRain : GeometryDrawingParticlePolygon3D
    {
        internal override ParticleType CurrentParticleType
        {
            get { return ParticleType.ParticleRain; }
        }

        public GeometryDrawingParticleRain(FunctionID funID)
            : base(funID)
        { }
    }
}
