using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入GPKG格式文件对象类
    /// </summary>
    public class ImportDataInfoGPKG : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoGPKG(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {

        }

        /// <summary>
        /// 待导入的数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            // Throws ObjectDisposedException when the native feature class definition has already
            // been released.
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
                }
                // Converts the native dataset type of the GPKG source into the managed enum.
                return DatasetTypeConvertor.ToDatasetType(UGCHelper.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        /// <summary>
        /// 可导入的记录数目
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
                }
                // Reads the record count from the native definition each time the property is
                // accessed.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            // This guard stops base helpers from dereferencing a null native definition.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Returns the target fields as they stand after any rename, exclusion, reordering or
            // replacement.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // Replaces all target fields: existing native fields are removed, then copies of the
            // given fields are added in array order.
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            // A null argument throws here before the fields are removed; an empty array leaves the
            // target with no fields.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // The definition is cleared first, so an exception part way through leaves only the
            // fields already copied.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Unmanaged memory is reserved for one native field so it can be constructed in
                // place.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    // If construction fails, the block is freed and the exception rethrown, so
                    // nothing leaks.
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // The caller's native field is copied, so the caller keeps ownership of its own
                // FieldInfo handle.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary copy is destroyed and freed once it has been added, so
                    // AddFieldInfo must keep its own copy.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }

            // Managed base state is refreshed to match the rebuilt native field list.
            Init();
        }

        /// <summary>
        /// 修改源数据集的属性字段
        /// </summary>
        /// <param name="sourceFieldName">原属性字段名称</param>
        /// <param name="targetFieldName">修改后的属性字段名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)GPKGInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = GPKGInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "GPKG";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoGPKG desinfo = new ImportDataInfoGPKG(info0);
        /// if (desinfo.ChangeFieldName("ShortText", "ShortText1"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingGPKG importSettingGPKG = new ImportSettingGPKG();
        ///     importSettingGPKG.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "GPKG\\ShortTest.gpkg";
        ///     importSettingGPKG.TargetDatasource = desDatasource;
        ///     importSettingGPKG.TargetDatasetName = "ShortTest";
        ///     importSettingGPKG.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingGPKG);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        ///     result = desDatasource.Import(inSet, option);
        ///     Assert.IsNull(result.Exception);
        /// }
        /// else
        /// {
        ///     Assert.IsTrue(false);
        /// }
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "GPKG\\log.txt"));</code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            // The rename is delegated to the base class after the disposal check.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            return base.ChangeFieldName_base(sourceFieldName, targetFieldName);
        }

        /// <summary>
        /// 设置待导入的属性字段的状态
        /// </summary>
        /// <param name="fieldName">属性字段的名称</param>
        /// <param name="excludeField">是否需要该字段</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)GPKGInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = GPKGInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "GPKG";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoGPKG desinfo = new ImportDataInfoGPKG(info0);
        /// desinfo.SetImportFieldState("Blob", false);
        /// desinfo.SetImportFieldState("Text", false);
        /// desinfo.SetImportFieldState("NormalInt", false);
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingGPKG importSettingGPKG = new ImportSettingGPKG();
        /// importSettingGPKG.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "GPKG\\ShortTest.gpkg";
        /// importSettingGPKG.TargetDatasource = desDatasource;
        /// importSettingGPKG.TargetDatasetName = "ShortTest";
        /// importSettingGPKG.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingGPKG);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// 
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "GPKG\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            // excludeField is passed through unchanged as a one-byte boolean.
            return base.SetImportFieldState_base(fieldName, excludeField);
        }

        /// <summary>
        /// 是由切换指定导入字段的为位置
        /// </summary>
        /// <param name="fieldName1">指定字段1</param>
        /// <param name="fieldName2">指定字段2</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)GPKGInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = GPKGInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "GPKG";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoGPKG desinfo = new ImportDataInfoGPKG(info0);
        /// if (desinfo.ExchangeFieldOrder("Blob", "Text"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingGPKG importSettingGPKG = new ImportSettingGPKG();
        ///     importSettingGPKG.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "GPKG\\ShortTest.gpkg";
        ///     importSettingGPKG.TargetDatasource = desDatasource;
        ///     importSettingGPKG.TargetDatasetName = "ShortTest";
        ///     importSettingGPKG.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingGPKG);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        ///     result = desDatasource.Import(inSet, option);
        ///     Assert.IsNull(result.Exception);
        /// }
        /// else
        /// {
        ///     Assert.IsTrue(false);
        /// }
        /// 
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "GPKG\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "GPKG\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGPKG", RS.GetString(RS.HasDisposed));
            }
            // The base class swaps the two named fields and returns whether it succeeded.
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
