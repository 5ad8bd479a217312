/*
 * Polygon drawing tool. _CtrlActionDrawingBase checks the active layer type against the list
 * below, installs a new GeometryDrawingPolygon when Run switches it on, and reports the function
 * ID after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingPolygon : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolygon()
        { }
        public _CtrlActionDrawingPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Region joins the line types, CAD and Network; Region3D is left to the 3D polygon tool.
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
            return new GeometryDrawingPolygon(FunctionID.Function3DGeometryDrawingPolygon);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingPolygon);
        }
    }
}
