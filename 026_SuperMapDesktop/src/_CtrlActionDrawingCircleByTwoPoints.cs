/*
 * Two-point circle command built on the shared drawing base. It supplies a
 * GeometryDrawingCircleByTwoPoints, counts runs under drawingCircleByTwoPoints, and accepts a
 * wider set of target datasets than the line-only tools.
 */
namespace SuperMap.Desktop
{
    using System.Windows.Forms;
    using SuperMap.Data;

    /// <summary>
    /// 通过两个点绘制正圆
    /// </summary>
    internal class _CtrlActionDrawingCircleByTwoPoints : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircleByTwoPoints()
        {
        }

        public _CtrlActionDrawingCircleByTwoPoints(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override SuperMap.Data.DatasetType[] GetTargetDatasetType()
        {
            // Region and Region3D are included alongside the CAD, line and network types, so
            // region layers qualify as targets for this tool.
            return new SuperMap.Data.DatasetType[] { SuperMap.Data.DatasetType.CAD, SuperMap.Data.DatasetType.Line, SuperMap.Data.DatasetType.LineM, SuperMap.Data.DatasetType.Line3D, SuperMap.Data.DatasetType.Network, SuperMap.Data.DatasetType.Network3D, SuperMap.Data.DatasetType.Region, SuperMap.Data.DatasetType.Region3D };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingCircleByTwoPoints(FunctionID.drawingCircleByTwoPoints);
        }

        protected override void StasticRunCount()
        {
            SuperMap.Desktop.Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.drawingCircleByTwoPoints);
        }
    }
}
