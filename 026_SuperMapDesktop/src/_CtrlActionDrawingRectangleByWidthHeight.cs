/*
 * Supplies the base drawing action with what it needs to draw a rectangle from a width and height:
 * the dataset types it may draw into, the drawing object, and the usage count record.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 根据长宽高画矩形右键交互的实现类。
    /// </summary>
    class _CtrlActionDrawingRectangleByWidthHeight : _CtrlActionDrawingBase
    {

        public _CtrlActionDrawingRectangleByWidthHeight()
            : base()
        {
        }

        public _CtrlActionDrawingRectangleByWidthHeight(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {

        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // Only CAD, line and region datasets (with their M and Z variants) are listed as
            // targets.
            DatasetType[] result = { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.LineZ, DatasetType.Region, DatasetType.RegionZ };

            return result;
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            // Each call builds a new drawing object, tagged with the same function ID that the
            // usage count uses.
            return new GeometryDrawingRectangleByWidthHeight(FunctionID.Draw_RectangleByWidthHeight);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.Draw_RectangleByWidthHeight);
        }
    }
}
