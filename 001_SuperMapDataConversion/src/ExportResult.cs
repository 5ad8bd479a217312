/*
 * Records the outcome of an export run: each setting is copied when added and filed under
 * succeeded or failed, and the properties return array copies of those lists.
 */
using System.Collections.Generic;

namespace SuperMap.Data.Conversion
{
    public class ExportResult
    {
        #region Fields
        private List<ExportSetting> m_succeedSettings;
        private List<ExportSetting> m_failedSettings;
        #endregion

        #region Non-public interfaces
               
        internal ExportResult()
        {
            m_succeedSettings = new List<ExportSetting>();
            m_failedSettings = new List<ExportSetting>();
        }

        internal void AddSetting(ExportSetting exportSetting, bool isSucceed)
        {
            // Cloning keeps later changes to the caller's setting out of the record;
            // CloneExportSetting returns null for a runtime type it does not list, and that null
            // is stored as it is.
            ExportSetting copySetting  = ExportSetting.CloneExportSetting(exportSetting);
            if (isSucceed)
            {
                m_succeedSettings.Add(copySetting);
            } 
            else
            {
                m_failedSettings.Add(copySetting);                
            }        
        }
        #endregion
        #region Public properties
        public ExportSetting[] SucceedSettings
        {
            get
            {
                return m_succeedSettings.ToArray();
            }
        }

        public ExportSetting[] FailedSettings
        {
            get
            {
                return m_failedSettings.ToArray();
            }
        }
        #endregion
    }   
}
