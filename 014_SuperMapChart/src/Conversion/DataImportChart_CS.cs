/*
 * Wraps a native data-exchange object for importing chart data, holding the import settings, a
 * cancel flag, a progress count, two GCHandles and the license. Progress reaches callers through
 * OnStepped and the Stepped event. The settings property first treats a null native pointer as
 * disposed, then verifies the license, then validates its argument. Both Dispose and dispose end
 * in ReleaseResources.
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
    /// 海图转换器类
    /// </summary>
    public partial class DataImportChart : IDisposable
    {
        /// <summary>
        /// Null once released; the ImportSettingCharts property checks this to report a disposed
        /// converter.
        /// </summary>
        private unsafe UGC.UGDataExchange* m_pUGDataExchange;
        private ImportSettingCharts m_importSettingCharts;
        /// <summary>
        /// Handle to this object; its IntPtr form is what SetSteppedCallback receives.
        /// </summary>
        private GCHandle m_selfHandle;
        private ImportChartSteppedEventHandler m_stepped;
        private int m_completed;
        private bool m_cancel;
        private GCHandle m_datasetsHandle;
        private SuperMap.Data.License m_license;

        /// <summary>
        /// Does nothing when no handler is subscribed; handlers run synchronously on the calling
        /// thread.
        /// </summary>
        internal void OnStepped(ImportChartSteppedEventArgs args)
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
        /// Sets the flag only; nothing here interrupts work in progress.
        /// </summary>
        internal void SetCancel()
        {
            this.m_cancel = true;

            return;
        }

        /// <summary>
        /// A non-zero Verify code becomes a LicenseException carrying the license's error message.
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

        ///<summary>
        /// 转换器进度事件
        ///</summary>
        public unsafe event ImportChartSteppedEventHandler Stepped
        {
            add
            {
                this.m_stepped = (ImportChartSteppedEventHandler)Delegate.Combine(this.m_stepped, value);
            }
            remove
            {
                // Removing the last handler calls SetSteppedCallback with 0 and this object's
                // handle pointer.
                this.m_stepped = (ImportChartSteppedEventHandler)Delegate.Remove(this.m_stepped, value);

                if (this.m_stepped == null)
                {
                    NativeMethods.SetSteppedCallback(0L, (void*)GCHandle.ToIntPtr(this.m_selfHandle));
                }

                return;
            }
        }
        /// <summary>
        /// 获取或设置转换器的海图导入设置。
        /// </summary>
        public unsafe ImportSettingCharts ImportSettingCharts
        {
            get
            {
                if (this.m_pUGDataExchange == null)
                {
                    throw new ObjectDisposedException("DataImportChart", RS.GetString(RS.HasDisposed));
                }

                this.VerifyLicense();
                // Returns the held collection itself, so Add or Remove on it changes what this
                // converter uses.
                return this.m_importSettingCharts;
            }
            // A value whose list was torn down through ClearHandle reports IsDisposed and is
            // rejected. Otherwise Reset rebuilds the held collection from CreateInstanse results,
            // so the same ImportSettingCharts instance stays in place.
            set
            {
                if (this.m_pUGDataExchange == null)
                {
                    throw new ObjectDisposedException("DataImportChart", RS.GetString(RS.HasDisposed));
                }

                this.VerifyLicense();

                if (value == null)
                {
                    throw new ArgumentNullException("value", RS.GetString(RS.ArgumentIsNull));
                }

                if (value.IsDisposed)
                {
                    throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                }

                this.m_importSettingCharts.Reset(value);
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
