/*
 * Reports a vector source's dataset type and record count and lets the caller rebuild, rename,
 * exclude and reorder the fields of the target table. The class holds no state itself; it works on
 * a UGC.UGFeatureClassDefn pointer stored in the base ImportDataInfo. Every public member first
 * tests that pointer for null, which marks a released object, and throws ObjectDisposedException,
 * then calls either a Module1 native function or a *_base method of the base class.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// ESRI e00子文件数据的结果信息类。该结果信息只表达拓扑结构表量(polygon ＼arc),不表达注记信息（Tablet)。
    /// </summary>
    /// <exception cref="T:System.ObjectDisposedException">
    /// 如果 ImportDataInfoE00 已被释放，将产生此异常。
    /// </exception>
    public class ImportDataInfoE00 : ImportDataInfo
    {
        /// <summary>
        /// The definition pointer is passed unchanged to the base constructor.
        /// </summary>
        internal unsafe ImportDataInfoE00(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn) { }

        /// <summary>
        /// 返回待导入数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
                }
                // Each read asks Module1.GetDatasetType for the native value and maps it through
                // DatasetTypeConvertor.ToDatasetType.
                return DatasetTypeConvertor.ToDatasetType(Module1.GetDatasetType(pFeatureClassDefn));
            }
        }

        /// <summary>
        /// 返回待导入数据中记录总数
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
                }
                // Comes straight from the native definition on every read.
                return Module1.GetRecordCount(pFeatureClassDefn);
            }
        }

        /// <summary>
        /// 得到数据集中字段的原始信息，该方法返回的字段数组只包含经过属性表字段过滤文件过滤后的字段
        /// </summary>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            // The disposal check is the only addition; GetSourceFieldInfos_base produces the
            // array.
            return this.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 获取目标数据集中字段信息。
        /// </summary>
        /// <returns>当前目标数据集中的字段信息数组。</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            return this.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置属性字段
        /// </summary>
        /// <param name="fieldinfos">指定的目标数据集中需要的字段集合</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            UGC.UGFeatureClassDefn* pFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            // A null array throws NullReferenceException here, before any field is cleared.
            int fieldnum = fieldinfos.Length;

            // Because the list is cleared first, the result is exactly the passed fields in array
            // order, and an empty array leaves no fields; two elements mean two allocate,
            // construct, copy, add, finish and delete rounds before the single Init.
            Module1.ResetFieldInfos(pFeatureClassDefn);
            for (int i = 0; i < fieldnum; i++)
            {
                OGDC.OgdcFieldInfo* pfieldinfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Every element gets its own 608-byte buffer from Module1.@new.
                OGDC.OgdcFieldInfo* pBuffer = (OGDC.OgdcFieldInfo*)Module1.@new(608ul);
                OGDC.OgdcFieldInfo* phFieldInfo;
                bool constructed = false;
                try
                {
                    phFieldInfo = pBuffer != null ? Module1.ConstructFieldInfo(pBuffer) : null;
                    constructed = true;
                }
                finally
                {
                    // The buffer is freed here only when ConstructFieldInfo throws, since
                    // constructed is set after it returns; the exception then propagates and Init
                    // is skipped.
                    if (!constructed)
                    {
                        Module1.delete((void*)pBuffer);
                    }
                }
                // Fills the new object from the element's native handle and adds it to the
                // definition.
                Module1.CopyFieldInfo(phFieldInfo, pfieldinfo);
                Module1.AddFieldInfo(pFeatureClassDefn, phFieldInfo);
                if (phFieldInfo != null)
                {
                    // The temporary is finished and then deleted within the same iteration.
                    Module1.FinishFieldInfo(phFieldInfo);
                    Module1.delete((void*)phFieldInfo);
                }
            }
            // Runs only after the full list has been rebuilt.
            this.Init();
        }

        /// <summary>
        /// 修改字段名称
        /// </summary>
        /// <param name="sourceFieldName">需要修改的字段的原名称</param>
        /// <param name="targetFieldName">字段修改后的名称</param>
        /// <returns>修改字段名称成功返回true,否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            // The U1 attribute marshals the bool return as one byte; ChangeFieldName_base does the
            // rename.
            return this.ChangeFieldName_base(sourceFieldName, targetFieldName);
        }

        /// <summary>
        /// 设置字段导入状态
        /// </summary>
        /// <param name="fieldName">	字段的名称</param>
        /// <param name="excludeField">是否剔除该字段</param>
        /// <returns>设置字段的名称成功时返回true,否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)]bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            // Arguments reach SetImportFieldState_base unchanged and its result is returned.
            return this.SetImportFieldState_base(fieldName, excludeField);
        }

        /// <summary>
        /// 交换两个字段的位置
        /// </summary>
        /// <param name="fieldName1">需要交换位置的字段名称之一</param>
        /// <param name="fieldName2">需要交换位置的字段名称之一</param>
        /// <returns>字段交换成功返回true,否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoE00", RS.GetString(RS.HasDisposed));
            }
            // ExchangeFieldOrder_base receives both names as given and decides success.
            return this.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
