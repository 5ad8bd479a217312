/*
 * Holds the options for importing a MapInfo workspace, where the target is given either as
 * connection info or as an open Workspace. Setting either one to a non-null value clears the
 * other. The connection info is kept in an instance this object owns and loads from the value
 * given. The Workspace and the name dictionaries are held by reference, and the empty-dataset flag
 * lives in the native parameter block. Dispose releases the owned connection info and drops every
 * other reference.
 */
using System;
using System.Data;
using System.Collections.Generic;
using SuperMap.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>
    /// 设置导入 MapInfo 工作空间（WOR）文件的参数信息类。 
    /// </para>
    /// <para>
    /// 使用该类可以设置导入 MapInfo 工作空间文件的目标工作空间等相关参数。    
    /// </para> 
    /// </summary>
    public partial class ImportSettingWOR : ImportSetting
    {
        /// <summary>
        /// Owned by this object: created through CreateObjectsManagedInstance, and
        /// ClearObjectsManagedHandle is called on it whenever it is dropped. It is never the
        /// caller's instance.
        /// </summary>
        private WorkspaceConnectionInfo m_workspaceConnectionInfo;
        private Workspace m_targetWorkspace;
        /// <summary>
        /// Nothing here fills the name dictionaries; Reset copies them and ForceToDispose drops
        /// them.
        /// </summary>
        internal Dictionary<string, string> m_datasetNames = null;
        internal Dictionary<string, string> m_mapNames = null;

        internal unsafe void Reset(ImportSettingWOR importSettingWOR)
        {
            Module1.AllocImportParams((UGC.UGMiWorImportParams*) this.m_pUGImportParams, (UGC.UGMiWorImportParams*) importSettingWOR.m_pUGImportParams);
            base.Reset(importSettingWOR);

            // Order matters. Assigning the connection info first clears any target workspace, and
            // a non-null source workspace then clears the connection info just set. The result
            // keeps whichever one the source held, and a source with neither leaves both null.
            this.TargetWorkspaceConnectionInfo = importSettingWOR.TargetWorkspaceConnectionInfo;
            this.TargetWorkspace = importSettingWOR.TargetWorkspace;
            // Each dictionary is copied into a new one, so later edits on either side stay
            // separate. A null source dictionary leaves this instance's own dictionary as it was.
            if (importSettingWOR.m_datasetNames != null)
            {
                this.m_datasetNames = new Dictionary<string, string>(importSettingWOR.m_datasetNames);
            }
            if (importSettingWOR.m_mapNames != null)
            {
                this.m_mapNames = new Dictionary<string, string>(importSettingWOR.m_mapNames);
            }
        }

        /// <summary>
        /// Explicit disposal of an instance outside disposable mode throws
        /// InvalidOperationException here; otherwise everything is released as in ForceToDispose.
        /// </summary>
        private void CheckObjectsManagedMode()
        {
            if (!this.m_isDisposable)
            {
                throw (new InvalidOperationException(RS.GetString(RS.CannotDispose)));
            }
            this.ForceToDispose();
        }

        /// <summary>
        /// Unlike the check above, this runs with no mode test, so the finalizer path also releases
        /// the owned connection info and drops the workspace and dictionaries.
        /// </summary>
        private void ForceToDispose()
        {
            if (this.m_workspaceConnectionInfo != null)
            {
                this.m_workspaceConnectionInfo.ClearObjectsManagedHandle();
                this.m_workspaceConnectionInfo = null;
            }
            this.m_targetWorkspace = null;
            this.m_datasetNames = null;
            this.m_mapNames = null;
        }

        /// <summary>
        /// <para>设置或获取被导入的目标工作空间的连接信息。</para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// 设置此属性时将复制所给的连接信息，并清除已设置的目标工作空间；设置为 null 时清除已有的连接信息。
        /// </para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">
        /// 属性所在对象或所给的连接信息已经被释放。
        /// </exception>
        public unsafe WorkspaceConnectionInfo TargetWorkspaceConnectionInfo
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                return this.m_workspaceConnectionInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                if (value != null)
                {
                    // A non-null value whose native handle is gone is refused with
                    // ObjectDisposedException naming the parameter, before any state changes.
                    if (value.ugcHandle == null)
                    {
                        throw (new ObjectDisposedException("value", RS.GetString(RS.HasDisposed)));
                    }

                    // The owned instance is created once and reused, and Reset then loads it from
                    // value. The caller's object is never stored, and the getter returns the owned
                    // instance.
                    if (this.m_workspaceConnectionInfo == null)
                    {
                        this.m_workspaceConnectionInfo = WorkspaceConnectionInfo.CreateObjectsManagedInstance();
                    }
                    this.m_workspaceConnectionInfo.Reset(value);
                    // Connection info and target workspace exclude each other, so the workspace is
                    // dropped.
                    this.m_targetWorkspace = null;
                }
                else
                {
                    if (this.m_workspaceConnectionInfo != null)
                    {
                        // Setting null releases the owned instance but keeps any target workspace.
                        this.m_workspaceConnectionInfo.ClearObjectsManagedHandle();
                        this.m_workspaceConnectionInfo = null;
                    }
                }
            }
        }

        /// <summary>
        /// <para>设置或获取被导入的目标工作空间。</para>
        /// </summary>
        /// <remarks>
        /// <para>
        /// 设置为非 null 的工作空间时，将清除已设置的目标工作空间连接信息。
        /// </para>
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">
        /// 属性所在对象已经被释放。
        /// </exception>
        public unsafe Workspace TargetWorkspace
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                return this.m_targetWorkspace;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                // The workspace is held by reference and is not disposed here. Assigning null only
                // drops it and leaves any connection info.
                this.m_targetWorkspace = value;
                if (value != null)
                {
                    if (this.m_workspaceConnectionInfo != null)
                    {
                        this.m_workspaceConnectionInfo.ClearObjectsManagedHandle();
                        this.m_workspaceConnectionInfo = null;
                    }
                }
            }
        }

        /// <summary>
        ///  <para>设置或获取是否要将空数据集导入目标数据源中。</para>
        /// </summary>
        /// <remarks>
        /// <para>空数据集指的是不含要素的数据集。</para>
        /// <para>如果当前数据源中不含要素的数据集过多，可以通过此方法设置是否要将其导入到目标数据源中。</para>
        /// <para>如果此属性为 true，表示导入目标数据源时，不取消空数据集。</para>
        /// <para>如果此属性为 false，表示导入目标数据源时，忽略空数据集。</para>
        /// </remarks>
        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                // A nonzero native byte reads as true; the setter writes 1 or 0.
                return Module1.Getimport_IsImportNullDataset(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingWOR", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IsImportNullDataset(importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 释放非托管资源。  
        /// </summary>
        /// <param name="disposing">
        /// 为 true 表示既清除托管资源，又清除非托管资源；
        /// 为 false 表示只清除非托管资源。
        /// </param>
        /// <remarks>
        /// 只能在托管内存模式下清除托管资源。 
        /// </remarks> 
        /// <exception cref="System.InvalidOperationException">
        /// 当前不在托管内存模式下。
        /// </exception> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // base.Dispose(true) in finally runs even when CheckObjectsManagedMode throws
                    // for a non-disposable instance.
                    CheckObjectsManagedMode();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                    // The finalizer path clears the managed references unconditionally before the
                    // base release.
                    this.ForceToDispose();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
