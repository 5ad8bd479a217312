/*
 * Circumscribed-circle tool on the toggle in _CtrlActionDrawingBase. Each Run that switches it on
 * gets a new GeometryDrawingCircumCircle from the factory below, and each Run in either direction
 * reports the same function ID.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCircumCircle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircumCircle()
        { }
        public _CtrlActionDrawingCircumCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Accepts the same six types as the other circle tools, including Region.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network,DatasetType.Region
            };
            return datasetType;
        }
        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingCircumCircle(FunctionID.Function3DGeometryDrawingCircumCircle);
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCircumCircle);
        }
    }
}
