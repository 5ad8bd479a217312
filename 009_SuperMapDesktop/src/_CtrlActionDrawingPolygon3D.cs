/*
 * 3D polygon drawing tool. The base class consults these overrides for Enable, for the
 * GeometryDrawingPolygon3D it installs on switch-on, and for the report after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingPolygon3D : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPolygon3D()
        { }
        public _CtrlActionDrawingPolygon3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Only CAD and Region3D layers enable it, so apart from CAD it does not overlap with the
        /// plain polygon tool.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{DatasetType.CAD,DatasetType.Region3D};
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingPolygon3D(FunctionID.Function3DGeometryDrawingPolygon3D);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingPolygon3D);
        }
    }
}
