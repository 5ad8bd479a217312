namespace SuperMap.Data.Conversion
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using System.Runtime.ExceptionServices;

    /// <summary>
    /// <para>HDFS 数据的导入设置类。该类主要用于将 HDFS 数据导入到 数据源 中，为 数据导入类 提供参数设置。需要导入的 HDFS 文件自身含有空间坐标信息。</para>
    /// </summary>
    /// <example>
    /// 以下代码演示了如何导入 HDFS 文件至数据源：
    /// <code>
    /// //新建 HDFS 导入设置类对象
    /// ImportSettingHDFS setting = new ImportSettingHDFS();
    /// //设置 HDFS 文件路径
    /// setting.SourceFilePath = "dd/spot/1.hdfs";
    /// //设置导入目标数据源
    /// setting.TargetDatasource = workspace.Datasources["World"];
    /// //设置导入目标数据集名称
    /// setting.TargetDatasetName = "Spot_HDFS";
    /// //设置导入使用线程数
    /// setting.ThreadCount = 2;
    /// //将上述设置参数添加到DataImport的导入设置集合中
    /// importer.ImportSettings.Add(setting);
    /// //执行导入，并通过result变量显示导入是否成功 
    /// DataImportResult result = importer.Run();
    /// </code>
    /// </example>
    public partial class ImportSettingHDFS : ImportSetting
    {

        /// <summary>
        /// Copies the HDFS-specific native fields and then the shared base fields; the source must
        /// be a live HDFS setting, since its pointer is cast without a check here.
        /// </summary>
        internal unsafe void Reset(ImportSettingHDFS settingHDFS)
        {
            UGImportParamsAPI.UGHDFSImportParamsAssign((UGC.UGHDFSImportParams*)this.m_pUGImportParams, (UGC.UGHDFSImportParams*)settingHDFS.m_pUGImportParams);
            base.Reset(settingHDFS);
        }


        /// <summary>
        /// 检查自身状态是否允许调用该释放方法。
        /// </summary>
        private void CheckResourceDisposing()
        {
            // Settings marked non-disposable refuse an explicit Dispose and throw
            // InvalidOperationException.
            if (!m_isDisposable)
            {
                throw new System.InvalidOperationException(RS.GetString(RS.CannotDispose));
            }
        }
        /// <summary>
        /// 检查自身状态是否允许调用终结方法。
        /// </summary>
        private void CheckResourceFinalizing()
        {
        }




        /// <summary>
        /// 获取或设置导入数据集的索引信息的属性。
        /// </summary>
        /// <example>
        /// 以下示例演示了如何读取和设置索引信息： 
        /// <code>
        /// DataImport importer = new DataImport();
        /// importer.ImportSettings.Add(setting);
        /// DataImportResult result = importer.Run();
        /// //获取其元数据表的数据集集名字
        /// string tableName = setting.TargetDatasetName;
        /// Datasource dataset = workspace.Datasources[0];
        /// DatasetVector datasetVector = dataset.Datasets[tableName] as DatasetVector;
        /// //获取索引信息
        /// SpatialIndexInfo info = ds.SpatialIndex;
        /// //关闭索引 
        /// info.Type = SpatialIndexType.None;
        /// //重建索引
        /// datasetVector.RebuildSpatialIndex();
        /// 
        /// SpatialIndexInfo indexInfo = new SpatialIndexInfo(SpatialIndexType.TreeTile);
        /// settingSHP.SpatialIndex = indexInfo;
        /// </code>
        /// </example>
        public unsafe SpatialIndexInfo SpatialIndex
        {
            // The property has only a setter, so the stored index cannot be read back through this
            // class.
            set
            {
                if (m_pUGImportParams == null)
                {
                    throw (new ObjectDisposedException("ImportSettingHDFS", RS.GetString(RS.HasDisposed)));
                }

                // A null value is silently ignored and leaves the existing spatial index setting
                // in place, while a disposed SpatialIndexInfo throws.
                if (value != null)
                {
                    if (value.ugcHandle == null)
                    {
                        throw(new ObjectDisposedException("value", RS.GetString(RS.HasDisposed)));
                    }

                    // The parameters are cast to the vector layout, so this setting relies on the
                    // HDFS native parameters sharing the vector import fields.
                    UGImportParamsAPI.UGVectorImportParamsSetSpatialIndex((UGC.UGVectorImportParams*)m_pUGImportParams, (UGC.UGSpatialIndexInfo*)value.ugcHandle);
                }
            }
        }

        /// <summary>
        /// 释放由当前 ImportSettingHDFS 类的实例引用的非托管资源。
        /// </summary>
        /// <param name="disposing">是否同时释放托管资源。为 true 表示同时释放，为 false 则只释放非托管资源。</param>
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The base dispose sits in finally, so native memory is still released even when
                // the disposability check throws; the caller still sees the exception.
                try
                {
                    CheckResourceDisposing();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // The finalizer path runs an empty check and always reaches the base dispose with
                // false.
                try
                {
                    CheckResourceFinalizing();
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
