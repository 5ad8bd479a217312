/*
 * Export settings for S57 chart output, which add a source DatasetGroup to the base settings and
 * fix the target file type to S57.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Runtime.CompilerServices;
    using SuperMap.Data;

    /// <summary>
    /// 海图S57导出设置
    /// </summary>
    public class ExportSettingChartS57 : ExportSettingChart
    {
        private DatasetGroup m_sourceData;

        public ExportSettingChartS57(DatasetGroup sourceData, string targetFilePath)
            : base(targetFilePath, FileTypeChart.S57)
        {
            this.m_sourceData = sourceData;

        }

        /// <summary>
        /// Takes the source's SourceData, and gets the path, overwrite flag and type through the
        /// base copy constructor.
        /// </summary>
        public ExportSettingChartS57(ExportSettingChartS57 exportSettingChartS57)
            : base(exportSettingChartS57)
        {
            this.m_sourceData = exportSettingChartS57.m_sourceData;
        }


        /// <summary>
        /// The base default constructor leaves the base type field at None, but the override below
        /// still reports S57.
        /// </summary>
        public ExportSettingChartS57()
        {
            this.m_sourceData = null;

        }
        /// <summary>
        /// 指定要导出的海图数据集
        /// </summary>
        public DatasetGroup SourceData
        {
            get
            {
                return this.m_sourceData;
            }
            set
            {
                this.m_sourceData = value;
            }
        }
        /// <summary>
        /// Always reports S57. Setting S57 is accepted and stores nothing; any other value throws
        /// InvalidOperationException.
        /// </summary>
        public override FileTypeChart TargetFileType
        {
            get
            {
                return FileTypeChart.S57;
            }
            set
            {
                if (value != FileTypeChart.S57)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
        }
        

    }


}
