/*
 * Drawing action for fountain particles. It is enabled only when the active editable layer holds a
 * CAD dataset. It installs a GeometryDrawingParticleFountain tagged SceneDrawingParticleFountain
 * and counts each Run under that same ID.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{	
	internal class _CtrlActionDrawingParticleFountain : _CtrlActionDrawingBase
	{
		public _CtrlActionDrawingParticleFountain()
			: base()
		{
		}
		public _CtrlActionDrawingParticleFountain(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		protected override DatasetType[] GetTargetDatasetType()
		{
			return new DatasetType[] { DatasetType.CAD };
		}

		protected override GeometryDrawing GetGeometryDrawing()
		{
			return new GeometryDrawingParticleFountain(FunctionID.SceneDrawingParticleFountain);
		}

		protected override void StasticRunCount()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleFountain);
		}
	}
}
