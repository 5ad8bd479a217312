/*
 * Parallelogram tool. The base class enables it by the type list below, installs a fresh
 * GeometryDrawingParallelogram whenever Run switches it on, and calls the run-count override after
 * each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingParallelogram : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingParallelogram()
        { }

        public _CtrlActionDrawingParallelogram(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Accepts six types including Network and Region, the same set as the circle tools.
        /// </summary>
        protected override DatasetType[] GetTargetDatasetType()
        {
            DatasetType[] datasetType = new DatasetType[]{
            DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.Line3D, DatasetType.Network,DatasetType.Region            };
            return datasetType;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingParallelogram(FunctionID.Function3DGeometryDrawingParallelogram);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingParallelogram);
        }
    }
}
