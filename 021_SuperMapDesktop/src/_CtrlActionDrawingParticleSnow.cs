/*
 * Defines a scene drawing action for particle snow, mirroring the fire action, by overriding the
 * accepted dataset types, the geometry drawing to create, and the function run it records.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制粒子雪
	/// </summary>
	internal class _CtrlActionDrawingParticleSnow : _CtrlActionDrawingBase
	{
		#region 构造函数

		public _CtrlActionDrawingParticleSnow()
		{ }
		public _CtrlActionDrawingParticleSnow(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }

		#endregion

		#region 成员函数
		
		protected override DatasetType[] GetTargetDatasetType()
		{
			// Returns a new array on each call holding only CAD, the same as the fire action.
			return new DatasetType[] { DatasetType.CAD };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParticleSnow(FunctionID.SceneDrawingParticleSnow);
        }

        protected override void StasticRunCount()
		{
            // Records a run under SceneDrawingParticleSnow, the ID also passed to
            // GeometryDrawingParticleSnow above.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleSnow);
		}

		#endregion

	}
}
