/*
 * Orthogonal-polygon tool on the shared drawing base. It returns allowed dataset types, a
 * GeometryDrawingNewOrthogonalPolygon and a usage-count hook that share one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 正交面绘制
    /// </summary>
    internal class _CtrlActionDrawingNewOrthogonalPolygon : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingNewOrthogonalPolygon()
        {

        }

        public _CtrlActionDrawingNewOrthogonalPolygon(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Region plus CAD and the line types. Network is not included.
            return new DatasetType[] { 
                DatasetType.CAD,
                DatasetType.Line,
                DatasetType.LineM,
                DatasetType.Line3D,
                DatasetType.Region
            };
        }


        protected override GeometryDrawing GetGeometryDrawing()
        {
            // CADDRAWING_NEWORTHOGONALPOLYGON_4 is used here and in StasticRunCount. Both must
            // change together.
            return new GeometryDrawingNewOrthogonalPolygon(FunctionID.CADDRAWING_NEWORTHOGONALPOLYGON_4);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_NEWORTHOGONALPOLYGON_4);
        }
    }
}
