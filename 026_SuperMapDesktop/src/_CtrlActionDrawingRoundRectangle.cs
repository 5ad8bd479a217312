/*
 * Round-rectangle counterpart of the other drawing actions: it gives the drawing base its allowed
 * target dataset types, a GeometryDrawingRoundRectangle to do the drawing, and the function ID for
 * counting runs.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 画圆角矩形
    /// </summary>
    internal class _CtrlActionDrawingRoundRectangle : _CtrlActionDrawingBase
    {
        public _CtrlActionDrawingRoundRectangle() : base()
        {
        }
        public _CtrlActionDrawingRoundRectangle(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        protected override DatasetType[] GetTargetDatasetType()
        {
            // CAD plus line (plain, M, Z) and region (plain, Z) datasets; any type outside this
            // array is not offered as a target.
            return new DatasetType[] { DatasetType.CAD, DatasetType.Line, DatasetType.LineM, DatasetType.LineZ, DatasetType.Region, DatasetType.RegionZ };
        }

        protected override GeometryDrawing GetGeometryDrawing()
        {
            return new GeometryDrawingRoundRectangle(FunctionID.YUANJIAOJ);
        }

        protected override void StasticRunCount()
        {
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.YUANJIAOJ);
        }
    }
}
