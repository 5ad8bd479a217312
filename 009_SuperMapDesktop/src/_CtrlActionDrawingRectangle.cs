/*
 * Rectangle drawing tool. _CtrlActionDrawingBase matches the active editable layer's dataset type
 * against the list below, installs a fresh GeometryDrawingRectangle on switch-on, and calls the
 * run-count override after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingRectangle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingRectangle()
        { }
        public _CtrlActionDrawingRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Region is accepted; Network and Region3D are not.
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
            return new GeometryDrawingRectangle(FunctionID.Function3DGeometryDrawingRectangle);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingRectangle);
        }
    }
}
