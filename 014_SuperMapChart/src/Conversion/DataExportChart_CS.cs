/*
 * Wraps a native data-exchange object for exporting chart data, holding the export settings, a
 * cancel flag, a progress count and the license used during a run. Progress reaches callers
 * through OnStepped, which raises the Stepped event. A null native pointer marks the converter as
 * disposed, and the settings property checks that and then the license before any access. Both
 * Dispose and dispose end in ReleaseResources.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using SuperMap.Data;

    /// <summary>
    ///     海图转换器类
    /// </summary>
    public partial class DataExportChart : IDisposable
    {
        /// <summary>
        /// Null once released; the ExportSettingCharts property treats null as a disposed
        /// converter.
        /// </summary>
        private unsafe UGC.UGDataExchange* m_pUGDataExchange;
        private ExportSettingCharts m_exportSettings;
        /// <summary>
        /// Handle to this object; its IntPtr form is what SetSteppedCallback receives.
        /// </summary>
        private GCHandle m_selfHandle;
        private ExportChartSteppedEventHandler m_stepped;
        private int m_completed;
        private bool m_cancel;
        private SuperMap.Data.License m_license;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        internal void OnStepped(ExportChartSteppedEventArgs args)
        {
            if (this.m_stepped != null)
            {
                this.m_stepped(this, args);
            }
        }


        internal int Completed
        {
            get
            {
                return this.m_completed;
            }
        }

        /// <summary>
        /// Only records the request in m_cancel; nothing here interrupts work already in progress.
        /// </summary>
        internal void SetCancel()
        {
            this.m_cancel = true;

            return;
        }

        /// <summary>
        /// A Verify result of 0 means valid; any other code is turned into its message and thrown
        /// as a LicenseException.
        /// </summary>
        internal void VerifyLicense()
        {
            int result = this.m_license.Verify();

            if (result != 0)
            {
                string str = SuperMap.Data.License.GetErrorMessage(result);
                throw new LicenseException(typeof(SuperMap.Data.License), this.m_license, str);
            }

        }
        private void dispose()
        {
            this.ReleaseResources();
        }
        /// <summary>
        ///     进度事件
        /// </summary>
        public unsafe event ExportChartSteppedEventHandler Stepped
        {
            add
            {
                this.m_stepped = (ExportChartSteppedEventHandler)Delegate.Combine(this.m_stepped, value);
            }
            // When the last handler leaves, SetSteppedCallback is called with 0 and this object's
            // handle pointer.
            remove
            {
                this.m_stepped = (ExportChartSteppedEventHandler)Delegate.Remove(this.m_stepped, value);

                if (this.m_stepped == null)
                {
                    NativeMethods.SetSteppedCallback(0L, (void*)GCHandle.ToIntPtr(this.m_selfHandle));
                }

                return;
            }
        }

        /// <summary>
        /// 获取或设置转换器的海图导出设置
        /// </summary>
        public unsafe ExportSettingCharts ExportSettingCharts
        {
            get
            {
                if (this.m_pUGDataExchange == null)
                {
                    throw new ObjectDisposedException("DataExportChart", RS.GetString(RS.HasDisposed));
                }

                this.VerifyLicense();
                return this.m_exportSettings;
            }
            // Checks run in order: disposed, then license, then null. Reset copies the given
            // entries into the existing collection, so references returned earlier by the getter
            // see the new contents.
            set
            {
                if (this.m_pUGDataExchange == null)
                {
                    throw new ObjectDisposedException("DataExportChart", RS.GetString(RS.HasDisposed));
                }

                this.VerifyLicense();

                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                this.m_exportSettings.Reset(value);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {

            if (disposing)
            {
                this.ReleaseResources();
            }
            else
            {
                this.ReleaseResources();
            }
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
