/*
 * B-spline command built on the shared drawing base. It accepts CAD, line and network dataset
 * types, supplies a GeometryDrawingBSpline, and counts runs under drawingBSpline.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;
    using SuperMap.Data;

    /// <summary>
    /// B样条
    /// </summary>
    internal class _CtrlActionDrawingBSpline : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingBSpline()
        {
        }

        public _CtrlActionDrawingBSpline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // This is the same target list as the arc command. Region types are absent.
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingBSpline(FunctionID.drawingBSpline);
        }

        /// <summary>
        /// Counts runs under the id that is also given to the drawing object.
        /// </summary>
        protected override void StasticRunCount()
        {
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawingBSpline);
        }
    }
}
