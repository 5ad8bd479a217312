/*
 * Elliptic-arc drawing tool plugged into _CtrlActionDrawingBase. These overrides give the dataset
 * types that enable it, the drawing object created each time Run switches the tool on, and the
 * run-count report that follows every Run.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingEllipticArc : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingEllipticArc()
        { }
        public _CtrlActionDrawingEllipticArc(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }

        /// <summary>
        /// Region is absent, as in the other arc and line tools, so region layers disable this
        /// button.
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
            return new GeometryDrawingEllipticArc(FunctionID.Function3DGeometryDrawingEllipticArc);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingEllipticArc);
        }
    }
}
