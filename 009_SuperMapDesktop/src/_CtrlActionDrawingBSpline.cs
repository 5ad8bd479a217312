/*
 * B-spline drawing tool built on _CtrlActionDrawingBase, which reads these overrides: the type
 * list for Enable, a new GeometryDrawingBSpline for each Run that starts drawing, and the
 * run-count hook after each Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingBSpline : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingBSpline()
        {
        }

        public _CtrlActionDrawingBSpline(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        /// <summary>
        /// This is the same line-oriented set as the arc and curve tools; Region is not accepted.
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
            return new GeometryDrawingBSpline(FunctionID.Function3DGeometryDrawingBSpline);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingBSpline);
        }
    }
}
