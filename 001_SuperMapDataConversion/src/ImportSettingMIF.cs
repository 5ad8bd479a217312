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
    /// 设置导入 MapInfo Normal Format 格式文件的参数信息。 
    /// </para>
    /// <para>
    /// 在导入 MapInfo Normal Format 格式数据的程序流程中，此类用于设置导入 MapInfo Normal Format 格式文件的参数信息。  
    /// </para>  
    /// </summary>
    /// <remarks>
    /// <para>
    /// MapInfo Normal Format 数据文件由扩展名为.mif 的文件和扩展名为.mid 的文件组成。 
    /// </para>
    /// <para> 
    /// ImportSettingMIF 类为导入 MapInfo Normal Format 格式文件的参数类，使用此类可以根据需要设置导入 MapInfo Normal Format 格式文件的相关参数。
    /// 各参数的使用方法及其含义已经在相关属性的使用说明中详细介绍。 
    /// </para>
    /// </remarks>
    public partial class ImportSettingMIF : ImportSetting
    {
        /// <summary>
        /// This class keeps only a reference to the spatial index info. ClearHandle and dispose
        /// drop the reference without disposing it.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// The native MIF parameter block is copied first, then the base state, then the spatial
        /// index.
        /// </summary>
        internal unsafe void Reset(ImportSettingMIF importSettingMIF)
        {
            Module1.AllocImportParams((UGC.UGMifImportParams*) this.m_pUGImportParams, (UGC.UGMifImportParams*) importSettingMIF.m_pUGImportParams);
            base.Reset(importSettingMIF);
            this.SpatialIndex = importSettingMIF.SpatialIndex;
        }

        /// <summary>
        /// The spatial index reference is dropped before the base releases its handle.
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
        /// The reference is cleared only when the instance is disposable. On the finalizer path of
        /// a non-disposable instance the reference is kept.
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
        /// <para>设置或获取以 CAD 方式导入还是以属性表方式导入。</para> 
        /// </summary> 
        /// <remarks> 
        /// <para>
        /// 如果此属性为 true ， MapInfo Normal Format 格式文件以 CAD 格式导入。将导入为点数据集、线数据集和面数据集。CAD 类型有 200 多种，
        /// 导入的线数据集和面数据集里分别包含多种 CAD 类型， 而点数据集可能每次导入的点数据集均不同且可能导入多个点数据集，因此可以理解为导入
        /// 若干符号数据集和若干线数据集。
        /// </para>
        /// <para>
        /// 如果此属性为 false ，MapInfo Normal Format 格式文件以属性表格式导入。根据需要导入为文本数据集、线数据集、面数据集和点数据集。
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
                    throw (new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed)));
                }
                // Only mode 1 reads as CAD. Any other native mode reads as attribute table mode.
                return Module1.Getimport_Mode(importParams) == 1;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed)));
                }
                // The setter writes only 1 for CAD or 0 for attribute table mode.
                Module1.Setimport_Mode(importParams, value ? 1 : 0);
            }
        }

        /// <summary>
        /// 设置或获取空间索引的参数信息。
        /// </summary>
        /// <remarks>
        /// SpatialIndexInfo 类为空间索引信息类。使用此类可以根据需要设置导入数据集时的空间索引信息。
        /// </remarks>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            // The getter returns null until the field is assigned.
            get
            {
                if (this.m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed)));
                }
                return this.m_spatialIndexInfo;
            }
            set
            {
                if (this.m_pUGImportParams == null)
                {
                    throw new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed));
                }
                // Kept as a reference, as the getter hands it out.
                m_spatialIndexInfo = value;
            }
        }

        /// <summary> 
        /// <para>设置或获取是否忽略 MapInfo Normal Format 格式文件中的属性信息。</para>  
        /// </summary> 
        /// <remarks> 
        /// 如果此属性为 true，MapInfo Normal Format 格式文件中有部分属性信息导入不了 SuperMap 中，
        /// 如可变长度字符串，可以忽略属性信息，只将几何对象导入到 SuperMap 中。
        /// </remarks> 
        public unsafe bool IsAttributeIgnored
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed)));
                }
                // The native flag is a byte, and any non-zero value reads as true.
                return Module1.Getimport_IgnoreAttrFieldInfo(importParams) != 0;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                UGC.UGImportParams* importParams;
                if ((importParams = this.m_pUGImportParams) == null)
                {
                    throw (new ObjectDisposedException("ImportSettingMIF", RS.GetString(RS.HasDisposed)));
                }
                Module1.Setimport_IgnoreAttrFieldInfo(importParams, ((byte) (value ? 1 : 0)));
            }
        }

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        /// <param name="disposing">
        /// 为 true 表示释放非托管资源和托管资源，为 false 表示只释放非托管资源。 
        /// </param>
        /// <remarks>只有在托管内存模式中才能清除托管资源。</remarks>
        /// <exception cref="System.InvalidOperationException">
        /// 当前不处于托管内存模式下。
        /// </exception> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // base.Dispose(true) runs in finally even when the mode check throws
            // InvalidOperationException.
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
                // The finalizer path never runs the mode check.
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
