/*
 * Cardinal-curve tool built on the shared drawing base. It supplies the allowed dataset types, a
 * GeometryDrawingCardinal and a run-count hook, all keyed to one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Cardinal 曲线绘制
    /// </summary>
    internal class _CtrlActionDrawingCardinal : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCardinal()
        {

        }

        public _CtrlActionDrawingCardinal(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // Same list as the arc tool: CAD, Line, LineM, Line3D and Network. A curve is never
            // offered for region or point datasets.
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
            return new GeometryDrawingCardinal(FunctionID.CADDRAWING_CARDINAL);
        }

        protected override void StasticRunCount()
        {
            // Uses the same ID as GetGeometryDrawing. Change both together.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_CARDINAL);
        }
    }
}
