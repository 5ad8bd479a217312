/*
 * Three-point circle tool for 3D scenes. The base class enables it by the type list below,
 * installs the GeometryDrawingCircleByThreePoints from the factory when Run switches it on, and
 * calls the run-count override after every Run, whether switching on or off.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCircleByThreePoints : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircleByThreePoints()
        { }
        public _CtrlActionDrawingCircleByThreePoints(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Region is included here, unlike in the arc and curve tools.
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
            return new GeometryDrawingCircleByThreePoints(FunctionID.Function3DGeometryDrawingCircleByThreePoints);
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCircleByThreePoints);
        }
    }
}
