/*
 * Holds the parameters for importing a chart file: a native parameter block reached through a
 * pointer, plus managed-side fields that say where the data goes. Every public property first
 * checks that the native pointer is non-null and throws ObjectDisposedException otherwise. The
 * three targets (a connection info, a datasource and a dataset group) are kept mutually exclusive,
 * because setting any one of them to a non-null value clears the other two. Reset copies another
 * setting's native block and its managed fields, and CreateInstanse builds the per-type copies
 * that ImportResultChart stores.
 */
namespace SuperMap.Chart.Conversion
{
    using SuperMap.Data;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using UGC;

    public abstract partial class ImportSettingChart : IDisposable
    {
        private protected unsafe UGImportParams* m_pUGImportParams;
        protected DatasourceConnectionInfo m_datasourceConnectionInfo;
        protected Datasource m_targetDatasource;
        protected PrjCoordSys m_prjCoordSys;
        /// <summary>
        /// Starts true. When false, Dispose() throws InvalidOperationException and the finalizer
        /// skips ClearHandle.
        /// </summary>
        protected bool m_isDisposable;
        protected bool m_bConvertToMercator;
        protected DatasetGroup m_targetDatasetGroup;

        internal ImportSettingChart()
        {
            this.m_prjCoordSys = null;
            this.m_isDisposable = true;
            this.m_bConvertToMercator = false;
            this.m_targetDatasetGroup = null;
        }

        /// <summary>
        /// Only S57 settings get a copy; for any other SourceFileType the result is null.
        /// importSetting must not be null, because SourceFileType is read from it directly.
        /// </summary>
        internal static ImportSettingChart CreateInstanse(ImportSettingChart importSetting)
        {
            ImportSettingChart chart = null;
            if (importSetting.SourceFileType == FileTypeChart.S57)
            {
                // The second argument is isDisposable: the copy is released by its owner only.
                chart = new ImportSettingChartS57(importSetting as ImportSettingChartS57, false);
            }
            return chart;
        }

