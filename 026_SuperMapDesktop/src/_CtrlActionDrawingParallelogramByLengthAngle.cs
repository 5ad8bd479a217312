/*
 * Binds the generic drawing action to a parallelogram drawn from lengths and an angle. It targets
 * CAD, line and region dataset types, including the measured and 3D line types and 3D regions. It
 * creates the matching GeometryDrawing and records each run under the same function ID that is
 * passed to the drawing.
 */
using SuperMap.Mapping;
using SuperMap.UI.Action2DEx;
using SuperMap.Data;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 长度角度绘制平行四边形
    /// </summary>
    class _CtrlActionDrawingParallelogramByLengthAngle : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionDrawingParallelogramByLengthAngle()
        {
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗体</param>
        public _CtrlActionDrawingParallelogramByLengthAngle(SuperMap.Desktop.IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Region, DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParallelogramByLengthAngle(FunctionID.geometryDrawingParallelogramByLengthAngle);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.geometryDrawingParallelogramByLengthAngle);
        }
    }
}
