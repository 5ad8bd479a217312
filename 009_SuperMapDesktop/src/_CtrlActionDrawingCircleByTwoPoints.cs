/*
 * Two-point circle tool. _CtrlActionDrawingBase turns it on and off and consults these overrides
 * for the allowed dataset types, the drawing object to install, and the function ID passed to
 * FunctionRun after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCircleByTwoPoints : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCircleByTwoPoints()
        { }
        public _CtrlActionDrawingCircleByTwoPoints(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Line-type datasets, CAD, Network and Region are accepted; any other active layer type
        /// disables the button.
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
            return new GeometryDrawingCircleByTwoPoints(FunctionID.Function3DGeometryDrawingCircleByTwoPoints);
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCircleByTwoPoints);
        }
    }
}
