/*
 * Orthogonal-polygon drawing tool that relies on _CtrlActionDrawingBase for toggling, Enable and
 * Check. The overrides below supply the accepted dataset types, the new drawing object, and the
 * function ID reported after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingOrthogonalPolygon : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingOrthogonalPolygon()
        { }

        public _CtrlActionDrawingOrthogonalPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Accepts Region but, unlike most of the other tools, not Network, so a network layer
        /// disables this button.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Region
            };
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingOrthogonalPolygon(FunctionID.Function3DGeometryDrawingOrthogonalPolygon);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingOrthogonalPolygon);
        }
    }
}
