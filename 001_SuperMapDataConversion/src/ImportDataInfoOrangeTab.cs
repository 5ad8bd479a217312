using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入OraneTab格式文件对象类
    /// </summary>
    public class ImportDataInfoOrangeTab : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoOrangeTab(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {

        }

        /// <summary>
        /// 待导入的数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            // Throws ObjectDisposedException once the native definition pointer has been cleared.
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
                }
                // Maps the native dataset type of the OrangeTab source to the managed enum.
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
                    throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
                }
                // Reads the count from native code on every access, never from a cache.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            // This guard keeps base helpers from running after disposal.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Target fields reflect every edit made through this inspector.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // Fully replaces the target field list with copies of the given fields, kept in array
            // order.
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
            }
            // A null array throws before anything changes; an empty array clears all target
            // fields.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // Removal happens first, so a failure in a later iteration leaves a partial list
            // behind.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // A native field is allocated in unmanaged memory and constructed in place.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    // On a failed construction the raw block is freed and the exception rethrown.
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // The caller's field is copied rather than attached, so its ugcHandle stays owned
                // by the caller.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary is released right after it has been added, so the definition
                    // must keep its own copy.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }
            // The base class rebuilds its state from the new native fields.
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OrangeTabInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = OrangeTabInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "OrangeTab";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOrangeTab desinfo = new ImportDataInfoOrangeTab(info0);
        /// if (desinfo.ChangeFieldName("langField", "langField1"))
        /// {
        ///     ImportSettingOrangeTab importSettingOrangeTab = new ImportSettingOrangeTab();
        ///     importSettingOrangeTab.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OrangeTab\\OrangeTabTest.TAB";
        ///     importSettingOrangeTab.TargetDatasource = desDatasource;
        ///     importSettingOrangeTab.TargetDatasetName = "OrangeTabTest1";
        ///     importSettingOrangeTab.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingOrangeTab);
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        /// 
        ///     ImportResult result = desDatasource.Import(inSet, option);
        /// }
        /// else
        /// {
        ///     Assert.IsTrue(false);
        /// }
        /// 
        /// erroinfo = info0.ErrorMessage;
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OrangeTab\\log.txt"));
        /// info0.Close();
        /// conn0.Close();</code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            // The rename is delegated to the base class once the disposal check passes.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OrangeTabInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = OrangeTabInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "OrangeTab";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// bool flag;
        /// ImportDataInfoOrangeTab desinfo = new ImportDataInfoOrangeTab(info0);
        /// desinfo.SetImportFieldState("caField", true);
        /// desinfo.SetImportFieldState("dataField", true);
        /// desinfo.SetImportFieldState("memoField1", true);
        /// ImportSettingOrangeTab importSettingOrangeTab = new ImportSettingOrangeTab();
        /// importSettingOrangeTab.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OrangeTab\\OrangeTabTest.TAB";
        /// importSettingOrangeTab.TargetDatasource = desDatasource;
        /// importSettingOrangeTab.TargetDatasetName = "OrangeTabTest1";
        /// importSettingOrangeTab.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingOrangeTab);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// 
        /// ImportResult result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OrangeTab\\log.txt"));</code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
            }
            // Passes excludeField through to the base class as a one-byte boolean.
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OrangeTabInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = OrangeTabInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "OrangeTab";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOrangeTab desinfo = new ImportDataInfoOrangeTab(info0);
        /// if (desinfo.ExchangeFieldOrder("caField", "floField"))
        /// {
        ///     ImportSettingOrangeTab importSettingOrangeTab = new ImportSettingOrangeTab();
        ///     importSettingOrangeTab.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OrangeTab\\OrangeTabTest.TAB";
        ///     importSettingOrangeTab.TargetDatasource = desDatasource;
        ///     importSettingOrangeTab.TargetDatasetName = "OrangeTabTest1";
        ///     importSettingOrangeTab.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingOrangeTab);
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        /// 
        ///     ImportResult result = desDatasource.Import(inSet, option);
        ///     Assert.IsNull(result.Exception);
        /// }
        /// else
        /// {
        ///     Assert.IsTrue(false);
        /// }
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OrangeTab\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OrangeTab\\log.txt"));</code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOrangeTab", RS.GetString(RS.HasDisposed));
            }
            // The base class performs the swap and reports whether it succeeded.
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
