/*
 * Drawing action for fire and smoke particles. It is enabled only when the active editable layer
 * holds a CAD dataset. It installs a GeometryDrawingParticleFireSmoke tagged
 * SceneDrawingParticleFireSmoke and counts each Run under that same ID.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{	
	internal class _CtrlActionDrawingParticleFireSmoke : _CtrlActionDrawingBase
	{
		public _CtrlActionDrawingParticleFireSmoke()
			: base()
		{
		}
		public _CtrlActionDrawingParticleFireSmoke(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{
		}

		protected override DatasetType[] GetTargetDatasetType()
		{
			return new DatasetType[] { DatasetType.CAD };
		}

		protected override GeometryDrawing GetGeometryDrawing()
		{
			return new GeometryDrawingParticleFireSmoke(FunctionID.SceneDrawingParticleFireSmoke);
		}

		protected override void StasticRunCount()
		{
			Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleFireSmoke);
		}
	}
}
