using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// The runner: builds the native data exchange and exports its settings one after the other.
    /// </summary>
    public partial class DataExport
    {
        public unsafe DataExport()
        {
            m_pUGDataExchange = Module1.NewDataExchange();
            m_exportSettings = new ExportSettings();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        ~DataExport()
        {
            Dispose(false);
        }

        /// <summary>
        /// Exports every setting in order and reports each as succeeded or failed. A Stepped
        /// handler that cancels stops the run before that setting.
        /// </summary>
        public unsafe ExportResult Run()
        {
            if (m_pUGDataExchange == null)
            {
                throw new ObjectDisposedException("DataExport", RS.GetString(RS.HasDisposed));
            }
            ExportResult result = new ExportResult();
            m_cancel = false;
            int count = m_exportSettings.Count;
            for (m_completed = 0; m_completed < count && !m_cancel; m_completed++)
            {
                ExportSetting setting = m_exportSettings[m_completed];
                ExportSteppedEventArgs args = new ExportSteppedEventArgs(m_completed * 100 / count, 0, setting, count, false);
                OnStepped(args);
                if (args.Cancel)
                {
                    SetCancel();
                    break;
                }
                bool isSucceed = Module1.Export(m_pUGDataExchange, setting.SourceData, setting.TargetFilePath) != 0;
                result.AddSetting(setting, isSucceed);
            }
            return result;
        }

        private unsafe void ReleaseUnmanaged()
        {
            m_exportSettings = null;
            if (m_selfHandle.IsAllocated)
            {
                m_selfHandle.Free();
            }
            if (m_pUGDataExchange != null)
            {
                Module1.delete((void*)m_pUGDataExchange);
                m_pUGDataExchange = null;
            }
        }
    }
}
