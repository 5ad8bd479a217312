/*
 * Opens the multi-chart import dialog, and offers the command only while the workspace holds a
 * datasource that can take new data. Run first lets the dialog gather chart files into its grid
 * and shows the dialog only when that step returns OK. Any exception from either step is
 * swallowed.
 */
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.UI;
using SuperMap.Mapping;
using SuperMap.Chart.Conversion;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 海图处理模块中导入／转换矢量数据
    /// </summary>
    class _CtrlActionImportChartData : CtrlAction
    {
        public _CtrlActionImportChartData()
        {
        }

        public _CtrlActionImportChartData(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        { }
        public virtual ChartDataType ChartDataType
        {
            get;
            set;
        }

        public override void Run()
        {
            try
            {
                _FormImportMutiChart formImportMutiChart = new _FormImportMutiChart();
                // Any result other than OK ends the command without showing the dialog.
                if (formImportMutiChart.AddChartDataToGridView() == System.Windows.Forms.DialogResult.OK)
                {
                    formImportMutiChart.ShowDialog();
                }
            }
            catch
            {
            }
        }

        public override bool Enable()
        {
            bool enable = false;
            try
            {
                // The first datasource found that is connected and not read-only enables the
                // command and stops the scan. An empty workspace, or an exception, leaves the
                // command disabled.
                for (int i = 0; i < Application.ActiveApplication.Workspace.Datasources.Count; i++)
                {
                    if (!Application.ActiveApplication.Workspace.Datasources[i].IsReadOnly && Application.ActiveApplication.Workspace.Datasources[i].IsConnected)
                    {
                        enable = true;
                        break;
                    }
                }
            }
            catch
            { }
            return enable;
        }

    }
}
