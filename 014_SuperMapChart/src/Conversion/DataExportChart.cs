namespace SuperMap.Chart.Conversion
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using SuperMap.Data;

    public partial class DataExportChart
    {
        /// <summary>
        /// 构造函数。The converter holds the chart licence that every use of it verifies.
        /// </summary>
        public unsafe DataExportChart()
        {
            this.m_license = new SuperMap.Data.License();
            this.m_license.Connect(ProductType.Chart);
            this.m_exportSettings = new ExportSettingCharts();
            this.m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            this.m_pUGDataExchange = UGC.NativeMethods.UGDataExchange_New();
        }

        ~DataExportChart()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 执行导出。Each setting writes its chart datasets to its target path (".000" added for
        /// S-57); an existing file fails the setting unless IsOverwrite is set. A handler that sets
        /// Cancel in Stepped stops the run.
        /// </summary>
        public unsafe ExportResultChart Run()
        {
            if (this.m_pUGDataExchange == null)
            {
                throw new ObjectDisposedException("DataExportChart", RS.GetString(RS.HasDisposed));
            }

            this.VerifyLicense();

            ExportResultChart result = new ExportResultChart();
            int count = this.m_exportSettings.Count;
            this.m_cancel = false;
            this.m_completed = 0;

            for (int i = 0; i < count && !this.m_cancel; i++)
            {
                ExportSettingChart setting = this.m_exportSettings[i];
                string targetFilePath = setting.AddExtension(setting.TargetFilePath, setting.TargetFileType);
                ExportChartSteppedEventArgs args = new ExportChartSteppedEventArgs(targetFilePath, string.Empty, i * 100 / count, 0, setting, count, false);
                this.OnStepped(args);
                if (args.Cancel)
                {
                    this.SetCancel();
                    break;
                }

                bool isSucceed = false;
                if (setting.IsOverwrite || !File.Exists(targetFilePath))
                {
                    Dataset[] datasets = setting.GetArrDatasetFromObject();
                    isSucceed = datasets.Length > 0 && UGC.NativeMethods.UGDataExchange_Export(this.m_pUGDataExchange, targetFilePath, datasets.Length) != 0;
                }
                result.AddSetting(setting, isSucceed);
                this.m_completed++;
            }

            return result;
        }

        private unsafe void ReleaseResources()
        {
            if (this.m_pUGDataExchange != null)
            {
                UGC.NativeMethods.UGDataExchange_Delete(this.m_pUGDataExchange);
                this.m_pUGDataExchange = null;
            }
            if (this.m_selfHandle.IsAllocated)
            {
                this.m_selfHandle.Free();
            }
        }
    }
}
