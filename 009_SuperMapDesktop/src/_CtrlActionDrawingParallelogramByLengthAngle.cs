/*
 * Parallelogram by length and angle, on the shared drawing base. It supplies target dataset types,
 * a GeometryDrawingParallelogramByLengthAngle and a run-count hook keyed to one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 按长度角度绘制平行四边形
    /// </summary>
    internal class _CtrlActionDrawingParallelogramByLengthAngle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParallelogramByLengthAngle()
        {

        }


        public _CtrlActionDrawingParallelogramByLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD, Line, LineM, Line3D and Region. Network is absent, as with the other
            // closed-shape tools except the circle and inscribed ellipse.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Region
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParallelogramByLengthAngle(FunctionID.CADDRAWING_PARALLELOGRAMBYLENGTHANGLE);
        }

        protected override void StasticRunCount()
        {
            // Same ID as the drawing object above.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_PARALLELOGRAMBYLENGTHANGLE);
        }
    }
}
