using System;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导入GJB9121格式文件对象类
    /// </summary>
    public class ImportDataInfoGJB9121 : ImportDataInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pUGFeatureClassDefn">待导入要素类的定义指针</param>
        internal unsafe ImportDataInfoGJB9121(UGC.UGFeatureClassDefn* pUGFeatureClassDefn)
            : base(pUGFeatureClassDefn)
        {

        }

        /// <summary>
        /// 待导入的数据集的类型
        /// </summary>
        public unsafe DatasetType DatasetType
        {
            // Throws ObjectDisposedException once the native feature class definition pointer has
            // been cleared, so the type is never read through a released handle.
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
                }
                // The native dataset type code is mapped to the managed DatasetType enum; the
                // pointer is copied to a local first so the null check and the native call both
                // use the same value.
                return DatasetTypeConvertor.ToDatasetType(UGCHelper.GetDatasetType(pUGFeatureClassDefn));
            }
        }

        /// <summary>
        ///  能导入的记录数目
        /// </summary>
        public unsafe int RecordCount
        {
            get
            {
                UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
                if (pUGFeatureClassDefn == null)
                {
                    throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
                }
                // The count comes straight from the native definition on every read, so it
                // reflects whatever the native side holds at the time of the call.
                return UGCHelper.GetFeatureCount(pUGFeatureClassDefn);
            }
        }

        /// <summary>
        /// 待导入数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetSourceFieldInfos() 
        {
            // Every public member repeats this guard so a disposed inspector fails with
            // ObjectDisposedException instead of passing a null pointer to native code.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            // The work is delegated to the base class, which builds the managed FieldInfo array
            // from the shared native definition.
            return base.GetSourceFieldInfos_base();
        }

        /// <summary>
        /// 目标数据集的属性字段信息数组
        /// </summary>
        /// <returns>属性字段信息数组</returns>
        public unsafe FieldInfo[] GetTargetFieldInfos()
        {
            // Target fields can differ from source fields after rename, exclusion, reordering or
            // replacement, so callers should read them again after any such change.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            return base.GetTargetFieldInfos_base();
        }

        /// <summary>
        /// 设置目标数据集的属性字段信息数组
        /// </summary>
        /// <param name="fieldinfos">需要设置的属性字段信息数组</param>
        public unsafe void SetTargetFieldInfos(FieldInfo[] fieldinfos)
        {
            // Replaces the whole target field list: every existing native field is removed first,
            // then one native copy of each given FieldInfo is added in array order.
            UGC.UGFeatureClassDefn* pUGFeatureClassDefn = this.m_pUGFeatureClassDefn;
            if (pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            // A null array throws NullReferenceException here, after the disposal check and before
            // any native field has been removed; an empty array clears all target fields.
            int count = fieldinfos.Length;
            OGDC.OgdcFieldInfo* pField = null;
            // Fields are removed before any new ones are added. If a later step throws, the
            // definition keeps only the fields added so far.
            UGC.UGFeatureClassDefn.RemoveFieldInfos(pUGFeatureClassDefn);
            for (int i = 0; i < count; i++)
            {
                // Each FieldInfo must wrap a live native OgdcFieldInfo through ugcHandle, because
                // its contents are copied into new native memory.
                OGDC.OgdcFieldInfo* pTemp = (OGDC.OgdcFieldInfo*)fieldinfos[i].ugcHandle;
                // Unmanaged memory the size of the native struct is allocated so the native
                // constructor can run in place on it.
                OGDC.OgdcFieldInfo* pNewField = (OGDC.OgdcFieldInfo*)Marshal.AllocHGlobal(sizeof(OGDC.OgdcFieldInfo));
                try
                {
                    // If the in-place constructor throws, the raw block is freed below and the
                    // exception is rethrown, so the allocation does not leak.
                    pField = OGDC.OgdcFieldInfo.Construct(pNewField);
                }
                catch
                {
                    Marshal.FreeHGlobal((IntPtr)pNewField);
                    throw;
                }

                // Copies the caller's field into the new native object, which means the caller's
                // FieldInfo is never attached to the definition itself.
                OGDC.OgdcFieldInfo.op_Assign(pField, pTemp);

                // The field is added in the same position it had in the array, so array order
                // becomes target field order.
                UGC.UGFeatureClassDefn.AddFieldInfo(pUGFeatureClassDefn,pField);

                if (pField != null)
                {
                    // The temporary is reset and its memory freed right after AddFieldInfo, so the
                    // definition must not keep this pointer.
                    OGDC.OgdcFieldInfo.Reset(pField);
                    Marshal.FreeHGlobal((IntPtr)pField);
                }

                // The pointer is cleared so the next iteration never reuses or frees a stale
                // address.
                pField = null;

            }
            // Base state is rebuilt from the new native field list, so later reads of the target
            // fields reflect this call.
            Init();
        }

        /// <summary>
        /// 修改指定字段名
        /// </summary>
        /// <param name="oldName">指定字段名称</param>
        /// <param name="newName">修改后字段名称</param>
        /// <remarks>
        /// 待导入数据集instem4jr，修改属性字段strfield3的名字为strfield2，导入操作如下：
        /// <para>
        /// 例如：
        /// </para>
        /// <code>
        /// UGDataSourceInfo info0 = GJB9121InfoPackage.GetInstemsource();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = GJB9121InfoPackage.Conn();
        /// conn.Alias = "GJB9121";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoGJB9121 desinfo = new ImportDataInfoGJB9121(info0);
        /// if (desinfo.ChangeFieldName("strfield3", "strfield2"))
        /// {
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingGJB9121 importSettingGJB9121 = new ImportSettingGJB9121();
        ///     importSettingGJB9121.SourceFilePath = @"..\..\..\..\Data\ImportData\GJB9121\instem4jr.dat";
        ///     importSettingGJB9121.TargetDatasource = desDatasource;
        ///     importSettingGJB9121.TargetDatasetName = "instem4j";
        ///     importSettingGJB9121.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingGJB9121);
        /// 
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = @"..\..\..\..\Results\ImportData\GJB9121\log.txt";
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
        /// conn0.Close();</code>
        /// </remarks>
        /// <returns>修改结果,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ChangeFieldName(string oldName, string newName)
        {
            // The rename is carried out by the base class; this call only blocks access after
            // disposal.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            return base.ChangeFieldName_base(oldName, newName);
        }

        /// <summary>
        /// 设置待导入的属性字段的状态
        /// </summary>
        /// <param name="fieldname">属性字段的名称</param>
        /// <param name="excludeField">是否需要该字段</param>
        /// <remarks>
        /// <para>
        /// 待导入数据只能导出strfield2，其他属性不导出。
        /// </para>
        /// <para>
        /// 例如：
        /// </para>
        /// <code>
        /// UGDataSourceInfo info0 = GJB9121InfoPackage.GetInstemsource();
        /// Datasource desDatasource = null;
        /// DatasourceConnection conn0 = GJB9121InfoPackage.Conn();
        /// conn.Alias = "GJB9121";
        /// desDatasource = conn0.Open();
        /// string erroinfo = null;
        /// ImportDataInfoGJB9121 desinfo = new ImportDataInfoGJB9121(info0);
        /// desinfo.SetImportFieldState("strfield1", true);
        /// desinfo.SetImportFieldState("longfield1", true);
        /// desinfo.SetImportFieldState("doublefield1", true);
        /// desinfo.SetImportFieldState("memofield2", true);
        /// desinfo.UpdateMode = true;
        /// ImportResult result;
        /// ImportSettingGJB9121 importSettingGJB9121 = new ImportSettingGJB9121();
        /// importSettingGJB9121.SourceFilePath = @"..\..\..\..\Data\ImportData\GJB9121\instem4jr.dat";
        /// importSettingGJB9121.TargetDatasource = desDatasource;
        /// importSettingGJB9121.TargetDatasetName = "instem4j";
        /// importSettingGJB9121.ImportMode = ImportMode.Overwrite;
        /// ImportSettings inSet = new ImportSettings();
        /// inSet.Add(importSettingGJB9121);
        /// 
        /// DatasourceImportOptions option = new DatasourceImportOptions();
        /// option.ErrorLogFilePath = @"..\..\..\..\Results\ImportData\GJB9121\log.txt";
        /// option.IsOverwriteSamePathSourceFile = true;
        /// option.LogMode = false;
        /// result = desDatasource.Import(inSet, option);
        /// Assert.IsNull(result.Exception);
        /// erroinfo = info0.ErrorMessage;
        /// info0.Close();
        /// conn0.Close();</code>
        /// </remarks>
        /// <returns>设置的状态是否成功,成功返回true,失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetImportFieldState(string fieldname, [MarshalAs(UnmanagedType.U1)] bool excludeField)
        {
            // The excludeField value is marshalled as a one-byte boolean to match the native
            // signature.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            return base.SetImportFieldState_base(fieldname, excludeField);
        }

        /// <summary>
        /// 获取待导入的属性字段的状态
        /// </summary>
        /// <param name="fieldName">属性字段的名称</param>
        /// <remarks>
        /// <para>
        /// 例如：
        /// </para>
        /// <code>
        /// UGDataSourceInfo info0 = GJB9121InfoPackage.GetInstemsource();
        ///Datasource desDatasource = null;
        ///DatasourceConnection conn0 = GJB9121InfoPackage.Conn();
        ///conn.Alias = "GJB9121";
        ///desDatasource = conn0.Open();
        ///string erroinfo = null;
        /// ImportDataInfoGJB9121 desinfo = new ImportDataInfoGJB9121(info0);
        ///     Assert.IsTrue(desinfo.SetImportFieldState("strfield1", true));
        ///     Assert.IsTrue(desinfo.SetImportFieldState("longfield1", true));
        ///     Assert.IsTrue(desinfo.SetImportFieldState("doublefield1", true));
        ///     Assert.IsTrue(desinfo.SetImportFieldState("memofield1", true));
        ///     Assert.IsFalse(desinfo.GetImportFieldState("strfield3"));
        ///     Assert.IsFalse(desinfo.GetImportFieldState("longfield2"));
        ///     Assert.IsFalse(desinfo.GetImportFieldState("doublefield2"));
        ///     Assert.IsTrue(desinfo.GetImportFieldState("memofield1"));
        ///     desinfo.UpdateMode = true;
        ///     ImportResult result;
        ///     ImportSettingGJB9121 importSettingGJB9121 = new ImportSettingGJB9121();
        ///     importSettingGJB9121.SourceFilePath = @"..\..\..\..\Data\ImportData\GJB9121\instem4jr.dat";
        ///     importSettingGJB9121.TargetDatasource = desDatasource;
        ///     importSettingGJB9121.TargetDatasetName = "instem4j";
        ///     importSettingGJB9121.ImportMode = ImportMode.Overwrite;
        ///     ImportSettings inSet = new ImportSettings();
        ///     inSet.Add(importSettingGJB9121);
        ///     DatasourceImportOptions option = new DatasourceImportOptions();
        ///     option.ErrorLogFilePath = @"..\..\..\..\Results\ImportData\GJB9121\log.txt";
        ///     option.IsOverwriteSamePathSourceFile = true;
        ///     option.LogMode = false;
        ///     result = desDatasource.Import(inSet, option);
        ///     Assert.IsNull(result.Exception);
        ///     erroinfo = info0.ErrorMessage;
        ///     desinfo.Close();
        ///     info0.Close();
        ///     conn0.Close();</code>
        /// </remarks>
        /// <returns>返回属性字段是否有效，true为有效，false无效</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetImportFieldState(string fieldName)
        {
            // Returns the state the base class keeps for this field name, as set through
            // SetImportFieldState.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            return base.GetImportFieldState_base(fieldName);
        }

        /// <summary>
        /// 是由切换指定导入字段的为位置
        /// </summary>
        /// <param name="fieldName1">指定字段1</param>
        /// <param name="fieldName2">指定字段2</param>
        /// <remarks>
        /// 切换属性字段strfield1为longfield2位置
        /// <para>
        /// 例如：
        /// </para>
        /// <code>UGDataSourceInfo info0 = GJB9121InfoPackage.GetInstemsource();
        ///Datasource desDatasource = null;
        ///DatasourceConnection conn0 = GJB9121InfoPackage.Conn();
        ///conn.Alias = &quot;GJB9121&quot;;
        ///desDatasource = conn0.Open();
        ///string erroinfo = null;
        ///ImportDataInfoGJB9121 desinfo = new ImportDataInfoGJB9121(info0);
        ///   if (desinfo.ExchangeFieldOrder(&quot;strfield1&quot;, &quot;longfield2&quot;))
        ///   {
        ///      desinfo.UpdateMode = true;
        ///  ImportResult result;
        ///  ImportSettingGJB9121 importSettingGJB9121 = new ImportSettingGJB9121();
        ///  importSettingGJB9121.SourceFilePath = @&quot;..\..\..\..\Data\ImportData\GJB9121\instem4jr.dat&quot;;
        ///  importSettingGJB9121.TargetDatasource = desDatasource;
        ///  importSettingGJB9121.TargetDatasetName = &quot;instem4j&quot;;
        ///  importSettingGJB9121.ImportMode = ImportMode.Overwrite;
        ///  ImportSettings inSet = new ImportSettings();
        ///  inSet.Add(importSettingGJB9121);
        ///  
        ///  DatasourceImportOptions option = new DatasourceImportOptions();
        ///  option.ErrorLogFilePath = @&quot;..\..\..\..\Results\ImportData\GJB9121\log.txt&quot;;
        ///  option.IsOverwriteSamePathSourceFile = true;
        ///  option.LogMode = false;
        /// result = desDatasource.Import(inSet, option);
        ///  Assert.IsNull(result.Exception);
        ///   }
        ///   else
        ///   {
        ///   Assert.IsTrue(false);
        ///   }
        ///   erroinfo = info0.ErrorMessage;
        ///   info0.Close();
        ///   conn0.Close();</code>
        /// </remarks>
        /// <returns>属性字段顺序交换成功，返回true，失败返回false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool ExchangeFieldOrder(string fieldName1, string fieldName2)
        {
            // Swaps the positions of the two named fields in the target layout; the base result
            // reports whether the swap succeeded.
            if (this.m_pUGFeatureClassDefn == null)
            {
                throw new ObjectDisposedException("ImportDataInfoGJB9121", RS.GetString(RS.HasDisposed));
            }
            return base.ExchangeFieldOrder_base(fieldName1, fieldName2);
        }
    }
}
