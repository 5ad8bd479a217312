/*
 * Binds the generic drawing action to a diagonal diamond. It returns CAD, line and region dataset
 * types (2D and 3D) as targets, creates a GeometryDrawingDiamond tagged with its function ID, and
 * counts each run under that same ID.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制对角线菱形
    /// </summary>
    internal class _CtrlActionDrawingDiamond : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionDrawingDiamond()
        {
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗体</param>
        public _CtrlActionDrawingDiamond(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Region, DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingDiamond(FunctionID.geometryDrawingDiamond);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.geometryDrawingDiamond);
        }
    }
}
