/*
 * Point drawing tool that places a smoke particle system at one chosen 3D point. It differs from
 * its base only in the particle type it reports.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制烟雾
	/// </summary>
	internal class GeometryDrawingParticleSmoke : GeometryDrawingParticlePoint3D
	{
		public GeometryDrawingParticleSmoke(FunctionID funID)
			: base(funID)
		{
		}		
		internal override ParticleType CurrentParticleType
		{
			get { return ParticleType.Smoke; }
		}		
	}
}
