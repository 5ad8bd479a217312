/*
 * Collects the import settings of a chart import into a succeeded list and a failed list. Each
 * entry is a copy made by ImportSettingChart.CreateInstanse, not the caller's object. AddSetting
 * files each copy by its outcome flag, and the two properties hand out arrays of the current
 * entries. Explicit disposal and finalization both run Release, which clears each stored copy's
 * handle and drops both lists.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class ImportResultChart : IDisposable
    {
        private List<ImportSettingChart> m_failedSettings;
        private List<ImportSettingChart> m_succeedSettings;

        internal ImportResultChart()
        {
            this.m_succeedSettings = new List<ImportSettingChart>();
            this.m_failedSettings = new List<ImportSettingChart>();
        }

        internal void AddSetting(ImportSettingChart importSetting, [MarshalAs(UnmanagedType.U1)] bool isSucceed)
        {
            // CreateInstanse returns null for any source type other than S57, so either list may
            // hold null entries; Release skips them.
            ImportSettingChart item = ImportSettingChart.CreateInstanse(importSetting);
            if (isSucceed)
            {
                this.m_succeedSettings.Add(item);
            }
            else
            {
                this.m_failedSettings.Add(item);
            }
        }

        private void Destruct()
        {
            this.Release();
        }

        private void Release()
        {
            int i;
            int count;
            // Dispose(true), through Destruct, and the finalizer both end here. After the first
            // run both fields are null, so a second run does nothing. The copies were created with
            // false as their second argument, and the result clears their handles here rather than
            // leaving it to the copies.
            List<ImportSettingChart> succeedSettings = this.m_succeedSettings;
            if (succeedSettings != null)
            {
                count = succeedSettings.Count;
                for (i = 0; i < count; i++)
                {
                    if (this.m_succeedSettings[i] != null)
                    {
                        this.m_succeedSettings[i].ClearHandle();
                    }
                }
                this.m_succeedSettings.Clear();
                this.m_succeedSettings = null;
            }
            List<ImportSettingChart> failedSettings = this.m_failedSettings;
            if (failedSettings != null)
            {
                count = failedSettings.Count;
                for (i = 0; i < count; i++)
                {
                    if (this.m_failedSettings[i] != null)
                    {
                        this.m_failedSettings[i].ClearHandle();
                    }
                }
                this.m_failedSettings.Clear();
                this.m_failedSettings = null;
            }
        }

        public ImportSettingChart[] SucceedSettings
        {
            get
            {
                // ToArray builds a new array on each call, so changing that array does not touch
                // the stored list.
                return this.m_succeedSettings.ToArray();
            }
        }

        public ImportSettingChart[] FailedSettings
        {
            get
            {
                return this.m_failedSettings.ToArray();
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.Destruct();
            }
            else
            {
                this.Release();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~ImportResultChart()
        {
            this.Dispose(false);
        }
    }
}
