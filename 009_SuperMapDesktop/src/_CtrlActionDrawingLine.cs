/*
 * Straight-line drawing tool. _CtrlActionDrawingBase calls the overrides below for the Enable type
 * check, for the GeometryDrawingLine it installs on switch-on, and for the run report after each
 * Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingLine : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingLine()
        { }
        public _CtrlActionDrawingLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Accepts the line-oriented types, CAD and Network; region layers disable the button.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network
            };
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingLine(FunctionID.Function3DGeometryDrawingLine);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingLine);
        }
    }
}
