using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入OSM格式文件对象类
    /// </summary>
    public class ImportDataInfoOSM : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoOSM(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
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
                    throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
                }
                // Maps the native dataset type of the OSM source to the managed enum.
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
                    throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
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
            // This guard keeps base helpers from dereferencing a null native definition.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Reflects the target field layout after every edit made through this inspector.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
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
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            // A null array throws before any change; an empty array removes every target field.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // Clearing comes first, so a failure later in the loop leaves only the fields added up
            // to that point.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);

            for (int i = 0; i < count; i++)
            {
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Reserves native memory for one field, which is then constructed in place.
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

                // The caller's field is copied, so ownership of its handle stays with the caller.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn, pField);

                if (pField != null)
                {
                    // The temporary is released after it has been added, so the definition must
                    // keep a separate copy.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                pField = null;

            }
            // Base state is rebuilt from the new native fields.
            Init();
        }

        /// <summary>
        /// 修改指定字段名
        /// </summary>
        /// <param name="oldName">修改前字段名称</param>
        /// <param name="newName">修改后字段名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OSMInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = (DatasourceConnection)OSMInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "OSM";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOSM desinfo = new ImportDataInfoOSM(info0);
        /// if (desinfo.ChangeFieldName("ele", "ele1"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingOSM importSettingOSM = new ImportSettingOSM();
        ///     importSettingOSM.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OSM\\TestLine.osm";
        ///     importSettingOSM.TargetDatasource = desDatasource;
        ///     importSettingOSM.TargetDatasetName = "TestLine";
        ///     importSettingOSM.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingOSM);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt";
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OSM\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string oldName, string newName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            // The rename is delegated to the base class after the disposal check.
            return base.ChangeFieldName_base(oldName, newName);
        }

        /// <summary>
        /// 设置待导入的属性字段的状态
        /// </summary>
        /// <param name="fieldname">属性字段的名称</param>
        /// <param name="excludeField">是否需要该字段</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OSMInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = (DatasourceConnection)OSMInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "OSM";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOSM desinfo = new ImportDataInfoOSM(info0);
        /// desinfo.SetImportFieldState("access", false);
        /// desinfo.SetImportFieldState("barrier", false);
        /// desinfo.SetImportFieldState("bicycle", false);
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingOSM importSettingOSM = new ImportSettingOSM();
        /// importSettingOSM.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OSM\\TestLine.osm";
        /// importSettingOSM.TargetDatasource = desDatasource;
        /// importSettingOSM.TargetDatasetName = "TestLine";
        /// importSettingOSM.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingOSM);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OSM\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldname, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            // excludeField is passed through as a one-byte boolean.
            return base.SetImportFieldState_base(fieldname, excludeField);
        }

        /// <summary>
        /// 获取待导入的属性字段的状态
        /// </summary>
        /// <param name="fieldName">属性字段的名称</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OSMInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = (DatasourceConnection)OSMInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "OSM";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOSM desinfo = new ImportDataInfoOSM(info0);
        /// Assert.IsTrue(desinfo.SetImportFieldState("access", false));
        /// Assert.IsTrue(desinfo.SetImportFieldState("attribution", false));
        /// Assert.IsTrue(desinfo.SetImportFieldState("bicycle", false));
        /// Assert.IsFalse(desinfo.GetImportFieldState("access"));
        /// Assert.IsFalse(desinfo.GetImportFieldState("attribution"));
        /// Assert.IsFalse(desinfo.GetImportFieldState("bicycle"));
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingOSM importSettingOSM = new ImportSettingOSM();
        /// importSettingOSM.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OSM\\TestLine.osm";
        /// importSettingOSM.TargetDatasource = desDatasource;
        /// importSettingOSM.TargetDatasetName = "TestLine";
        /// importSettingOSM.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingOSM);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OSM\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>返回属性字段是否有效，true为有效，false无效</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImportFieldState(string fieldName)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            // Returns the state the base class keeps for this field name.
            return base.GetImportFieldState_base(fieldName);
        }

        /// <summary>
        /// 是由切换指定导入字段的为位置
        /// </summary>
        /// <param name="fieldName1">指定字段1</param>
        /// <param name="fieldName2">指定字段2</param>
        /// <remarks>
        /// 例如：
        /// <code>
        /// UGDataSourceInfo info0 = (UGDataSourceInfo)OSMInfoPackage.GetDatasetSourceInfo();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = (DatasourceConnection)OSMInfoPackage.GetDatasourceConnection();
        /// conn.Alias = "OSM";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoOSM desinfo = new ImportDataInfoOSM(info0);
        /// if (desinfo.ExchangeFieldOrder("access", "attribution"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingOSM importSettingOSM = new ImportSettingOSM();
        ///     importSettingOSM.SourceFilePath = UGDataStringInfo.GetSourceFilePath() + "OSM\\TestLine.osm";
        ///     importSettingOSM.TargetDatasource = desDatasource;
        ///     importSettingOSM.TargetDatasetName = "TestLine";
        ///     importSettingOSM.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingOSM);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt";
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
        /// Assert.IsTrue(CompareStringInfo.IsSameFile(UGDataStringInfo.GetResultFilePath() + "OSM\\log.txt", UGDataStringInfo.GetBaseLineFilePath() + "OSM\\log.txt"));
        /// </code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoOSM", RS.GetString(RS.HasDisposed));
            }
            // The base class swaps the two named fields and reports the result.
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
