/*
 * Reports the dataset type, record count and source and target field lists of one import item, all
 * read through a native feature-class definition pointer held by the base class. Each member
 * checks that pointer first and throws ObjectDisposedException when it is null, so a released
 * definition is reported as disposed instead of being dereferenced.
 */
using System;
using System.Text;
using SuperMap.Data;

namespace SuperMap.Data.Conversion
{
    internal class ImportDataInfoENCS57 : ImportDataInfo
    {

        /// <summary>
        /// The pointer goes straight to the base constructor, which keeps it in
        /// m_pUGFeatureClassDefn for the checks below.
        /// </summary>
        internal unsafe ImportDataInfoENCS57(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn) { }

        /// <summary>
        /// 返回数据集类型。
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoENCS57", RS.GetString(RS.HasDisposed));
                }

                // The native type code is translated by DatasetTypeConvertor into the public
                // DatasetType enum.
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
                    throw new ObjectDisposedException("ImportDataInfoENCS57", RS.GetString(RS.HasDisposed));
                }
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
                throw new ObjectDisposedException("ImportDataInfoENCS57", RS.GetString(RS.HasDisposed));
            }
            return GetSourceFieldInfos_base();
        }

        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoENCS57", RS.GetString(RS.HasDisposed));
            }

            // This class has no setter for target fields, so this list reflects only what the
            // native definition already holds.
            return GetTargetFieldInfos_base();
        }
    }
}
