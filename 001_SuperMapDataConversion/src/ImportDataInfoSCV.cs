/*
 * Describes one SMCV import item through a native feature-class definition kept by the base class:
 * its dataset type, record count and target fields, plus a way to replace the target fields. Every
 * member throws ObjectDisposedException when m_pUGFeatureClassDefn is null. SetTargetFieldInfos
 * resets the native field list, adds a native copy of each supplied field and finally calls Init.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// SMCV导入信息类。
    /// </summary>
    public class ImportDataInfoSCV : ImportDataInfo
    {
        /// <summary>
        /// The base constructor stores the native definition pointer that the members below test.
        /// </summary>
        internal unsafe ImportDataInfoSCV(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn) { }

        /// <summary>
        /// 返回SMCV数据集类型。
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportSettingSCV", RS.GetString(RS.HasDisposed));
                }

                // The native code is mapped to the public DatasetType by DatasetTypeConvertor.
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
                    throw new ObjectDisposedException("ImportSettingSCV", RS.GetString(RS.HasDisposed));
                }

                return Module1.GetRecordCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 返回目标数据集属性表中的字段（SmID 除外）的数组。
        /// </summary>
        /// <returns>数据集属性表中的字段数组。</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportSettingSCV", RS.GetString(RS.HasDisposed));
            }

            // This class offers no source-field getter, so callers see only the target list.
            return GetTargetFieldInfos_base();
        }

      

        /// <summary>
        /// 设置导入SMCV到SuperMap UDB后的目标数据集的字段信息，包括字段的名称，字段的类型，默认值等。
        /// </summary>
        /// <param name="fieldinfos">需要设置的字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            OGDC.OgdcFieldInfo* pOgdcFieldInfo;
            OGDC.OgdcFieldInfo* memory;
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;

            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportSettingSCV", RS.GetString(RS.HasDisposed));
            }

            // Length is read before the reset, so a null array throws without changing the
            // definition.
            int length = fieldinfos.Length;
            // The reset comes first, so the supplied fields replace the list in array order; an
            // empty array leaves only the reset and Init.
            Module1.ResetFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < length; i++)
            {
                OGDC.OgdcFieldInfo* pFieldInfo = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Native block of 608 bytes, initialised in place by ConstructFieldInfo.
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
                    // Only a throwing ConstructFieldInfo leaves constructed false, and the raw
                    // block is then released.
                    if (!constructed)
                    {
                        Module1.delete(memory);
                    }
                }

                Module1.CopyFieldInfo(pOgdcFieldInfo, pFieldInfo);

                // Only the temporary copy is added; the caller's handle served only as the copy
                // source.
                Module1.AddFieldInfo(this.m_pUGFeatureClassDefn, pOgdcFieldInfo);

                // Each temporary is finished and deleted in the pass that created it.
                if (pOgdcFieldInfo != null)
                {
                    Module1.FinishFieldInfo(pOgdcFieldInfo);
                    Module1.delete(pOgdcFieldInfo);
                }
            }

            // Runs once, after the whole list is in place.
            this.Init();
        }
    }
}
