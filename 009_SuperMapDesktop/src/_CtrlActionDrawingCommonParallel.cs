/*
 * Parallel-line tool using the toggle in _CtrlActionDrawingBase, which reads the type list for
 * Enable, builds a GeometryDrawingCommonParallel on each switch-on, and reports the function ID
 * after every Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCommonParallel : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCommonParallel()
        { }
        public _CtrlActionDrawingCommonParallel(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Region is not in the list, so a region layer disables this tool while the circle tools
        /// stay enabled.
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
            return new GeometryDrawingCommonParallel(FunctionID.Function3DGeometryDrawingCommonParallel);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCommonParallel);
        }
    }
}
