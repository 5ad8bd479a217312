/*
 * Point drawing tool that places a custom particle system at one chosen 3D point. It differs from
 * its base only in the particle type it reports.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制自定义系统
	/// </summary>
	internal class GeometryDrawingParticleCustomPoint3D : GeometryDrawingParticlePoint3D
	{
		public GeometryDrawingParticleCustomPoint3D(FunctionID funID)
			: base(funID)
		{
		}

		internal override ParticleType CurrentParticleType
		{
			get { return ParticleType.Custom; }
		}
	}
}
