/*
 * Rounded-rectangle tool on the shared drawing base. It returns allowed dataset types, a
 * GeometryDrawingRoundRectangle and a run-count hook, all under CADDRAWING_RECTANGLE_ROUND.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 圆角矩形绘制
    /// </summary>
    internal class _CtrlActionDrawingRoundRectangle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingRoundRectangle()
        {

        }

        public _CtrlActionDrawingRoundRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Same five types as the width-height rectangle: Region is in, Network is out.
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
            return new GeometryDrawingRoundRectangle(FunctionID.CADDRAWING_RECTANGLE_ROUND);
        }

        protected override void StasticRunCount()
        {
            // Must use the same ID as GetGeometryDrawing.
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_RECTANGLE_ROUND);
        }
    }
}
