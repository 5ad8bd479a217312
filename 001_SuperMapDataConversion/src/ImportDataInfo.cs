/*
 * Exposes information about data found in GRIB files and in GJB-format files before import, backed
 * by native objects given to the ImportDataInfo base. The GRIB class returns raster size, pixel
 * format and resolution from base fields, and throws ObjectDisposedException once the base marks
 * the raster disposed. The GJB class works on a native feature-class definition pointer. Each of
 * its members first checks that pointer for null, then calls a native function or the matching
 * _base helper, and SetTargetFieldInfos rewrites the definition's target field list.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{ 
    /// <summary>
    /// 一个 GRIB 格式文件中的数据信息
    /// </summary>
    public class ImportDataInfoGRIB : ImportDataInfo
    {
        /// <summary>
        /// Hands the native raster info pointer to the base. The properties below read only base
        /// fields and the disposed flag, never this pointer directly.
        /// </summary>
        internal unsafe ImportDataInfoGRIB(UGC.RasterInfo* pUGRasterInfo)
            : base(pUGRasterInfo)
        {
        }

        /// <summary>
        /// 获取数据集信息的宽度
        /// </summary>
        public int Width
        {
            get
            {
                // Every getter in this class checks the disposed flag first, so a read after
                // disposal throws instead of returning the stored field.
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoGRIB", RS.GetString(RS.HasDisposed));
                }

                return this.m_width;
            }
        }

        /// <summary>
        /// 获取数据集信息的高度
        /// </summary>
        public int Height
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoGRIB", RS.GetString(RS.HasDisposed));
                }

                return this.m_height;
            }
        }

        /// <summary>
        /// 获取数据集信息的像素格式
        /// </summary>
        public PixelFormat PixelFormat
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoGRIB", RS.GetString(RS.HasDisposed));
                }

                return this.m_pixelFormat;
            }
        }

        /// <summary>
        /// 获取数据集信息的分辨率
        /// </summary>
        public double Resolution
        {
            get
            {
                if (this.m_rasterHasDisposed)
                {
                    throw new ObjectDisposedException("ImportDataInfoGRIB", RS.GetString(RS.HasDisposed));
                }

                return this.m_resolution;
            }
        }			
    }

    /// <summary>
    /// 所有1968和GJB 2006/9121格式文件中的数据信息类。
    /// </summary>
    public class ImportDataInfoGJB : ImportDataInfo
    {
        /// <summary>
        /// The pointer goes to the base, and every member below treats a null m_pUGFeatureClassDefn
        /// as a disposed object.
        /// </summary>
        internal unsafe ImportDataInfoGJB(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {
        }

        /// <summary>
        /// 获取数据集信息的对象类型。
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
                }

                // The native feature type is mapped to the managed DatasetType enum through
                // DatasetTypeConvertor.
                return DatasetTypeConvertor.ToDatasetType(ImportDataInfoNative.UGC_UGFeatureClassDefn_GetFeatureType(pUGFeatureClassDefn));
            }
        }	

        /// <summary>
        /// 获取数据集信息的记录数。
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = m_pUGFeatureClassDefn;
                
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
                }

                // The count is read from the native definition on every access; nothing is kept on
                // the managed side.
                return ImportDataInfoNative.UGC_UGFeatureClassDefn_GetRecordCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 获取待导入 GJB 格式文件中该 ImportDataInfoGJB 对象的源字段信息。
        /// </summary>
        /// <returns>FieldInfo[]，依次为要素字段的信息</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            // Delegates to the shared base helper once the pointer is known to be non-null.
            return GetSourceFieldInfos_base();
        }

        /// <summary>
        ///  获取将要导入 GJB 格式文件中的当前数据集信息的目标字段信息。
        /// </summary>
        ///  <returns>FieldInfo[]，依次为要素字段的信息</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            return GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置源字段信息到目标字段的对应关系。
        /// </summary>
        /// <param name="fieldinfos">指定的字段信息数组，FieldInfo[]，依次为要素字段的信息</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            UGC.UGFeatureClassDefn* pFeatureClassDefn = m_pUGFeatureClassDefn;
            if (pFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            // A null array throws NullReferenceException here. That happens after the disposal
            // check but before the native field list is cleared, so the definition is left as it
            // was.
            int count = fieldinfos.Length;
            // Clearing first makes the call a full replacement: with an empty array, the
            // definition ends with no target fields.
            ImportDataInfoNative.UGC_UGFeatureClassDefn_ClearInDatasetFields(pFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                // Each FieldInfo must carry a native field handle. Its contents are copied into a
                // fresh native field rather than added directly.
                OGDC.OgdcFieldInfo* pSourceField = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                OGDC.OgdcFieldInfo* pDesField = ImportDataInfoNative.OGDC_OgdcFieldInfo_New();

                ImportDataInfoNative.OGDC_OgdcFieldInfo_InitField(pDesField, pSourceField);
                ImportDataInfoNative.UGC_UGFeatureClassDefn_AddInDatasetField(m_pUGFeatureClassDefn, pDesField);

                // The temporary field is destroyed and deleted right after it is added, within the
                // same iteration.
                if (pDesField != null)
                {
                    ImportDataInfoNative.OGDC_OgdcFieldInfo_Destroy(pDesField);
                    ImportDataInfoNative.Delete(pDesField);
                }
            }

            // Runs once, after every field has been added, so it sees the complete new list.
            Init();
        }

        /// <summary>
        /// 修改目标字段信息到原字段信息的对应关系。
        /// </summary>
        /// <param name="oldName">String，要设置的目标字段信息</param> 
        /// <param name="newName">String，需要改变的目标字段到对应的原字段信息</param> 
        /// <returns>Boolean，如果修改成功返回 true，否则返回 false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(String oldName, String newName)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            return ChangeFieldName_base(oldName, newName);
        }

        /// <summary>
        /// 设置当前对象导入 GJB 格式文件中的指定字段的排除状态。
        /// </summary>
        /// <param name="fieldname">String，指定的目标字段名</param>
        /// <param name="excludeField">Boolean，true 表示排除指定字段，false 表示不排除该字段</param>
        /// <returns>Boolean，如果设置的字段存在，则设置成功边返回 true，否则返回 false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(String fieldname, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            return SetImportFieldState_base(fieldname, excludeField);
        }

        /// <summary>
        /// 获取当前对象导入 GJB 格式文件中的指定字段的排除状态。
        /// </summary>
        /// <param name="fieldName">String，指定的目标字段名</param>
        /// <returns>Boolean，如果 fieldName 字段被排除返回 true，否则返回 false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImportFieldState(String fieldName)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            return GetImportFieldState_base(fieldName);
        }

        /// <summary>
        /// 交换当前导入对象导入文件中的两个字段的目标地址。
        /// </summary>
        /// <param name="fieldName1">String，要交换的字段对象名称1</param>
        /// <param name="fieldName2">String，要交换的字段对象名称2</param>
        /// <returns>Boolean，如果交换成功返回 true，否则返回 false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(String fieldName1, String fieldName2)
        {
            if (m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB", RS.GetString(RS.HasDisposed));
            }

            // Like the other field operations, this returns whatever the base helper returns after
            // the disposal check.
            return ExchangeFieldOrder_base(fieldName1, fieldName2);
        }

    }		
}
