/*
 * Arc-by-circle drawing tool for 3D scenes. _CtrlActionDrawingBase calls these overrides to decide
 * when the button is enabled, which GeometryDrawing Run installs, and which function ID to report
 * after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingArcCircle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingArcCircle()
        { }
        public _CtrlActionDrawingArcCircle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Line-type datasets plus CAD and Network are accepted; Region is not, so the button is
        /// disabled on region layers.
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
            return new GeometryDrawingArcByCircle(FunctionID.Function3DGeometryDrawingArcCircle);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingArcCircle);
        }
    }
}
