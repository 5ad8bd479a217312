/*
 * Drawing action for rain particles. It is enabled only when the active editable layer holds a CAD
 * dataset. It installs a GeometryDrawingParticleRain tagged SceneDrawingParticleRain and counts
 * each Run under that same ID.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal class _CtrlActionDrawingParticleRain : _CtrlActionDrawingBase
	{
		public _CtrlActionDrawingParticleRain()
			: base()
		{
		}
		public _CtrlActionDrawingParticleRain(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		protected override DatasetType[] GetTargetDatasetType()
		{
			return new DatasetType[] { DatasetType.CAD };
		}

		protected override GeometryDrawing GetGeometryDrawing()
		{
			return new GeometryDrawingParticleRain(FunctionID.SceneDrawingParticleRain);
		}

		protected override void StasticRunCount()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleRain);
		}
	}
}
