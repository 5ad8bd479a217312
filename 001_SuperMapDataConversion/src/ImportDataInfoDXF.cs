/*
 * Reports a vector source's dataset type and record count and lets the caller edit the target
 * table: the target names of the "Layer" and "Elevation" fields, field exclusion, field order and
 * the whole field list. It wraps a UGC.UGFeatureClassDefn pointer stored in the base
 * ImportDataInfo, and a null pointer means the object was released. Every public member checks
 * that pointer first and throws ObjectDisposedException, then hands the work to a *_base method in
 * the base class or to a Module1 native call, so the native definition is the shared state.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// DXF 数据的结果信息类
    /// </summary>
    /// <exception cref="T:System.ObjectDisposedException">
    /// 如果 ImportDataInfoDXF 已被释放，将产生此异常。
    /// </exception>
    public class ImportDataInfoDXF : ImportDataInfo
    {
        /// <summary>
        /// Hands the native definition pointer to the base constructor and adds no state.
        /// </summary>
        internal unsafe ImportDataInfoDXF(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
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
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // The native dataset type from Module1.GetDatasetType is converted by
                // DatasetTypeConvertor.ToDatasetType on each read; nothing is cached here.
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
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // Queried from the native definition every time the property is read.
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
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // m_targetFieldNames is indexed by the source field name, the same "Layer" key the
                // setter passes to ChangeFieldName as oldName, so both accessors address one
                // field.
                return this.m_targetFieldNames["Layer"];
            }
            set
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // Setting "LayerName", for example, calls ChangeFieldName("Layer", "LayerName");
                // the setter ignores whether the rename succeeded, and ChangeFieldName checks
                // disposal again.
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
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // Uses the source name "Elevation" as the key, matching the oldName the setter
                // passes below.
                return this.m_targetFieldNames["Elevation"];
            }
            set
            {
                if (this.m_pUGFeatureClassDefn == null)
                {
                    throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
                }
                // Renames the "Elevation" source field through ChangeFieldName and discards its
                // boolean result.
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
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // GetSourceFieldInfos_base builds the array; this wrapper contributes only the
            // disposal check.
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
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // Delegates to GetTargetFieldInfos_base once the pointer is known to be non-null.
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
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // fieldinfos.Length is read before ResetFieldInfos, so a null array throws
            // NullReferenceException while the old fields are still in place.
            int fieldnum = fieldinfos.Length;

            // After the reset the definition holds only what the loop adds, in array order; with
            // three elements there are three allocate, construct, copy, add, finish and delete
            // rounds, then one Init.
            Module1.ResetFieldInfos(pFeatureClassDefn);
            for (int i = 0; i < fieldnum; i++)
            {
                OGDC.OgdcFieldInfo* pfieldinfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // A new 608-byte native buffer is requested per element; ConstructFieldInfo builds
                // the field object inside it only when the buffer is non-null.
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
                    // If ConstructFieldInfo throws, constructed is still false and the bare buffer
                    // is deleted here before the exception leaves the method.
                    if (!constructed)
                    {
                        Module1.delete((void*)pBuffer);
                    }
                }
                // The element's native field data, taken from its ugcHandle, is copied into the
                // new object before it is added to the definition.
                Module1.CopyFieldInfo(phFieldInfo, pfieldinfo);
                Module1.AddFieldInfo(pFeatureClassDefn, phFieldInfo);
                if (phFieldInfo != null)
                {
                    // FinishFieldInfo runs before delete, and both happen in the same iteration,
                    // so no temporary outlives its loop pass.
                    Module1.FinishFieldInfo(phFieldInfo);
                    Module1.delete((void*)phFieldInfo);
                }
            }
            // Called once after the loop; an exception earlier in the method skips it.
            this.Init();
        }

        /// <summary>
        /// 修改字段名称
        /// </summary>
        /// <param name="oldName">修改字段名称前的字段名</param>
        /// <param name="newName">修改字段名称后的字段名</param>
        /// <returns>如果修改成功则返回true，否则为false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string oldName, string newName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // The U1 attribute marshals the bool as a single byte; ChangeFieldName_base performs
            // the rename and supplies the result.
            return this.ChangeFieldName_base(oldName, newName);
        }

        /// <summary>
        /// 设置字段导入状态
        /// </summary>
        /// <param name="fieldname">字段名称</param>
        /// <param name="excludeField">是否剔除该字段 如果想剔除该字段则设为true.相反则为false</param>
        /// <returns>如果设置成功则返回true，否则为false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldname, [MarshalAs(UnmanagedType.U1)]bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // fieldname and excludeField go unchanged to SetImportFieldState_base.
            return this.SetImportFieldState_base(fieldname, excludeField);
        }

        /// <summary>
        /// 获取字段的导入状态
        /// </summary>
        /// <param name="fieldName">字段名称</param>
        /// <returns>剔除该字段返回true,否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public  unsafe bool GetImportFieldState(string fieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // Same disposal guard, then the state comes from GetImportFieldState_base.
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
                throw new System.ObjectDisposedException("ImportDataInfoDXF", RS.GetString(RS.HasDisposed));
            }
            // ExchangeFieldOrder_base swaps the two named fields and its boolean result is
            // returned as is.
            return this.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
