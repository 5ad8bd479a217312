/*
 * Binds the generic drawing action to polylines entered by segment length and angle. Targets are
 * CAD, line, measured and 3D line, and network datasets; region types are not included. The
 * drawing object depends on the current parameter dimension, and each run is counted under one
 * function ID.
 */
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 根据长度角度绘制线对象
    /// </summary>
    internal class _CtrlActionDrawingPolyLineByLengthAngle : _CtrlActionDrawingBase
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public _CtrlActionDrawingPolyLineByLengthAngle()
        {
        }

        /// <summary>
        /// 带参构造函数
        /// </summary>
        /// <param name="caller">调用者</param>
        /// <param name="formClass">父窗体</param>
        public _CtrlActionDrawingPolyLineByLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network, DatasetType.Network3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // The 2D dimension gets the plain polyline drawing; any other dimension gets the 3D
            // drawing, with that dimension copied into its current parameter method.
            DrawingParameterDimension dimension = GetDimension();
            if (dimension == DrawingParameterDimension.Dimension2D)
            {
                return new GeometryDrawingPolyLineByLengthAngle(FunctionID.geometryDrawingPolyLineByLengthAngle);
            }
            return new GeometryDrawingPolyLine3DByLengthAngle(FunctionID.geometryDrawingPolyLineByLengthAngle) { CurrentParameterMethod = { ParameterDimension = dimension } };
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.geometryDrawingPolyLineByLengthAngle);
        }
    }
}
