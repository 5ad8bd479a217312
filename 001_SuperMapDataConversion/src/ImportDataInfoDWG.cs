/*
 * Describes a vector source before import and lets the caller shape the target table: dataset
 * type, record count, the target names of the "Layer" and "Elevation" fields, and which fields are
 * kept, renamed, reordered or replaced. The object wraps a UGC.UGFeatureClassDefn pointer held in
 * the base ImportDataInfo, and a null pointer there means it has been released. Every public
 * member tests that pointer first and throws ObjectDisposedException. The members then delegate to
 * a *_base method or a Module1 call, so the native definition is the state they all read and
 * change.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// AutoCad DWG文件数据的结果信息类
    /// </summary>
    /// <exception cref="T:System.ObjectDisposedException">
    /// 如果 ImportDataInfoDWG 已被释放，将产生此异常。
    /// </exception>
    public class ImportDataInfoDWG : ImportDataInfo
    {
        /// <summary>
        /// The feature class definition pointer goes straight to the base constructor; this class
        /// adds no fields of its own.
        /// </summary>
        internal unsafe ImportDataInfoDWG(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn) { }

        /// <summary>
        /// 返回待导入数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                // The pointer is read once into a local so the null test and the native call use
                // the same value.
                UGC.UGFeatureClassDefn* pFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // Module1.GetDatasetType reads the native type and
                // DatasetTypeConvertor.ToDatasetType maps it to the managed enum; nothing is
                // cached, so each read queries the definition again.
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
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // Read from the native definition on every call rather than stored in this object.
                return Module1.GetRecordCount(pFeatureClassDefn);
            }
        }

        /// <summary>
        /// 获取或设置目标数据集图层名称属性字段名
        /// </summary>
        public unsafe string LayerNameField
        {
            get
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // The lookup key is a source field name, the same one the setter passes to
                // ChangeFieldName as the name to change, so this pair reads and writes the target
                // name of the source field "Layer".
                return this.m_targetFieldNames["Layer"];
            }
            set
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // For example, setting "LayerName" runs ChangeFieldName("Layer", "LayerName"); the
                // setter drops the boolean result, and ChangeFieldName repeats the disposal check.
                this.ChangeFieldName("Layer", value);
            }
        }

        /// <summary>
        /// 获取或设置目标数据集图层中高程属性字段名
        /// </summary>
        public unsafe string ElevationNameField
        {
            get
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // Keyed by the source name "Elevation", which the setter below also passes to
                // ChangeFieldName as the old name.
                return this.m_targetFieldNames["Elevation"];
            }
            set
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
                }
                // Renames through ChangeFieldName with "Elevation" as the old name; as with
                // LayerNameField, the success result is not returned.
                this.ChangeFieldName("Elevation", value);
            }
        }

        /// <summary>
        /// 得到数据集中字段的原始信息，该方法返回的字段数组只包含经过属性表字段过滤文件过滤后的字段
        /// </summary>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            // Only the disposal check and the class-specific exception are added here;
            // GetSourceFieldInfos_base builds the array.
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
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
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
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            // A null array throws NullReferenceException here, before ResetFieldInfos runs, so the
            // existing fields are left as they were.
            int fieldnum = fieldinfos.Length;

            // Clearing first means the definition ends with exactly the passed fields in array
            // order, and an empty array leaves none. Two elements, for example, give
            // ResetFieldInfos, then two rounds of allocate, construct, copy, add, finish and
            // delete, then one Init.
            Module1.ResetFieldInfos(pFeatureClassDefn);
            for (int i = 0; i < fieldnum; i++)
            {
                OGDC.OgdcFieldInfo* pfieldinfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Each element gets a fresh 608-byte buffer from Module1.@new, which
                // ConstructFieldInfo turns into a field info object below.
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
                    // constructed turns true only after ConstructFieldInfo returns, so the raw
                    // buffer is freed here only when construction throws; the exception still
                    // propagates, and the later elements and Init are skipped.
                    if (!constructed)
                    {
                        Module1.delete((void*)pBuffer);
                    }
                }
                // The element's native data, reached through its ugcHandle, is copied into the new
                // object, which is then added to the definition.
                Module1.CopyFieldInfo(phFieldInfo, pfieldinfo);
                Module1.AddFieldInfo(pFeatureClassDefn, phFieldInfo);
                if (phFieldInfo != null)
                {
                    // The temporary belongs to this iteration: FinishFieldInfo runs on it first,
                    // then delete releases its memory before the next element.
                    Module1.FinishFieldInfo(phFieldInfo);
                    Module1.delete((void*)phFieldInfo);
                }
            }

            // Runs once, after the whole list is rebuilt; if an earlier step throws, it is not
            // reached.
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
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            // The U1 attribute marshals the bool result as one byte; the rename itself happens in
            // ChangeFieldName_base.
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
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            // Both arguments pass unchanged to SetImportFieldState_base, whose boolean result is
            // returned.
            return this.SetImportFieldState_base(fieldName, excludeField);
        }

        /// <summary>
        /// 获取字段是否被剔除
        /// </summary>
        /// <param name="fieldName">	字段的名称</param>
        /// <returns>返回字段是否被剔除 返回true说明该字段被剔除 返回false说明该字段没有被剔除</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImportFieldState(string fieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            return this.GetImportFieldState_base(fieldName);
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
                throw new System.ObjectDisposedException("ImportDataInfoDWG", RS.GetString(RS.HasDisposed));
            }
            // Both names reach ExchangeFieldOrder_base as given; its boolean result tells whether
            // the swap succeeded.
            return this.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
