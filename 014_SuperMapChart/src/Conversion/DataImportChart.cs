namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Runtime.InteropServices;
    using SuperMap.Data;

    public partial class DataImportChart
    {
        /// <summary>
        /// 构造函数。The converter holds the chart licence that every use of it verifies.
        /// </summary>
        public unsafe DataImportChart()
        {
            this.m_license = new SuperMap.Data.License();
            this.m_license.Connect(ProductType.Chart);
            this.m_importSettingCharts = new ImportSettingCharts();
            this.m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
            this.m_pUGDataExchange = UGC.NativeMethods.UGDataExchange_New();
        }

        ~DataImportChart()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// 执行导入。Each setting is reported through Stepped before it runs; a handler that
        /// sets Cancel stops the run, and the settings not yet run appear in neither list.
        /// </summary>
        public unsafe ImportResultChart Run()
        {
            if (this.m_pUGDataExchange == null)
            {
                throw new ObjectDisposedException("DataImportChart", RS.GetString(RS.HasDisposed));
            }

            this.VerifyLicense();

            ImportResultChart result = new ImportResultChart();
            int count = this.m_importSettingCharts.Count;
            this.m_cancel = false;
            this.m_completed = 0;

            for (int i = 0; i < count && !this.m_cancel; i++)
            {
                ImportSettingChart setting = this.m_importSettingCharts[i];
                ImportChartSteppedEventArgs args = new ImportChartSteppedEventArgs(setting.SourceFilePath, string.Empty, i * 100 / count, 0, setting, count, false);
                this.OnStepped(args);
                if (args.Cancel)
                {
                    this.SetCancel();
                    break;
                }

                bool isSucceed = UGC.NativeMethods.UGDataExchange_Import(this.m_pUGDataExchange, setting.ugcHandle, setting.SourceFilePath) != 0;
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
            if (this.m_importSettingCharts != null)
            {
                this.m_importSettingCharts.ClearHandle();
            }
            if (this.m_selfHandle.IsAllocated)
            {
                this.m_selfHandle.Free();
            }
        }
    }
}
