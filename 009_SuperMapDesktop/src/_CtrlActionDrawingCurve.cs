/*
 * Curve drawing tool. _CtrlActionDrawingBase uses the overrides below to gate the button by
 * dataset type, to create the GeometryDrawingCurve it installs on switch-on, and to report each
 * Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingCurve : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingCurve()
        { }
        public _CtrlActionDrawingCurve(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Only Line, LineM, Line3D, Network and CAD are accepted; region layers leave the button
        /// disabled.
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
            return new GeometryDrawingCurve(FunctionID.Function3DGeometryDrawingCurve);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingCurve);
        }
    }
}
