/*
 * Wraps a native feature-class definition for a GeoJSON source and exposes its dataset type,
 * record count and source and target field lists to callers setting up an import. Every member
 * first reads the base class's m_pUGFeatureClassDefn and throws ObjectDisposedException when it is
 * null, which marks the wrapper as disposed. Reads go straight to native helpers or to base
 * methods. SetTargetFieldInfos is the only writer: it replaces the definition's whole field list
 * and then calls the base's Init.
 */
using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入GeoJson格式文件对象类
    /// </summary>
    public class ImportDataInfoGeoJson : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoGeoJson(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {

        }

        /// <summary>
        /// 待导入的数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGeoJson", RS.GetString(RS.HasDisposed));
                }
                // The native dataset type is mapped to the managed DatasetType enum on each read.
                return DatasetTypeConvertor.ToDatasetType(UGCHelper.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        /// <summary>
        /// 待导入的记录数目
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGeoJson", RS.GetString(RS.HasDisposed));
                }
                // The count is fetched from the native definition each time and is not cached
                // here.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGeoJson", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGeoJson", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGeoJson", RS.GetString(RS.HasDisposed));
            }
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // A null array throws at the Length read, before anything is removed. Otherwise all
            // existing fields are removed first, so the definition ends up holding only the given
            // fields in array order, and an empty array leaves it with none.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Each field gets its own unmanaged buffer the size of one OgdcFieldInfo; if the
                // native constructor throws, the catch frees that buffer and rethrows, leaving
                // only the fields added before it.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // Copies the caller's field info, reached through its ugcHandle, into the fresh
                // buffer, so AddFieldInfo receives the copy and not the caller's object.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary is reset and its buffer freed in the same iteration, right
                    // after AddFieldInfo has used it.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }
            // Init runs once, after the whole field list has been rebuilt.
            Init();
        }
    }
}
