using System;
using System.Data;
using SuperMap.Data;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// <para>
    /// 设置导入 ArcInfo Coverage 格式文件的参数信息。 
    /// </para>
    /// <para>
    /// 在导入 ArcInfo Coverage 格式数据的程序流程中，此类用于设置导入 ArcInfo Coverage 格式文件的参数信息。 
    /// </para>  
    /// </summary>
    /// <remarks>
    /// <para> 
    /// ArcInfo 数据文件从数据性质上来分有两类：一类为 Coverage 数据，一类为 Grid 数据。而从数据组成来分，每类数据目录中有许多数据存储于不
    /// 同的文件中，则数据可分两类：一类数据由一些文件组成，一类数据由一个文件组成。 一般来说，Coverage 数据为矢量数据格式，由多个文件组成，
    /// 文件较多时为 20 多个。由于这些文件都必须放置在同一个目录下，所以，对于这些矢量数据来说，如果提供了正确的数据路径则可直接导入。 
    /// </para>
    /// <para>
    /// Grid 数据可以是由多个文件组成，若是这种情况同样也为矢量数据格式。但有时候，整个单位的个文件可以只有一个文件组成，此时的数据为栅格数
    /// 据格式。此数据通常用来表示地形等连续的地理特征的数据形态，此类数据按栅格模型通常被分为两大类--连续型与分区型。连续型通常表示地形的
    /// 真实表面--高程面，栅格数据在这种情况下更能有效地利用空间；分区型通常表示不连续的特征，如类型与土壤类型等等。与此同时，又分为有值和
    /// 无值两类栅格数据，若为无值栅格，则数据总共是由一个文件构成；若为有值栅格，则数据不止由一个文件构成。所以说，对于 Arcinfo 格式数据
    /// 来说，并不是所有的数据都可以直接导入。根据文件数量的不同，导入参数也存在差异。
    /// </para>
    /// <para>
    /// ImportSettingCoverage 类为导入 ArcInfo Coverage 格式文件的参数类，使用此类可以根据需要设置导入 ArcInfo Coverage 格式文件的相关
    /// 参数。各参数的使用方法及其含义已经在相关属性的使用说明中详细介绍。 
    /// </para>  
    /// </remarks>
    public partial class ImportSettingCoverage : ImportSetting
    {
        /// <summary>
        /// This is a reference only. ClearHandle and dispose null it without disposing it.
        /// </summary>
        private SpatialIndexInfo m_spatialIndexInfo;

        /// <summary>
        /// The Coverage native block is copied first, then the base state, then the spatial index.
        /// </summary>
        internal unsafe void Reset(ImportSettingCoverage importSetingCov)
        {
            Module1.AllocImportParams((UGC.UGCoverageImportParams*) this.m_pUGImportParams, (UGC.UGCoverageImportParams*) importSetingCov.m_pUGImportParams);
            base.Reset(importSetingCov);
            this.SpatialIndex = importSetingCov.SpatialIndex;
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

        /// <summary>
        /// Unlike the other settings classes, this throws ObjectDisposedException, not
        /// InvalidOperationException, when the instance is not in managed memory mode.
        /// </summary>
        private void CheckObjectsManagedMode()
        {
            if (!this.m_isDisposable)
            {
                throw (new ObjectDisposedException("ImportSetting", RS.GetString(RS.CannotDispose)));
            }
            this.ForceToDispose();
        }

        /// <summary>
        /// The reference is cleared only when the instance is not disposable.
        /// </summary>
        private void ForceToDispose()
        {
            if ((!this.m_isDisposable) && (this.m_spatialIndexInfo != null))
            {
                this.m_spatialIndexInfo = null;
            }
        }

        /// <summary>
        /// 释放非托管资源
        /// </summary>
        /// <param name="disposing">
        /// 为 true 表示清除托管资源和非托管资源，为 false 表示只清除非托管资源。 
        /// </param>  
        /// <remarks>
        /// 只能在托管内存模式中清除托管资源和非托管资源。
        /// </remarks>
        /// <exception cref="System.ObjectDisposedException">
        /// 当前不在托管内存模式中。 
        /// </exception> 
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // The base dispose is in finally, so the native parameters are released even if the
            // check throws.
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
