/*
 * Opens the chart data export dialog from a command that is enabled only when at least one active
 * dataset group is recognized as an S57 dataset group. Run logs the function use and shows the
 * dialog modally, and it ignores any exception from either step.
 */
using System;
using System.Windows.Forms;
using SuperMap.Chart;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 导出海图数据对应的CtrlAction
	/// </summary>
	internal class _CtrlActionExportChartData:CtrlAction
	{
        public _CtrlActionExportChartData()
		{
		}

		public _CtrlActionExportChartData(IBaseItem caller, IForm formClass)
			: base(caller,formClass)
		{
		}

        public virtual ChartDataType ChartDataType
        {
            get;
            set;
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.ExportChartData);
                _FormExportChartData formExportChartData = new _FormExportChartData();
                formExportChartData.ShowDialog();
            }
            catch (System.Exception)
            {
            }
        }

        public override bool Enable()
        {
            bool isEnable = false;

            try
            {
                // With no active dataset groups the loop is skipped and the command stays
                // disabled.
                if (Application.ActiveDatasetGroups != null)
                {
                    for (int i = 0; i < Application.ActiveDatasetGroups.Length; i++)
                    {
                        if (ChartDatasetGroup.GetChartDatasetGroupType(Application.ActiveDatasetGroups[i]) == ChartDatasetGroupType.S57DatasetGroup)
                        {
                            isEnable = true;
                            // One S57 group is enough, so the scan stops at the first match.
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            return isEnable;
        }
	}
}
