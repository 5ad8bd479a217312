/*
 * Exposes a native feature-class definition for a MAPGIS import: its dataset type, record count
 * and source and target fields. It also lets callers replace the target fields, rename fields,
 * swap two fields and set whether a field is imported. Every public member refuses to run once
 * m_pUGFeatureClassDefn is null, throwing ObjectDisposedException. SetTargetFieldInfos edits the
 * native definition field by field and then calls Init; the remaining members forward to base
 * helpers.
 */
using System;
using System.Text;
using SuperMap.Data;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// MAPGIS导入信息类。
    /// </summary>
    public class ImportDataInfoMAPGIS : ImportDataInfo
    {
        /// <summary>
        /// Internal constructor: the native definition pointer is handed to the base, which stores
        /// it.
        /// </summary>
        internal unsafe ImportDataInfoMAPGIS(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn) { }

        /// <summary>
        /// 返回MAPGIS数据集类型。
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
                }

                // DatasetTypeConvertor turns the native dataset-type code into DatasetType.
                return DatasetTypeConvertor.ToDatasetType(Module1.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        /// <summary>
        /// 返回数据表中的记录总数。
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
                }

                // No cached value; the native definition is queried on each get.
                return Module1.GetRecordCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 获取要导入的数据集的源属性表中的字段信息。
        /// </summary>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }
            return GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 返回目标数据集属性表中的字段（SmID 除外）的数组。
        /// </summary>
        /// <returns>数据集属性表中的字段数组。</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }

            return GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置导入MAPGIS到SuperMap UDB后的目标数据集的字段信息，包括字段的名称，字段的类型，默认值等。
        /// </summary>
        /// <param name="fieldinfos">需要设置的字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // pOgdcFieldInfo is the per-field temporary after construction; memory is the same
            // block before it.
            OGDC.OgdcFieldInfo* pOgdcFieldInfo;
            OGDC.OgdcFieldInfo* memory;
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;

            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }

            // Reading Length here, ahead of ResetFieldInfos, means a null argument throws before
            // the definition is changed.
            int length = fieldinfos.Length;
            // Done once before adding, so the final list is exactly the supplied fields in order;
            // with zero fields only the reset and Init take effect.
            Module1.ResetFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < length; i++)
            {
                // The managed FieldInfo's native object, taken from ugcHandle.
                OGDC.OgdcFieldInfo* pFieldInfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Allocates 608 bytes of native memory for ConstructFieldInfo to initialise in
                // place.
                memory = (OGDC.OgdcFieldInfo*)Module1.@new(608ul);
                bool constructed = false;
                try
                {
                    if (memory != null)
                    {
                        pOgdcFieldInfo = Module1.ConstructFieldInfo(memory);
                        constructed = true;
                    }
                    else
                    {
                        pOgdcFieldInfo = null;
                        constructed = true;
                    }
                }
                finally
                {
                    // Reached with constructed false only when ConstructFieldInfo threw, and then
                    // the unconstructed block is deleted so it is not leaked.
                    if (!constructed)
                    {
                        Module1.delete(memory);
                    }
                }

                // The caller's field serves only as the source of the copy; only the temporary is
                // passed to AddFieldInfo.
                Module1.CopyFieldInfo(pOgdcFieldInfo, pFieldInfo);

                Module1.AddFieldInfo(this.m_pUGFeatureClassDefn, pOgdcFieldInfo);

                // The temporary is finished before its memory is deleted, both inside the same
                // pass of the loop.
                if (pOgdcFieldInfo != null)
                {
                    Module1.FinishFieldInfo(pOgdcFieldInfo);
                    Module1.delete(pOgdcFieldInfo);
                }
            }
            // Init runs once, after the complete list has been added.
            this.Init();
        }

        /// <summary>
        /// 修改字段名称。
        /// </summary>
        /// <param name="sourceFieldName">原字段名</param>
        /// <param name="targetFieldName">新字段名</param>
        /// <returns>修改成功返回true，否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }

            // The one-byte boolean (UnmanagedType.U1) comes straight from ChangeFieldName_base.
            return ChangeFieldName_base(sourceFieldName, targetFieldName);
        }

        /// <summary>
        /// 设置某一字段是否需要导入
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="excludeField">是否需要导入</param>
        /// <returns>如果源文件中字段名存在，并且给属性赋值成功，那么返回true，否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }

            // excludeField is handed to SetImportFieldState_base without change.
            return SetImportFieldState_base(fieldName, excludeField);
        }

        /// <summary>
        /// 交换两个属性字段的值，用来调整字段的顺序。只有当两个字段都存在时才起作用
        /// </summary>
        /// <param name="fieldName1">字段名1</param>
        /// <param name="fieldName2">字段名2</param>
        /// <returns>如果两个字段均存在，那么交换字段值，调整字段顺序，返回true。否则返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoMAPGIS", RS.GetString(RS.HasDisposed));
            }

            // Returns whatever ExchangeFieldOrder_base reports.
            return ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
