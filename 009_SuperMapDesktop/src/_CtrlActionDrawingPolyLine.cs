/*
 * Polyline drawing tool that uses _CtrlActionDrawingBase for toggling and state. The overrides
 * below name the allowed dataset types, create the drawing object on each switch-on, and report
 * every Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingPolyLine : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolyLine()
        { }

        public _CtrlActionDrawingPolyLine(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Uses the same line-oriented list as the line and curve tools; Region is not included.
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
            return new GeometryDrawingPolyLine(FunctionID.Function3DGeometryDrawingPolyLine);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingPolyLine);
        }
    }
}
