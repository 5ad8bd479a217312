/*
 * Rectangle by width and height, on the shared drawing base. It supplies the target dataset types,
 * a GeometryDrawingRectangleByWidthHeight and a usage-count hook keyed to one function ID.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 指定宽度和高度绘制矩形
    /// </summary>
    internal class _CtrlActionDrawingRectangleByWidthHeight : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingRectangleByWidthHeight()
        {

        }

        public _CtrlActionDrawingRectangleByWidthHeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }


        protected override DatasetType[] GetTargetDatasetType()
        {
            // Region plus CAD and the three line types. Network is excluded.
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
            // CADDRAWING_RECTANGLE_2 is reused in StasticRunCount. Keep both calls in step.
            return new GeometryDrawingRectangleByWidthHeight(FunctionID.CADDRAWING_RECTANGLE_2);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.CADDRAWING_RECTANGLE_2);
        }
    }
}
