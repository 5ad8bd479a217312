/*
 * 3D point drawing tool on the toggle in _CtrlActionDrawingBase. These overrides give the types
 * that enable it, the GeometryDrawingPoint3D installed on switch-on, and the run report.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingPoint3D : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingPoint3D()
        { }
        public _CtrlActionDrawingPoint3D(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Only CAD and Point3D layers enable this button; line and region layers do not.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{DatasetType.CAD,DatasetType.Point3D};
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingPoint3D(FunctionID.Function3DGeometryDrawingPoint3D);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingPoint3D);
        }
    }
}
