/*
 * Carries the settings for an SDE vector import. The constructors pass the server, database, user,
 * password and port name to InitSDEVectorParms, and may also attach a target datasource or its
 * connection information. IsAttributeIgnored lives in the native block behind m_pUGImportParams,
 * while SpatialIndex is a managed SpatialIndexInfo reference kept beside it. Reset, ClearHandle
 * and the dispose methods keep the two in step. A failed constructor calls base.Dispose(true)
 * before its exception leaves.
 */
using System;
using System.Text;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// SDE矢量直接导入参数。
    /// </summary>
    public unsafe partial class ImportSettingSDEVector : ImportSetting
    {
        /// <summary>
        /// Managed only, so Reset assigns it separately after the native and base state.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// 构造SDE矢量直接参数类对象。
        /// </summary>
        /// <param name="strServer">SDE服务器名。</param>
        /// <param name="strDatabase">SDE数据库名。</param>
        /// <param name="strUser">SDE数据库登陆用户名。</param>
        /// <param name="strPassword">SDE数据库登陆密码。</param>
        /// <param name="strPortName">SDE数据库监听的端口名。</param>
        /// <param name="targetDatasource">进行数据直接导入操作的目标数据源。</param>
        public ImportSettingSDEVector(string strServer, string strDatabase, string strUser, string strPassword, string strPortName,
			Datasource targetDatasource)
        {
            // Stays false until every step below succeeds, so any exception from
            // InitSDEVectorParms or from the target assignment triggers base.Dispose(true) in the
            // finally block.
            bool isSuccess = false;
            try
            {
                // The connection strings go in before the target, so a failure in
                // InitSDEVectorParms leaves TargetDatasource unassigned.
                InitSDEVectorParms(strServer, strDatabase, strUser, strPassword, strPortName);
                TargetDatasource = targetDatasource;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造SDE矢量直接参数类对象。
        /// </summary>
        /// <param name="strServer">SDE服务器名。</param>
        /// <param name="strDatabase">SDE数据库名。</param>
        /// <param name="strUser">SDE数据库登陆用户名。</param>
        /// <param name="strPassword">SDE数据库登陆密码。</param>
        /// <param name="strPortName">SDE数据库监听的端口名。</param>
        /// <param name="targetConnectionInfo">进行直接导入操作的目标数据源连接信息。</param>
        public ImportSettingSDEVector(string strServer, string strDatabase, string strUser, string strPassword, string strPortName,
			DatasourceConnectionInfo targetConnectionInfo)
        {
            bool isSuccess = false;
            try
            {
                // Same order as the constructor above, with the connection information in place of
                // a datasource object.
                InitSDEVectorParms(strServer, strDatabase, strUser, strPassword, strPortName);
                TargetDatasourceConnectionInfo = targetConnectionInfo;
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// 构造SDE矢量直接参数类对象。
        /// </summary>
        /// <param name="strServer">SDE服务器名。</param>
        /// <param name="strDatabase">SDE数据库名。</param>
        /// <param name="strUser">SDE数据库登陆用户名。</param>
        /// <param name="strPassword">SDE数据库登陆密码。</param>
        /// <param name="strPortName">SDE数据库监听的端口名。</param>
        public ImportSettingSDEVector(string strServer, string strDatabase, string strUser, string strPassword,
			string strPortName)
        {
            bool isSuccess = false;
            try
            {
                // Sets up only the SDE connection details; any target is left to be assigned
                // afterwards.
                InitSDEVectorParms(strServer, strDatabase, strUser, strPassword, strPortName);
                isSuccess = true;
            }
            finally
            {
                if (!isSuccess)
                {
                    base.Dispose(true);
                }
            }
        }

        internal unsafe void Reset(ImportSettingSDEVector importSettingSDEVector)
        {
            // Both native blocks are cast to the SDE vector type for Module1.cci; neither pointer
            // is checked, so both objects must be live.
            global::Module1.cci(((UGC.UGSdeVectorImportParams*)m_pUGImportParams), ((UGC.UGSdeVectorImportParams*)(importSettingSDEVector.m_pUGImportParams)));
            base.Reset(importSettingSDEVector);
            // The setter keeps the given reference, so after this the two settings share one
            // SpatialIndexInfo.
            SpatialIndex = importSettingSDEVector.SpatialIndex;
        }
        internal override void ClearHandle()
        {
            // Cleared regardless of m_isDisposable, unlike DisposeDependency.
            if (m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        private void DisposeManagedResource()
        {
            // Refusing here keeps the spatial index; Dispose still calls base.Dispose(true) from
            // its finally block.
            if (!m_isDisposable)
            {
                throw new InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
            DisposeDependency();
        }

        private void DisposeDependency()
        {
            if (m_isDisposable && m_spatialIndexInfo != null)
            {
                m_spatialIndexInfo = null;
            }
        }

        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                // Reading the index of a disposed setting fails even though the value is managed,
                // because disposal is judged by the native pointer.
                if (m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingSDEVector", RS.GetString(RS.HasDisposed));
                }
                return m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingSDEVector", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSetingSDEVector", RS.GetString(RS.HasDisposed));

                // Any nonzero byte from Module1.bxv reads as true; the setter passes 1 or 0 to bxu
                // on the same base pointer.
                return global::Module1.bxv(p) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* p = m_pUGImportParams;
                if (p == null)
                    throw new ObjectDisposedException("ImportSetingSDEVector", RS.GetString(RS.HasDisposed));

                global::Module1.bxu(p, (byte)(value ? 1 : 0));
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                    DisposeManagedResource();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path never calls DisposeManagedResource, so it does not throw for
                // a non-disposable setting.
                try
                {
                    DisposeDependency();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
