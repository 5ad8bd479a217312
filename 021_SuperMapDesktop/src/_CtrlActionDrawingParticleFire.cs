/*
 * Defines a scene drawing action for particle fire by overriding three base-class hooks: the
 * dataset types it accepts, the geometry drawing object it creates, and the function ID it records
 * a run against.
 */
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.UI.Controls;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 绘制粒子火
	/// </summary>
	internal class _CtrlActionDrawingParticleFire : _CtrlActionDrawingBase
	{
		#region 构造函数
        //粒子火
		public _CtrlActionDrawingParticleFire()
		{ }
		public _CtrlActionDrawingParticleFire(IBaseItem caller, IForm formClass)
			: base(caller, formClass)
		{ }

		#endregion
		#region 成员函数

		protected override DatasetType[] GetTargetDatasetType()
		{
			return new DatasetType[] { DatasetType.CAD };
		}

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Uses the same FunctionID as StasticRunCount, so the drawing object and the usage
            // count refer to one function.
            return new GeometryDrawingParticleFire(FunctionID.SceneDrawingParticleFire);
        }

        protected override void StasticRunCount()
		{
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.SceneDrawingParticleFire);
		}

		#endregion
	}
}
