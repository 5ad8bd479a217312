/*
 * Point drawing tool that places a firework particle system at one chosen 3D point. It differs
 * from its base only in the particle type it reports.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制烟花
	/// </summary>
	internal class GeometryDrawingParticleFirework : GeometryDrawingParticlePoint3D
	{
		public GeometryDrawingParticleFirework(FunctionID funID)
			: base(funID)
		{
		}

		internal override ParticleType CurrentParticleType
		{
			get { return ParticleType.Firework; }
		}		
	}
}