        private void Destruct()
        {
            // The throw happens before GC.SuppressFinalize in Dispose(), so the exception reaches
            // the caller and the finalizer stays registered.
            if (!this.m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            this.ClearHandle();
        }

        private void Release()
        {
            if (this.m_isDisposable)
            {
                this.ClearHandle();
            }
        }

        internal unsafe void Reset(ImportSettingChart importSetting)
        {
            if (importSetting == null)
            {
                throw new ArgumentNullException("ImportSettingChart", RS.GetString(RS.ArgumentIsNull));
            }
            // The native block is copied first through UGImportParams_Assign, and the managed
            // fields follow.
            UGImportParams* ugimportparamsPtr = importSetting.m_pUGImportParams;
            UGC.NativeMethods.UGImportParams_Assign(this.m_pUGImportParams, ugimportparamsPtr);
            if (this.m_pUGImportParams == null)
            {
                throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
            }
            // The order of these setters matters because each non-null target clears the others.
            // Example: a source holding only connection info C first sets TargetDatasource to
            // null, then copies C, which nulls the datasource and the group, then sets the group
            // to null, leaving just C. A source holding only datasource D ends with just D, since
            // the later null connection info and null group clear nothing else.
            this.TargetDatasource = importSetting.TargetDatasource;
            this.TargetDatasourceConnectionInfo = importSetting.TargetDatasourceConnectionInfo;
            this.SourceFilePath = importSetting.SourceFilePath;
            this.ConvertToMercator = importSetting.ConvertToMercator;
            this.TargetDatasetGroup = importSetting.TargetDatasetGroup;
        }

        /// <summary>
        /// Maps the native file type to the public enum. NONE and S57 are the only values handled;
        /// any other value throws InvalidEnumArgumentException.
        /// </summary>
        internal FileTypeChart ToFileType(UGC.UGFileType.EmType type)
        {
            switch (type)
            {
                case UGC.UGFileType.EmType.NONE:
                    return FileTypeChart.None;

                case UGC.UGFileType.EmType.S57:
                    return FileTypeChart.S57;
            }
            throw new InvalidEnumArgumentException("type", (int) type, typeof(FileTypeChart));
        }

        internal unsafe UGImportParams* ugcHandle
        {
            get
            {
                return this.m_pUGImportParams;
            }
        }

        public unsafe EncodeType TargetEncodeType
        {
            get
            {
                UGImportParams* ugimportparamsPtr = this.m_pUGImportParams;
                if (ugimportparamsPtr == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                // Unlike the target fields, the encoding lives in the native block.
                // EncodeTypeConvertor maps between the native codec type and EncodeType in both
                // directions.
                return EncodeTypeConvertor.ToEncodeType(UGC.NativeMethods.UGImportParams_GetEncodeType(ugimportparamsPtr));
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                UGC.NativeMethods.UGImportParams_SetEncodeType(this.m_pUGImportParams, EncodeTypeConvertor.ToCodecType(value));
            }
        }

        public unsafe DatasourceConnectionInfo TargetDatasourceConnectionInfo
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                return this.m_datasourceConnectionInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                // Null drops the held connection info after clearing its managed handle; the
                // datasource and the group are left as they are.
                if (value == null)
                {
                    if (this.m_datasourceConnectionInfo != null)
                    {
                        this.m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                        this.m_datasourceConnectionInfo = null;
                    }
                }
                else
                {
                    if (value.ugcHandle == null)
                    {
                        throw new ObjectDisposedException("value", RS.GetString(RS.HasDisposed));
                    }
                    // The setting keeps its own instance, created once and then loaded from value
                    // through Reset. Later calls reuse that instance, and the caller's object is
                    // not stored.
                    if (this.m_datasourceConnectionInfo == null)
                    {
                        this.m_datasourceConnectionInfo = DatasourceConnectionInfo.CreateObjectsManagedInstance(true);
                    }
                    this.m_datasourceConnectionInfo.Reset(value);
                    // A non-null connection info takes over from the other two targets, so both
                    // are cleared.
                    this.m_targetDatasource = null;
                    this.m_targetDatasetGroup = null;
                }
            }
        }

        public unsafe Datasource TargetDatasource
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                return this.m_targetDatasource;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                // A null value only clears the datasource. A non-null value also clears the
                // connection info, together with its managed handle, and the dataset group.
                this.m_targetDatasource = value;
                if (value != null)
                {
                    if (this.m_datasourceConnectionInfo != null)
                    {
                        this.m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                        this.m_datasourceConnectionInfo = null;
                    }
                    if (this.m_targetDatasetGroup != null)
                    {
                        this.m_targetDatasetGroup = null;
                    }
                }
            }
        }

        public unsafe DatasetGroup TargetDatasetGroup
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                return this.m_targetDatasetGroup;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                // Same rule as TargetDatasource: a non-null value clears the connection info and
                // the datasource, while null clears only the group.
                this.m_targetDatasetGroup = value;
                if (value != null)
                {
                    if (this.m_datasourceConnectionInfo != null)
                    {
                        this.m_datasourceConnectionInfo.ClearObjectsManagedHandle();
                        this.m_datasourceConnectionInfo = null;
                    }
                    if (this.m_targetDatasource != null)
                    {
                        this.m_targetDatasource = null;
                    }
                }
            }
        }

        public unsafe bool ConvertToMercator
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                return this.m_bConvertToMercator;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingChart", RS.GetString(RS.HasDisposed));
                }
                // The setter only stores the flag in a managed field.
                this.m_bConvertToMercator = value;
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Dispose(true) goes through Destruct, which enforces m_isDisposable by throwing. The
            // finalizer path goes through Release, which skips non-disposable copies without an
            // error.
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

        ~ImportSettingChart()
        {
            this.Dispose(false);
        }
    }
}
