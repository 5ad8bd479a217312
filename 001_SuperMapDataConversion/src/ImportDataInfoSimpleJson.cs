using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入SimpleJson格式文件对象类
    /// </summary>
    public class ImportDataInfoSimpleJson : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoSimpleJson(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {

        }

        /// <summary>
        /// 待导入的数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            // Throws ObjectDisposedException once the native definition has been released.
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
                }
                // Maps the native type of the SimpleJson source to the managed enum.
                return DatasetTypeConvertor.ToDatasetType(UGCHelper.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        /// <summary>
        ///  待导入的记录数目
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {                
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
                }
                // The count is read from the native definition on every access.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            // This guard prevents base helpers from using a null native definition.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Reflects every edit to the target fields made through this inspector.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // Replaces the target field list with copies of the given fields, kept in array order.
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            // A null array throws before any change; an empty array clears the target fields.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // Removal happens first, so a failure later leaves only the fields already copied.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Reserves unmanaged memory for one native field, which is constructed in place.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    // A failed construction frees the block and rethrows the exception.
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // The caller's field is copied, so its ugcHandle stays owned by the caller.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary is released after it has been added, so the definition must
                    // hold its own copy.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }
            // Base state is rebuilt from the new native fields.
            Init();
        }

        /// <summary>
        /// 修改源数据集的属性字段名
        /// </summary>
        /// <param name="sourceFieldName">原属性字段名称</param>
        /// <param name="targetFieldName">修改后属性字段名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)SimpleJsonInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = SimpleJsonInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "SimpleJson";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoSimpleJson desinfo = new ImportDataInfoSimpleJson(info0);
        /// if (desinfo.ChangeFieldName("name", "name1"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingSimpleJson importSettingSimpleJson = new ImportSettingSimpleJson();
        ///     importSettingSimpleJson.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "SimpleJson\\test.txt";
        ///     importSettingSimpleJson.TargetDatasource = desDatasource;
        ///     importSettingSimpleJson.TargetDatasetName = "test";
        ///     importSettingSimpleJson.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingSimpleJson);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        /// 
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "SimpleJson\\log.txt"));</code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            // The rename is delegated to the base class after the disposal check.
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)SimpleJsonInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = SimpleJsonInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "SimpleJson";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoSimpleJson desinfo = new ImportDataInfoSimpleJson(info0);
        /// desinfo.SetImportFieldState("area", false);
        /// desinfo.SetImportFieldState("age", false);
        /// desinfo.SetImportFieldState("name", false);
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingSimpleJson importSettingSimpleJson = new ImportSettingSimpleJson();
        /// importSettingSimpleJson.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "SimpleJson\\test.txt";
        /// importSettingSimpleJson.TargetDatasource = desDatasource;
        /// importSettingSimpleJson.TargetDatasetName = "test";
        /// importSettingSimpleJson.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingSimpleJson);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// 
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// 
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "SimpleJson\\log.txt"));</code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            // excludeField is passed through as a one-byte boolean.
            return base.SetImportFieldState_base(fieldName, excludeField);
        }

        /// <summary>
        /// 是由切换指定导入字段的为位置
        /// </summary>
        /// <param name="fieldName1">字段一的名称</param>
        /// <param name="fieldName2">字段二的名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)SimpleJsonInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = SimpleJsonInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "SimpleJson";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoSimpleJson desinfo = new ImportDataInfoSimpleJson(info0);
        /// if (desinfo.ExchangeFieldOrder("area", "age"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingSimpleJson importSettingSimpleJson = new ImportSettingSimpleJson();
        ///     importSettingSimpleJson.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "SimpleJson\\test.txt";
        ///     importSettingSimpleJson.TargetDatasource = desDatasource;
        ///     importSettingSimpleJson.TargetDatasetName = "test";
        ///     importSettingSimpleJson.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingSimpleJson);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        /// 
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "SimpleJson\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "SimpleJson\\log.txt"));</code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoSimpleJson", RS.GetString(RS.HasDisposed));
            }
            // The base class swaps the two named fields and reports whether the swap succeeded.
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
