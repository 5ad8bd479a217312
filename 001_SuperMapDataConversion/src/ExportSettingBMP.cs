using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出为 BMP 文件的参数设置类。
    /// </summary>
    public class ExportSettingBMP : ExportSetting
    {
        /// <summary>
        /// The only BMP-specific option; an empty string is its default.
        /// </summary>
        private string m_worldFilePath;

        /// <summary>
        /// 初始化 ExportSettingBMP 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingBMP 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。请参阅<see cref="FileType" />类型。</param>
        public ExportSettingBMP(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // Starts the path empty rather than null.
            this.m_worldFilePath = string.Empty;
        }

        /// <summary>
        /// 初始化 ExportSettingBMP 类的新实例。
        /// </summary>
        /// <param name="exportSettingBMP">一个已知的 ExportSettingBMP 对象，使用此对象来初始化 ExportSettingBMP 类的新实例。</param>
        public ExportSettingBMP(ExportSettingBMP exportSettingBMP)
            : base(exportSettingBMP)
        {
            // Copies the world file path from the given instance.
            this.m_worldFilePath = exportSettingBMP.m_worldFilePath;
        }

        /// <summary>
        /// 初始化 ExportSettingBMP 类的新实例。
        /// </summary>
        public ExportSettingBMP() { m_worldFilePath = string.Empty; }

        /// <summary>
        /// 世界文件（.wld）路径。
        /// </summary>
        public string WorldFilePath
        {
            // The value is stored exactly as given, with no validation.
            get { return m_worldFilePath; }
            set { m_worldFilePath = value; }
        }

        /// <summary>
        /// 返回目标数据文件的类型。返回值为 <see cref="FileType" />中的一个。
        /// <para>
        /// 在 ExportSettingBMP 类中此属性始终为 FileType.BMP。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // The target type is fixed. Assigning FileType.BMP is accepted and changes nothing;
            // any other value throws InvalidOperationException.
            set
            {
                if (value != FileType.BMP)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports BMP.
                return FileType.BMP;
            }
        }
    }
}
