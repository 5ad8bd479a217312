/*
 * Holds the E00 import options. The attribute-skip flag lives in a native parameter block reached
 * through m_pUGImportParams, while the spatial index settings are kept only in a managed field.
 * Every property first checks that block pointer and throws ObjectDisposedException once it is
 * null. Reset brings in another instance's settings, and Dispose clears the managed field before
 * handing off to the base class.
 */
using System;
using System.Data;
using SuperMap.Data;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Runtime.CompilerServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>
    /// 设置导入 E00 格式文件的参数信息。 
    /// </para>
    /// <para>
    /// 在导入 E00 格式数据的程序流程中，此类用于设置导入 E00 格式文件的参数信息。  
    /// </para>  
    /// </summary>
    /// <remarks>
    /// <para>
    /// E00 的数据文件由扩展名为.e00 的文件组成。 
    /// </para>
    /// <para>
    /// ImportSettingE00 类为导入 E00 格式文件的参数类，使用此类可以根据需要设置导入 E00 格式文件的相关参数。
    /// </para>  
    /// </remarks>
    public partial class ImportSettingE00 : ImportSetting
    {
        /// <summary>
        /// Held only on the managed side; no code in this class writes it into the native parameter
        /// block, and it stays null until SpatialIndex is assigned.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingE00 importSettingE00)
        {
            Module1.AllocImportParams((UGC.UGE00ImportParams*) this.m_pUGImportParams, (UGC.UGE00ImportParams*) importSettingE00.m_pUGImportParams);
            base.Reset(importSettingE00);
            // The spatial index lives only in the managed field, so it is taken over separately
            // after the native and base steps. The same SpatialIndexInfo object ends up shared by
            // both settings, so a change made through either one is seen by the other.
            this.SpatialIndex = importSettingE00.SpatialIndex;
        }

        /// <summary>
        /// Drops the spatial index reference whatever the disposable mode, then lets the base class
        /// clear its handle.
        /// </summary>
        internal override void ClearHandle()
        {
            if (this.m_spatialIndexInfo != null)
            {
                this.m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        /// <summary>
        /// Used on explicit disposal: an instance not in disposable mode throws
        /// InvalidOperationException here instead of being cleared.
        /// </summary>
        private void CheckObjectsManagedMode()
        {
            if (!this.m_isDisposable)
            {
                throw (new InvalidOperationException(RS.GetString(RS.CannotDispose)));
            }
            this.ForceToDispose();
        }

        private void ForceToDispose()
        {
            // Clears the field only in disposable mode; otherwise the spatial index reference is
            // left in place.
            if (this.m_isDisposable)
            {
                if (this.m_spatialIndexInfo != null)
                {
                    this.m_spatialIndexInfo = null;
                }
            }
        }

        /// <summary>
        /// <para>设置或获取空间索引的参数信息。</para>  
        /// </summary>
        /// <remarks>
        /// 在导入 E00 格式数据的过程中，为了能够加快数据的显示速度、提高后续快速检索数据的功能，可以创建空间索引，即 R 树（R-tree）。 
        /// </remarks> 
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingE00", RS.GetString(RS.HasDisposed)));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingE00", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        /// <summary> 
        /// <para>设置或获取是否忽略 E00 格式文件中的属性信息。</para> 
        /// </summary>
        /// <remarks>
        /// 对于 E00 文件中一部分属性信息，不能导入到 SuperMap 中。如可变长度字符串，可以忽略属性信息，只将几何对象导入到 SuperMap 中。 
        /// </remarks> 
        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingE00", RS.GetString(RS.HasDisposed)));
                }
                // The native flag is a byte and any nonzero value reads as true, so a stored 2
                // also returns true. The setter only ever writes 1 or 0.
                return Module1.Getimport_IgnoreAttrFieldInfo(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingE00", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IgnoreAttrFieldInfo(importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 释放系统资源，包括非托管资源。
        /// </summary>
        /// <param name="disposing">
        /// 为 true，表示释放非托管资源及托管资源；
        /// 为 false，表示只释放非托管资源。 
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
            // With disposing true, a non-disposable instance throws from CheckObjectsManagedMode,
            // but the finally block still runs base.Dispose(true) before the exception leaves.
            if (disposing)
            {
                try
                {
                    CheckObjectsManagedMode();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path also runs base.Dispose(false) from finally, so a failure
                // while clearing the field cannot skip the base release.
                try
                {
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
