namespace SuperMap.Chart.Conversion
{
    using SuperMap.Data;
    using System;

    public abstract partial class ImportSettingChart
    {
        /// <summary>
        /// Kept on the managed side only; Reset copies it across.
        /// </summary>
        private string m_sourceFilePath = string.Empty;

        /// <summary>
        /// 源文件路径
        /// </summary>
        public unsafe string SourceFilePath
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                return this.m_sourceFilePath;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                this.m_sourceFilePath = value;
            }
        }

        /// <summary>
        /// 源文件类型，由派生类决定
        /// </summary>
        public abstract FileTypeChart SourceFileType { get; }

        /// <summary>
        /// Releases the native parameters and drops the connection info copy; afterwards every
        /// public accessor throws ObjectDisposedException. A second call does nothing.
        /// </summary>
        internal virtual unsafe void ClearHandle()
        {
            if (this.m_pUGImportParams != null)
            {
                UGC.NativeMethods.UGImportParams_Delete(this.m_pUGImportParams);
                this.m_pUGImportParams = null;
            }
            if (this.m_datasourceConnectionInfo != null)
            {
                this.m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                this.m_datasourceConnectionInfo = null;
            }
        }
    }
}
