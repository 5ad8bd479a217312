/*
 * Export command that only overrides ChartDataType to report Chart_000. Construction and all other
 * behaviour pass through to _CtrlActionExportChartData.
 */
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Mapping;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    internal class _CtrlActionExportS57 : _CtrlActionExportChartData
    {
        public _CtrlActionExportS57(SuperMap.Desktop.IBaseItem caller, SuperMap.Desktop.IForm formClass)
            : base(caller, formClass)
        {
        }

        public override ChartDataType ChartDataType
        {
            get
            {
                return ChartDataType.Chart_000;
            }
        }
    }
}
