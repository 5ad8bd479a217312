/*
 * Arc command built on the shared drawing base. It limits targets to CAD, line and network
 * datasets in their 2D, M and 3D forms, supplies a GeometryDrawingArcByCircle, and counts runs
 * under drawingArc.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;
    using SuperMap.Data;

    /// <summary>
    /// 圆弧画法-弧度
    /// </summary>
    internal class _CtrlActionDrawingArcCircle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingArcCircle()
        {
        }

        public _CtrlActionDrawingArcCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// No region types are listed, so region layers are not accepted as targets.
        /// </summary>
        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingArcByCircle(FunctionID.drawingArc);
        }

        /// <summary>
        /// Counts runs under the same function id that is passed to the drawing.
        /// </summary>
        protected override void StasticRunCount()
        {
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawingArc);
        }
    }
}
