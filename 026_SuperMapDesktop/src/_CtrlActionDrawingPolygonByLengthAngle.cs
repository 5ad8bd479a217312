/*
 * Length-and-angle polygon command built on the shared drawing base. It chooses a 2D or 3D drawing
 * implementation from the base class's current dimension, and counts runs under
 * drawingPolygonByLengthAngle.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;
    using SuperMap.Data;

    /// <summary>
    /// 通过长度角度绘制多边形
    /// </summary>
    internal class _CtrlActionDrawingPolygonByLengthAngle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolygonByLengthAngle()
        {
        }

        public _CtrlActionDrawingPolygonByLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // CAD, line and region types are accepted. Network types are not listed here.
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Region, SuperMap.Data.DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Dimension2D gets the planar drawing. Any other dimension gets the 3D drawing, with
            // that same dimension written into its current parameter method so that it starts out
            // matching.
            SuperMap.Desktop.DrawingParameterDimension dimension = this.GetDimension();

            if (dimension == DrawingParameterDimension.Dimension2D)
            {
                return new GeometryDrawingPolygonByLengthAngle(FunctionID.drawingPolygonByLengthAngle);
            }
            else
            {
                var result = new GeometryDrawingPolygon3DByLengthAngle(FunctionID.drawingPolygonByLengthAngle);
                result.CurrentParameterMethod.ParameterDimension = dimension;

                return result;
            }
        }

        protected override void StasticRunCount()
        {
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawingPolygonByLengthAngle);
        }
    }
}
