/*
 * Records the outcome of an import run in four lists: succeeded settings, failed settings, and,
 * for succeeded settings, the dataset names and map names produced. The name lookups pair each
 * succeeded setting with the name arrays at the same index, so the three succeeded lists are read
 * as parallel. Disposal empties every list and then drops it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;


namespace SuperMap.Data.Conversion
{
    public partial class ImportResult : IDisposable
    {
        #region Fields
        private List<ImportSetting> m_succeedSettings;
        private List<ImportSetting> m_failedSettings;
        private List<String[]>  m_ArrSucDtNames;
        private List<String[]>  m_ArrSucMapNames;
        #endregion
        #region Non-public constructor
        internal ImportResult()
        {
            m_succeedSettings = new List<ImportSetting>();
            m_failedSettings = new List<ImportSetting>();
            m_ArrSucDtNames = new List<String[]>();
            m_ArrSucMapNames = new List<String[]>();
        }
        #endregion
        #region Non-public Methods

        private void ReleaseResults()
        {
           ClearResults();
        }
        //dispose function
        private void ClearResults()
        {
            this.m_succeedSettings.Clear();
            this.m_succeedSettings = null;

            this.m_failedSettings.Clear();
            this.m_failedSettings = null;

            this.m_ArrSucDtNames.Clear();
            this.m_ArrSucDtNames = null;

            this.m_ArrSucMapNames.Clear();
            this.m_ArrSucMapNames = null;
        }
        #endregion
        #region properties

        public ImportSetting[] SucceedSettings
        {
            get
            {
                return m_succeedSettings.ToArray();
            }
        }

        public ImportSetting[] FailedSettings
        {
            get
            {
                return m_failedSettings.ToArray();
            }
        }
        #endregion
        #region Public functions

        //通过ImportSetting获得导入对应的数据集名称集合，如果数据集名称集合为空则返回null。
        public String[] GetSucceedDatasetNames(ImportSetting importSetting)
        {
            // Matching is by reference, so only the very instance stored here finds its names; an
            // equal or copied setting gets null. If a matching entry has null names, the search
            // goes on, so a later entry for the same instance can still answer.
            Int32 count = m_succeedSettings.Count;
            for (int i = 0; i < count; i++)
            {
                if ((Object.ReferenceEquals(m_succeedSettings[i] , importSetting))
                    && (m_ArrSucDtNames[i] != null))
                {
                    return m_ArrSucDtNames[i];
                }
            }
            return null;

        }

        public String[] GetSucceedMapNames(ImportSetting importSetting)
        {
            // Same reference-based search as the dataset lookup, reading the map names at the
            // matched index.
            Int32 count = m_succeedSettings.Count;
            for (int i = 0; i < count; i++)
            {
                if ((Object.ReferenceEquals(m_succeedSettings[i], importSetting))
                    && (m_ArrSucMapNames[i] != null))
                {
                    return m_ArrSucMapNames[i];
                }
            }
            return null;
        }
        #endregion
        #region Override base class methods

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in ClearResults.
            if (disposing)
            {
                this.ReleaseResults();
            }
            else
            {
                this.ClearResults();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }   
}
