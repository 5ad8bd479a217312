/*
 * Collects the outcome of an export run by sorting each processed setting into a succeeded list or
 * a failed list.
 */
namespace SuperMap.Chart.Conversion
{
    using System.Collections.Generic;

    /// <summary>
    ///  导出海图结果
    /// </summary>
    public class ExportResultChart
    {
        private List<ExportSettingChart> m_succeedSettings;
        private List<ExportSettingChart> m_failedSettings;

        internal ExportResultChart()
        {
            this.m_succeedSettings = new List<ExportSettingChart>();
            this.m_failedSettings = new List<ExportSettingChart>();
        }

        /// <summary>
        /// Stores the result of CloneExportSettingChart rather than the caller's object, so later
        /// changes to that object's path or overwrite flag do not alter the result. A setting whose
        /// type is neither ExportSettingChart nor ExportSettingChartS57 clones to null and is
        /// stored as null.
        /// </summary>
        internal void AddSetting(ExportSettingChart exportSetting, bool isSucceed)
        {
            ExportSettingChart item = ExportSettingChart.CloneExportSettingChart(exportSetting);

            if (isSucceed)
            {
                this.m_succeedSettings.Add(item);
            }
            else
            {
                this.m_failedSettings.Add(item);
            }
        }
        /// <summary>
        /// 获取转换成功的海图数据集的导出设置。
        /// </summary>
        public ExportSettingChart[] SucceedSettings
        {
            // Each read builds a new array, so changing the array leaves the stored list
            // untouched.
            get
            {
                return this.m_succeedSettings.ToArray();
            }
        }
        /// <summary>
        /// 获取转换失败的海图数据集的导出设置
        /// </summary>
        public ExportSettingChart[] FailedSettings
        {
            get
            {
                return this.m_failedSettings.ToArray();
            }
        }
    }
}
