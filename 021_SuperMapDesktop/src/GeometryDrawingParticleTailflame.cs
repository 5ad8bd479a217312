/*
 * Point drawing tool that places a tail flame particle system at one chosen 3D point. It differs
 * from its base only in the particle type it reports.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制尾焰
	/// </summary>
	internal class GeometryDrawingParticleTailflame : GeometryDrawingParticlePoint3D
	{
		public GeometryDrawingParticleTailflame(FunctionID funID)
			: base(funID)
		{
		}		

		internal override ParticleType CurrentParticleType
		{
			get { return ParticleType.Tailflame; }
		}
	}
}
