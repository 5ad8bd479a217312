/*
 * Binds the generic drawing action to rectangles. It targets CAD, line and region datasets,
 * including their measured and 3D variants, creates a GeometryDrawingRectangle with its function
 * ID, and counts each run under that same ID.
 */
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 绘制矩形
    /// </summary>
    internal class _CtrlActionDrawingRectangle : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionDrawingRectangle()
        {
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗体</param>
        public _CtrlActionDrawingRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Region, DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingRectangle(FunctionID.geometryDrawingRectangle);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.geometryDrawingRectangle);
        }
    }
}
