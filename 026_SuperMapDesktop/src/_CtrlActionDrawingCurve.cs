/*
 * Curve drawing command. It gives the shared drawing base the dataset types it may draw into (CAD,
 * line, measured line, 3D line and both network types) and a curve drawing object. Each run is
 * counted under the curve tool's function ID.
 */
using SuperMap.Data;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCurve : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCurve()
        {
            
        }

        public _CtrlActionDrawingCurve(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network, DatasetType.Network3D };

        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingCurve(FunctionID.CurveTool);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CurveTool);
        }
    }
}
