/*
 * Adds a circle-by-centre drawing tool to the toggle logic in _CtrlActionDrawingBase, which calls
 * these overrides. The dataset-type list decides whether the button is enabled, the factory
 * supplies the drawing that Run installs, and the run-count hook fires after every Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionCircleByCenterLength : _CtrlActionDrawingBase
    {
        public _CtrlActionCircleByCenterLength()
        { }
        public _CtrlActionCircleByCenterLength(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Region is in the list, so the tool also stays enabled on region layers.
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
            return new GeometryDrawingCircleByCenterRadius(FunctionID.Function3DGeometryDrawingCircleByCenterLength);
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCircleByCenterLength);
        }
    }
}
