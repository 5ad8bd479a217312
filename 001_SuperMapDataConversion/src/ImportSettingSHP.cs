/*
 * Holds the Shape file import options. The attribute-skip, empty-dataset and 3D flags live in a
 * native parameter block reached through m_pUGImportParams, while the spatial index settings sit
 * only in a managed field. Each property checks that pointer first and throws
 * ObjectDisposedException once it is null, so no access reaches a released block. Reset takes over
 * another instance's settings in three steps: native block, base settings, spatial index. Dispose
 * clears the managed field before the base class releases the rest.
 */
using System;
using System.Data;
using SuperMap.Data;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>
    /// 设置导入 ArcGIS Shape 格式文件的参数信息。 
    /// </para>
    /// <para>
    /// 在导入 ArcGIS Shape 格式数据的程序流程中，此类用于设置导入 ArcGIS Shape 格式文件的参数信息。  
    /// </para> 
    /// </summary>
    /// <remarks>
    /// <para>
    /// ArcGIS Shape 数据文件由扩展名为.shp 的文件和扩展名为.shx 及.dbf 组成。
    /// </para> 
    /// <para>
    /// ImportSettingSHP 类为导入 ArcGIS Shape 格式文件的参数类，使用此类可以根据需要设置导入 ArcGIS Shape 格式文件的相关参数。
    /// 各参数的使用方法及其含义已经在相关属性的使用说明中详细介绍。 
    /// </para>  
    /// </remarks>
    public partial class ImportSettingSHP : ImportSetting
    {
        /// <summary>
        /// Not written to the native block by any code here; it stays null until SpatialIndex is
        /// assigned.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        internal unsafe void Reset(ImportSettingSHP importSettingSHP)
        {
            // The native block is handled before base.Reset, and the spatial index comes last
            // because it is kept only in the managed field.
            Module1.AllocImportParams((UGC.UGShapeImportParams*) this.m_pUGImportParams, (UGC.UGShapeImportParams*) importSettingSHP.m_pUGImportParams);
            base.Reset(importSettingSHP);
            // The getter on the source throws if that instance is already disposed. Otherwise the
            // same SpatialIndexInfo object is shared, so later edits through either setting show
            // in both.
            this.SpatialIndex = importSettingSHP.SpatialIndex;
        }

        /// <summary>
        /// Unlike ForceToDispose, this drops the spatial index reference regardless of the
        /// disposable mode, before the base class clears its handle.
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
        /// Explicit disposal of an instance outside disposable mode fails here with
        /// InvalidOperationException. Dispose still calls the base release in its finally block.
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
            // Outside disposable mode the spatial index reference is kept.
            if (this.m_isDisposable)
            {
                if (this.m_spatialIndexInfo != null)
                {
                    this.m_spatialIndexInfo = null;
                }
            }
        }

        /// <summary>
        /// 设置或获取空间索引的参数信息。
        /// </summary>
        /// <remarks>
        /// 在导入 ArcGIS Shape 格式数据的过程中，为了能够加快数据的显示速度、提高后续快速检索数据的功能，可以创建空间索引，即 R 树（R-tree）。
        /// SpatialIndexInfo 类为空间索引信息类。使用此类可以根据需要设置导入数据集时的空间索引信息。 
        /// </remarks>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                // Null is accepted and stored as is, which clears the index setting; the getter
                // then returns null.
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        /// <summary> 
        /// <para>
        /// 设置或获取是否忽略 ArcGIS Shape 格式文件中的属性信息。
        /// </para> 
        /// </summary> 
        /// <remarks>
        /// <para>
        /// 对于 ArcGIS Shape 文件中一部分属性信息，不能导入到 SuperMap 中。如可变长度字符串。可以忽略属性信息，只将几何对象导入到 SuperMap 中。
        /// </para> 
        /// </remarks> 
        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                // Any nonzero native byte reads as true. The setter writes only 1 or 0, so a value
                // set here reads back unchanged.
                return Module1.Getimport_IgnoreAttrFieldInfo(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IgnoreAttrFieldInfo(importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary> 
        /// <para>
        /// 设置或获取是否导入数据源中的空数据集。</para>
        /// </summary> 
        /// <remarks> 
        /// <para>
        /// 空数据集指的是不含要素的数据集。
        /// </para>  
        /// <para>
        /// 如果当前数据源中不含要素的数据集过多，可以通过此方法设置是否要将其导入到目标数据源中。
        /// </para>  
        /// <para>
        /// 如果此属性为 true，表示导入目标数据源时不取消空数据集。
        /// </para>  
        /// <para>
        /// 如果此属性为 false，表示导入目标数据源时忽略空数据集。
        /// </para>
        /// </remarks> 
        public unsafe bool IsImportEmptyDataset
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                // Same byte convention as IsAttributeIgnored: a nonzero value reads as true.
                return Module1.Getimport_IsImportNullDataset(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IsImportNullDataset(importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 设置或获取是否导入为三维数据集。
        /// </summary>
        /// <remarks>
        /// 当为 true 时，导入的数据集为三维数据集。
        /// </remarks> 
        /// <exception cref="System.ObjectDisposedException">
        /// 属性所在对象已经被释放。
        /// </exception> 
        public unsafe bool IsImportAs3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                // The 3D flag belongs to the Shape-specific part of the block, so the generic
                // pointer is cast to the Shape parameter type to reach it. The other flags use the
                // generic accessors.
                return Module1.Getbimport_as3D((UGC.UGShapeImportParams*) importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingSHP", RS.GetString(RS.HasDisposed)));
                }
                // Writes 1 or 0 through the same cast, so a later read through the getter sees
                // exactly what was set.
                Module1.Setbimport_as3D((UGC.UGShapeImportParams*) importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 释放非托管资源  
        /// </summary>
        /// <param name="disposing">
        /// 为 true 表示既清除托管资源，又清除非托管资源；
        /// 为 false 表示只清除非托管资源。
        /// </param> 
        /// <remarks>
        /// 只能在托管内存模式中清除托管资源。
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// 当前不在托管内存模式中。
        /// </exception> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing true, CheckObjectsManagedMode may throw for a non-disposable
            // instance, yet base.Dispose(true) in finally still runs before the exception
            // propagates.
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
                // The finalizer path clears the managed field only in disposable mode, then
                // releases the base resources.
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
