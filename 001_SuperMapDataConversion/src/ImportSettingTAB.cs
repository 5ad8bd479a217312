using System;
using System.Data;
using SuperMap.Data;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>  
    /// 设置导入 MapInfo .TAB 格式文件的参数信息。 
    /// </para> 
    /// <para> 
    /// 在导入 MapInfo .TAB 格式数据的程序流程中，此类用于设置导入 MapInfo .TAB 格式文件的参数信息。 
    /// </para> 
    /// </summary> 
    /// <remarks> 
    /// <para> 
    /// MapInfo .TAB 数据文件由扩展名为 .tab 的文件和扩展名为 .map 及 .dat 的文件组成。 
    /// </para>  
    /// <para> 
    /// ImportSettingTAB 类为导入 MapInfo .TAB 格式文件的参数类，使用此类可以根据需要设置导入 MapInfo .TAB 格式文件的相关参数。
    /// 各参数的使用方法及其含义已经在相关属性的使用说明中详细介绍。 
    /// </para>  
    /// </remarks> 
    public partial class ImportSettingTAB : ImportSetting
    {
        /// <summary>
        /// This is a reference only. It is dropped, not disposed, by ClearHandle and
        /// ForceToDispose.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// The native TAB parameter block is copied before the base state and the spatial index.
        /// </summary>
        internal unsafe void Reset(ImportSettingTAB importSettingTAB)
        {
            Module1.AllocImportParams((UGC.UGMitabImportParams*) this.m_pUGImportParams, (UGC.UGMitabImportParams*) importSettingTAB.m_pUGImportParams);
            base.Reset(importSettingTAB);
            this.SpatialIndex = importSettingTAB.SpatialIndex;
        }

        /// <summary>
        /// The index reference is dropped before the base clears its handle.
        /// </summary>
        internal override void ClearHandle()
        {
            if (this.m_spatialIndexInfo != null)
            {
                this.m_spatialIndexInfo = null;
            }
            base.ClearHandle();
        }

        private void CheckObjectsManagedMode()
        {
            if (!this.m_isDisposable)
            {
                throw (new InvalidOperationException(RS.GetString(RS.CannotDispose)));
            }
            this.ForceToDispose();
        }

        /// <summary>
        /// This does nothing when the instance is not disposable.
        /// </summary>
        private void ForceToDispose()
        {
            if (this.m_isDisposable)
            {
                if (this.m_spatialIndexInfo != null)
                {
                    this.m_spatialIndexInfo = null;
                }
            }
        }

        /// <summary> 
        /// <para>设置或获取是否以 CAD 方式导入。</para>
        /// </summary> 
        /// <remarks> 
        /// <para>
        /// 如果此属性为 true ，MapInfo .TAB 文件以 CAD 格式导入。将导入为点数据集、线数据集和面数据集。CAD 类型有 200 多种，
        /// 导入的线数据集和面数据集里分别包含多种 CAD 类型， 而点数据集可能每次导入的点数据集均不同且可能导入多个点数据集，因此可以理解为导入
        /// 若干符号数据集和若干线数据集。
        /// </para>
        /// <para>
        /// 如果此属性为 false ，MapInfo .TAB 文件以属性表格式导入。根据需要导入为文本数据集、线数据集、面数据集和点数据集。
        /// </para>
        /// </remarks> 
        public unsafe bool ImportingAsCAD
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSetingTAB", RS.GetString(RS.HasDisposed)));
                }
                // Only native mode 1 counts as CAD, so other values read as false.
                return Module1.Getimport_Mode(importParams) == 1;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSetingTAB", RS.GetString(RS.HasDisposed)));
                }
                // This writes 1 for CAD and 0 for attribute table mode, the same encoding the
                // getter reads.
                if (value)
                {
                    Module1.Setimport_Mode(importParams, 1);
                }
                else
                {
                    Module1.Setimport_Mode(importParams, 0);
                }
            }
        }

        /// <summary> 
        /// <para>设置或获取空间索引的参数信息。</para>  
        /// </summary> 
        /// <remarks> 
        /// <para>
        /// 在导入 MapInfo.TAB 格式数据的过程中，为了能够加快数据的显示速度、提高后续快速检索数据的功能，可以创建空间索引，
        /// 即 R 树（R-tree）。
        /// </para>
        /// <para>
        /// SpatialIndexInfo 类为空间索引信息类。使用此类可以根据需要设置导入数据集时的空间索引信息。 
        /// </para>
        /// </remarks> 
        public unsafe SpatialIndexInfo SpatialIndex
        {
            // The getter returns null until an index is assigned.
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingTAB", RS.GetString(RS.HasDisposed)));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingTAB", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        /// <summary> 
        /// <para>设置或获取是否忽略 MapInfo .TAB 格式文件中的属性信息。</para> 
        /// </summary> 
        /// <remarks> 
        /// 对于 MapInfo .TAB 文件中一部分属性信息，不能导入到 SuperMap 中。如可变长度字符串。可以忽略属性信息，只将几何对象导入到 SuperMap 中。
        /// </remarks> 
        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSetingTAB", RS.GetString(RS.HasDisposed)));
                }
                // Any non-zero byte means the attributes are ignored.
                return Module1.Getimport_IgnoreAttrFieldInfo(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSetingTAB", RS.GetString(RS.HasDisposed)));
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
                    throw (new ObjectDisposedException("ImportSettingTAB", RS.GetString(RS.HasDisposed)));
                }
                // Any non-zero byte means empty datasets are imported.
                return Module1.Getimport_IsImportNullDataset(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingTAB", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IsImportNullDataset(importParams, ((byte) (value ? 1 : 0)));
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
        /// 只能在托管内存模式中清除托管资源。
        /// </remarks>
        /// <exception cref="System.InvalidOperationException">
        /// 当前不在托管内存模式中。
        /// </exception> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The base dispose is in finally, so the native block is freed even if
            // CheckObjectsManagedMode throws.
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
