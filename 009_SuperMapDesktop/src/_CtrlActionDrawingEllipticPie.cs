/*
 * Elliptic-pie drawing tool on the toggle in _CtrlActionDrawingBase. A switch-on Run installs the
 * GeometryDrawingEllipticPie from the factory, and every Run, on or off, reports the same function
 * ID.
 */
using SuperMap.Data;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    internal class _CtrlActionDrawingEllipticPie : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingEllipticPie()
        { }
        public _CtrlActionDrawingEllipticPie(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        /// <summary>
        /// Region is accepted along with the line types, CAD and Network, unlike in the
        /// elliptic-arc tool.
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
            return new GeometryDrawingEllipticPie(FunctionID.Function3DGeometryDrawingEllipticPie);
        }
        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Function3DGeometryDrawingEllipticPie);
        }
    }
}
