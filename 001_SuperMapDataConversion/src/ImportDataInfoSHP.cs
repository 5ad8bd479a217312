/*
 * Reports a vector source's dataset type and record count and lets the caller rebuild, rename,
 * exclude and reorder the target table's fields. The object wraps a UGC.UGFeatureClassDefn pointer
 * stored in ImportDataInfo; a null pointer marks it as released. Every public member checks that
 * pointer first and throws ObjectDisposedException, then calls a Module1 native function or a
 * *_base method of the base class, so the native definition is the state all members share.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// SHP(矢量数据文件)数据的结果信息类
    /// </summary>
    /// <exception cref="T:System.ObjectDisposedException">
    /// 如果 ImportDataInfoSHP 已被释放，将产生此异常。
    /// </exception>
    public class ImportDataInfoSHP : ImportDataInfo
    {
        /// <summary>
        /// Passes the feature class definition pointer to the base constructor and keeps no state.
        /// </summary>
        internal unsafe ImportDataInfoSHP(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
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
                    throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
                }
                // Module1.GetDatasetType supplies the native type and
                // DatasetTypeConvertor.ToDatasetType maps it; the result is not cached.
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
                    throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
                }
                // Read from the native definition on every call.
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
            }
            // GetSourceFieldInfos_base builds the array once the pointer is known to be live.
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
            }
            // Reading Length on a null array throws NullReferenceException before ResetFieldInfos,
            // so the existing fields survive that case.
            int fieldnum = fieldinfos.Length;

            // The field list is cleared first, so it ends as exactly the passed elements in array
            // order; an empty array leaves it empty. Three elements give three allocate,
            // construct, copy, add, finish and delete rounds, then one Init.
            Module1.ResetFieldInfos(pFeatureClassDefn);
            for (int i = 0; i < fieldnum; i++)
            {
                OGDC.OgdcFieldInfo* pfieldinfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // A fresh 608-byte buffer is requested from Module1.@new for each element.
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
                    // The raw buffer is deleted here only if ConstructFieldInfo threw, because
                    // constructed is set after it returns; the exception then propagates and Init
                    // is never called.
                    if (!constructed)
                    {
                        Module1.delete((void*)pBuffer);
                    }
                }
                // The element's native data, reached through ugcHandle, fills the new object,
                // which is then added to the definition.
                Module1.CopyFieldInfo(phFieldInfo, pfieldinfo);
                Module1.AddFieldInfo(pFeatureClassDefn, phFieldInfo);
                if (phFieldInfo != null)
                {
                    // FinishFieldInfo runs before delete, releasing the temporary in the same
                    // pass.
                    Module1.FinishFieldInfo(phFieldInfo);
                    Module1.delete((void*)phFieldInfo);
                }
            }
            // Called a single time, after every element has been added.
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
            }
            // The U1 attribute marshals the bool return as one byte; ChangeFieldName_base performs
            // the rename.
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
            }
            // Forwards both arguments to SetImportFieldState_base and returns its result.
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
                throw new System.ObjectDisposedException("ImportDataInfoSHP", RS.GetString(RS.HasDisposed));
            }
            // ExchangeFieldOrder_base gets the two names unchanged and reports success.
            return this.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
