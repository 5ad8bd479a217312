namespace SuperMap.Chart.Conversion
{
    using SuperMap.Data;
    using System;

    public partial class ImportSettingChartS57
    {
        /// <summary> 构造函数 </summary>
        public unsafe ImportSettingChartS57()
        {
            this.m_pUGImportParams = UGC.NativeMethods.UGImportParams_New();
        }

        /// <summary>
        /// An independent copy of the given setting; isDisposable false makes a copy that only
        /// its owner (a collection or a result) may release, through ClearHandle.
        /// </summary>
        internal unsafe ImportSettingChartS57(ImportSettingChartS57 importSetting, bool isDisposable)
        {
            this.m_pUGImportParams = UGC.NativeMethods.UGImportParams_New();
            this.Reset(importSetting);
            this.m_isDisposable = isDisposable;
        }

        /// <summary> 源文件类型：S-57 </summary>
        public override FileTypeChart SourceFileType
        {
            get
            {
                return FileTypeChart.S57;
            }
        }
    }
}
