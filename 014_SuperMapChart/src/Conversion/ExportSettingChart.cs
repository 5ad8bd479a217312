/*
 * Base class for chart export settings, holding a target path, an overwrite flag and a target file
 * type, plus internal helpers used by the export code. CloneExportSettingChart picks the matching
 * copy constructor from the runtime type. AddExtension appends the S57 file suffix, ToFileType
 * maps the native file-type enum, and GetArrDatasetFromObject pulls the chart datasets out of an
 * S57 setting's source group.
 */
namespace SuperMap.Chart.Conversion
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using SuperMap.Data;

    /// <summary>
    ///  导出海图设置基类
    /// </summary>
    public class ExportSettingChart
    {
        private string m_targetFilePath;
        private bool m_isOverwrite;
        private FileTypeChart m_targetFileType;

        /// <summary>
        /// A new setting does not overwrite until IsOverwrite is set.
        /// </summary>
        internal ExportSettingChart(string targetFilePath, FileTypeChart targetFileType)
        {
            this.m_targetFilePath = targetFilePath;
            this.m_isOverwrite = false;
            this.m_targetFileType = targetFileType;
        }

        /// <summary>
        /// Reads TargetFileType through the virtual getter, so copying an ExportSettingChartS57
        /// stores S57 even when that object's own field still holds None.
        /// </summary>
        internal ExportSettingChart( ExportSettingChart ExportSettingChart)
        {
            this.m_targetFilePath = ExportSettingChart.m_targetFilePath;
            this.m_isOverwrite = ExportSettingChart.m_isOverwrite;
            this.m_targetFileType = ExportSettingChart.TargetFileType;
        }

        /// <summary>
        /// Starts with an empty path and FileTypeChart.None, so an instance made this way has no
        /// target until one is set.
        /// </summary>
        internal ExportSettingChart()
        {
            this.m_targetFilePath = string.Empty;
            this.m_isOverwrite = false;
            this.m_targetFileType = FileTypeChart.None;
        }
        /// <summary>
        /// 克隆导出海图设置
        /// </summary>
        /// <param name="ExportSettingChart"></param>
        /// <returns></returns>
        internal static ExportSettingChart CloneExportSettingChart(ExportSettingChart ExportSettingChart)
        {
            // Matches exact types only; a subclass of ExportSettingChartS57, or any other derived
            // type, falls through both checks and null is returned.
            ExportSettingChart ExportSettingChart2 = null;
            System.Type type = ExportSettingChart.GetType();

            if (type == typeof(ExportSettingChart))
            {
                ExportSettingChart2 = new ExportSettingChart(ExportSettingChart);
            }

            if (type == typeof(ExportSettingChartS57))
            {
                ExportSettingChart2 = new ExportSettingChartS57(ExportSettingChart as ExportSettingChartS57);
            }

            return ExportSettingChart2;
        }
       

        /// <summary>
        /// Adds ".000" only for S57, and only when the path does not already end with it. For
        /// example, "a.000" stays as it is, "a" becomes "a.000" and "a.txt" becomes "a.txt.000".
        /// Other file types return the path unchanged.
        /// </summary>
        internal string AddExtension(string filePath, FileTypeChart fileType)
        {
            string sExtension;
            string filePathExtension;
            filePathExtension = System.IO.Path.GetExtension(filePath).ToLower();
            sExtension = string.Empty;

            // S57
            if (fileType == FileTypeChart.S57 && filePathExtension !=".000")
            {
                sExtension = ".000";
            }

            return (filePath + sExtension);
        }

        /// <summary>
        /// Only the none and S57 native values are mapped; any other value throws
        /// InvalidEnumArgumentException.
        /// </summary>
        internal FileTypeChart ToFileType(UGC.UGFileType.EmType type)
        {
            FileTypeChart fileTypeChart;
            switch (type)
            {
                case UGC.UGFileType.EmType.UFDNONE:
                    fileTypeChart = FileTypeChart.None;
                    break;

                case UGC.UGFileType.EmType.UFDS57:
                    fileTypeChart = FileTypeChart.S57;
                    break;

                default:
                    throw new InvalidEnumArgumentException("type", (int)type, typeof(FileTypeChart));
            }
            return fileTypeChart;
        }

        /// <summary>
        /// For S57 targets, walks SourceData by index, skips null entries and keeps only the
        /// datasets that S57DatasetExtInfo reports as chart datasets. Other target types yield an
        /// empty array.
        /// </summary>
        internal Dataset[] GetArrDatasetFromObject()
        {
            List<Dataset> listSourceData = new List<Dataset>();
            if (this.TargetFileType == FileTypeChart.S57)
            {
                ExportSettingChartS57 enc = this as ExportSettingChartS57;
                for (int i = 0; i < enc.SourceData.Count; i++)
                {
                    Dataset dt =enc.SourceData[i];

                    if (dt != null)
                    {
                        S57DatasetExtInfo info = new S57DatasetExtInfo(dt);

                        // 海图数据集
                        if (info!=null && info.IsChartDataset())
                        {
                            listSourceData.Add(dt);
                        }
                      
                    }
                }

            }

            return listSourceData.ToArray();
        }


        /// <summary>
        /// 目标文件路径
        /// </summary>

        public string TargetFilePath
        {
            get
            {
                return this.m_targetFilePath;
            }
            set
            {
                this.m_targetFilePath = value;
            }
        }
        /// <summary>
        /// 文件是否是否被覆盖
        /// </summary>

        public bool IsOverwrite
        {
            get
            {
                return this.m_isOverwrite;
            }
            set
            {
                this.m_isOverwrite = value;
            }
        }
        /// <summary>
        /// 目标文件类型。
        /// </summary>
        public virtual FileTypeChart TargetFileType
        {
            get
            {
                return this.m_targetFileType;
            }
            set
            {

                // Enum.IsDefined rejects a number cast to FileTypeChart that matches no named
                // member, such as (FileTypeChart)99.
                if (!Enum.IsDefined(typeof(FileTypeChart), value))
                {
                    throw new ArgumentException(RS.GetString(RS.SpecifiedFileTypeIsInvalid), "value");
                }
                this.m_targetFileType = value;
            }
        }
        
    }
}
