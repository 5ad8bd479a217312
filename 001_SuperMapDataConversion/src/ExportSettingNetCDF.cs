/*
 * Holds the settings for exporting data to a NetCDF file: a variable name and a list of datasets,
 * on top of what the base export setting keeps. Every constructor creates or copies the dataset
 * list, and the list is only ever cleared or filled afterwards, so it is never null. The
 * TargetFileType override pins the file type to NetCDF. The parameterless constructor goes through
 * that override to set the type.
 */
namespace SuperMap.Data.Conversion
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///
    /// 类用来描述输出NetCDF的各种参数，
    /// 如输出NetCDF文件名、转换数据源（包含类型、路径）、转换数据集（决定栅格图层数目）等。
    /// </summary>
    public class ExportSettingNetCDF : ExportSetting
    {
        /// <summary>
        /// Variable name, empty until Name is set; the Name property stores any value, null
        /// included, without checks.
        /// </summary>
        private string m_strVarName;
        /// <summary>
        /// Backing list of datasets, created in every constructor and only cleared or filled
        /// afterwards.
        /// </summary>
        private List<Dataset> m_listDataset;

        /// <summary>
        /// <para>描述：输出NetCDF参数信息类的构造函数。</para>
        /// <para>备注：SourceData为待输出NetCDF的数据源；</para>
        ///  <para> TargetFilePath为NetCDF文件的存储路径；</para>
        ///  <para>FileType为文件类型，该类型为NetCDF文件类型。</para>
        /// </summary>
        /// <param name="sourceData">输出NetCDF文件的数据源，可以是DataSource型的数据源，也可以是Dataset型的数据复合类型文件列表。</param>
        /// <param name="targetFilePath">NetCDF文件的存储路径。</param>
        /// <param name="targetFileType">待输出文件的类型。</param>
        public ExportSettingNetCDF(object sourceData, String targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            m_strVarName = string.Empty;
            m_listDataset = new List<Dataset>();
        }

        /// <summary>
        /// <para>描述：输出NetCDF参数信息类的拷贝构造函数。</para> 
        /// </summary>
        /// <param name="exportSettingJPG">输出NetCDF设置信息类ExportSettingNetCDF。</param>
        public ExportSettingNetCDF(ExportSettingNetCDF exportSettingJPG)
            : base(exportSettingJPG)
        {
            m_strVarName = exportSettingJPG.m_strVarName;
            // The list is copied rather than shared, so later changes to either list do not show up
            // in the other.
            m_listDataset = new List<Dataset>(exportSettingJPG.m_listDataset);
        }

        /// <summary>
        /// <para>描述：输出NetCDF参数信息类的构造函数</para> 
        /// <para>备注：FileType为文件类型，该类型为NetCDF文件类型。</para> 
        /// </summary>    
        public ExportSettingNetCDF()
        {
            m_strVarName = string.Empty;
            m_listDataset = new List<Dataset>();
            // Assigning through the overridden property passes its check, since the value is
            // NetCDF.
            TargetFileType = FileType.NetCDF;
        }

        /// <summary>
        /// 获取或设置输出为NetCDF文件的变量名。
        /// </summary>
        /// <value>输出为NetCDF文件的变量名。</value>
        public string Name
        {
            get { return m_strVarName; }
            set { m_strVarName = value; }
        }

        /// <summary>
        /// 获取或设置输出的NetCDF文件对应的栅格数据集列表。
        /// </summary>
        /// <value>对应栅格数据集信息列表</value>
        public List<Dataset> DatasetArray
        {
            get 
            {
                // Each get builds a fresh list holding the same dataset objects, so adding or
                // removing items on the result leaves this setting unchanged; assign the list back
                // to apply edits.
                List<Dataset> result = new List<Dataset>();
                foreach (Dataset dataset in m_listDataset)
                {
                    result.Add(dataset);
                }
                return result;
            }

            set
            {
                // The old contents are dropped first and null entries are skipped, so setting [a,
                // null, b] stores [a, b]; the caller's list itself is not kept.
                m_listDataset.Clear();
                foreach (Dataset dataset in value)
                {
                    if (dataset != null)
                    {
                        m_listDataset.Add(dataset);
                    }
                }
            }
        }

        /// <summary>
        /// <para>重写基类方法</para> 
        /// <para>描述：获取或设置待输出文件的类型枚举类型。</para> 
        /// <para>备注：由于该类型为netCDF类型，应该为NetCDF,否则会抛出异常。</para>
        /// </summary>
        /// <exception cref="System.InvalidOperationException">设置不是NetCDF类型。</exception>       
        public override FileType TargetFileType
        {
            get
            {
                return base.TargetFileType;
            }

            set
            {
                // Any type other than NetCDF throws InvalidOperationException with a resource
                // message, so the stored type stays NetCDF.
                if (value != FileType.NetCDF)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
                base.TargetFileType = FileType.NetCDF;
            }
        }
    }
}
