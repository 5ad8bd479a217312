/*
 * Polyline by length and angle, on the shared drawing base. It supplies allowed dataset types, a
 * GeometryDrawingPolyLineByLengthAngle and a run-count hook that share one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 按长度角度绘制折线
    /// </summary>
    internal class _CtrlActionDrawingPolyLineByLengthAngle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolyLineByLengthAngle()
        {

        }
        public _CtrlActionDrawingPolyLineByLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // Line-type datasets plus CAD and Network. Region and point datasets are not targets.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Network
            };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // CADDRAWING_POLYLINEBYLENGTHANGLE must match the ID in StasticRunCount.
            return new GeometryDrawingPolyLineByLengthAngle(FunctionID.CADDRAWING_POLYLINEBYLENGTHANGLE);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_POLYLINEBYLENGTHANGLE);
        }
    }
}
