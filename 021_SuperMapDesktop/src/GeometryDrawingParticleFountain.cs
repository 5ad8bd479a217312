/*
 * Draws fountain particles with the inherited Point3D particle drawing, changing only the particle
 * type it reports.
 */
using SuperMap.Realspace;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    class GeometryDrawingParticleFountain : GeometryDrawingParticlePoint3D
    {
        internal override SuperMap.Data.ParticleType CurrentParticleType
        {
            get
            {
                return SuperMap.Data.ParticleType.SuperMap_Particle_Fountain;
            }
        }

        /// <summary>
        /// The function identifier passes unchanged to the base constructor.
        /// </summary>
        public GeometryDrawingParticleFountain(FunctionID funID)
            : base(funID)
        {
        }
    }
}
