/*
 * Length-and-angle polygon tool on the toggle in _CtrlActionDrawingBase. The overrides give the
 * accepted dataset types, the drawing object installed on switch-on, and the function ID reported
 * after every Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingPolygonByLengthAngle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolygonByLengthAngle()
        { }

        public _CtrlActionDrawingPolygonByLengthAngle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Accepts both Region and Region3D but not Network, so a network layer disables this
        /// button.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Region,DatasetType.Region3D};
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingPolygonByLengthAngle(FunctionID.Function3DGeometryDrawingPolygonByLengthAngle);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingPolygonByLengthAngle);
        }
    }
}
