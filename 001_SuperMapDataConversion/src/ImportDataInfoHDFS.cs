using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入HDFS格式文件对象类
    /// </summary>
    public class ImportDataInfoHDFS : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoHDFS(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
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
                    throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
                }
                // Maps the native type of the HDFS source to the managed enum.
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
                    throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
                }
                // The count is read live from native code.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos()
        {
            // This guard stops base helpers from running on a disposed inspector.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Returns the target fields after any rename, exclusion, reordering or replacement.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // Fully replaces the target fields with copies of the given ones, kept in array order.
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
            }
            // A null array throws before anything changes; an empty array clears every target
            // field.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // Removal comes first, so an exception part way through leaves a partial list.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Allocates unmanaged memory for one native field, which is constructed in place.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    // If construction fails, the block is freed and the exception rethrown.
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // The caller's field is copied, not attached.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary is released after it has been added, so the definition must
                    // keep its own copy.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }
            // Managed base state is refreshed to match the new field list.
            Init();
        }

        /// <summary>
        /// 修改源数据集属性字段名
        /// </summary>
        /// <param name="sourceFieldName">原字段名称</param>
        /// <param name="targetFieldName">修改后字段名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)HDFSInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = HDFSInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "HDFS";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoHDFS desinfo = new ImportDataInfoHDFS(info0);
        /// if (desinfo.ChangeFieldName("str", "str1"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingHDFS importSettingHDFS = new ImportSettingHDFS();
        ///     importSettingHDFS.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "HDFSTest.txt";
        ///     importSettingHDFS.TargetDatasource = desDatasource;
        ///     importSettingHDFS.TargetDatasetName = "HDFStest";
        ///     importSettingHDFS.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingHDFS);
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt";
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "HDFS\\log.txt"));</code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string sourceFieldName, string targetFieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
            }
            // The rename is delegated to the base class once the disposal check passes.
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)HDFSInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = HDFSInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "HDFS";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoHDFS desinfo = new ImportDataInfoHDFS(info0);
        /// desinfo.SetImportFieldState("0", false);
        /// desinfo.SetImportFieldState("int", false);
        /// desinfo.SetImportFieldState("double", false);
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingHDFS importSettingHDFS = new ImportSettingHDFS();
        /// importSettingHDFS.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "HDFSTest.txt";
        /// importSettingHDFS.TargetDatasource = desDatasource;
        /// importSettingHDFS.TargetDatasetName = "HDFStest";
        /// importSettingHDFS.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingHDFS);
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// 
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// 
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "HDFS\\log.txt"));</code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldName, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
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
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)HDFSInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = HDFSInfoPackage.GetDatasetOpenOption_Conn();
        /// conn.Alias = "HDFS";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoHDFS desinfo = new ImportDataInfoHDFS(info0);
        /// if (desinfo.ExchangeFieldOrder("0", "1"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingHDFS importSettingHDFS = new ImportSettingHDFS();
        ///     importSettingHDFS.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "HDFSTest.txt";
        ///     importSettingHDFS.TargetDatasource = desDatasource;
        ///     importSettingHDFS.TargetDatasetName = "HDFStest";
        ///     importSettingHDFS.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingHDFS);
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt";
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "HDFS\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "HDFS\\log.txt"));</code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoHDFS", RS.GetString(RS.HasDisposed));
            }
            // The base class swaps the two fields and reports whether it succeeded.
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
