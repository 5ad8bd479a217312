using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// The runner: builds the native data exchange, checks the FME licences of its settings and
    /// imports them one after the other.
    /// </summary>
    public partial class DataImport
    {
        public unsafe DataImport()
        {
            m_pUGDataExchange = Module1.NewDataExchange();
            m_importSettings = new ImportSettings();
            m_selfHandle = GCHandle.Alloc(this, GCHandleType.Weak);
        }

        ~DataImport()
        {
            Dispose(false);
        }

        /// <summary>
        /// Checks the FME use and licences of every setting first, then imports the settings in
        /// order: each one that the native side imports is reported with the datasets and maps it
        /// made, each other one as failed. A Stepped handler that cancels stops the run before
        /// that setting.
        /// </summary>
        public unsafe ImportResult Run()
        {
            if (m_pUGDataExchange == null)
            {
                throw new ObjectDisposedException("DataImport", RS.GetString(RS.HasDisposed));
            }
            VerifyFMELicense();
            for (int i = 0; i < m_importSettings.Count; i++)
            {
                m_importSettings[i].VerifyFMEImportLicense();
            }
            ImportResult result = new ImportResult();
            m_cancel = false;
            int count = m_importSettings.Count;
            for (m_completed = 0; m_completed < count && !m_cancel; m_completed++)
            {
                ImportSetting setting = m_importSettings[m_completed];
                ImportSteppedEventArgs args = new ImportSteppedEventArgs(setting.SourceFilePath, string.Empty, m_completed * 100 / count, 0, setting, count, false);
                OnStepped(args);
                if (args.Cancel)
                {
                    SetCancel();
                    break;
                }
                string[] datasetNames;
                string[] mapNames;
                bool isSucceed = Module1.Import(m_pUGDataExchange, setting.ugcHandle, setting.SourceFilePath, out datasetNames, out mapNames) != 0;
                result.AddSetting(setting, isSucceed, datasetNames, mapNames);
            }
            return result;
        }

        private unsafe void ReleaseResources()
        {
            if (m_importSettings != null)
            {
                m_importSettings.ClearHandle();
                m_importSettings = null;
            }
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
