using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 JPG 文件时的参数设置类。
    /// </summary>
    public class ExportSettingJPG : ExportSetting
    {
        private string m_worldFilePath;
        /// <summary>
        /// Compression ratio in the range 0 to 100; 75 is the default.
        /// </summary>
        private int m_compression;

        /// <summary>
        /// 初始化 ExportSettingJPG 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingJPG 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出的数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。请参阅 <see cref="FileType" />类型。</param>
        public ExportSettingJPG(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            this.m_worldFilePath = string.Empty;
            // Defaults: an empty world file path and a compression of 75.
            this.m_compression = 75;
        }

        /// <summary>
        /// 初始化 ExportSettingJPG 类的新实例。
        /// </summary>
        /// <param name="exportSettingJPG">一个已知的 ExportSettingJPG 对象，使用此对象来初始化 ExportSettingJPG 类的新实例。</param>
        public ExportSettingJPG(ExportSettingJPG exportSettingJPG)
            : base(exportSettingJPG)
        {
            this.m_worldFilePath = exportSettingJPG.m_worldFilePath;
            // Copies the compression as stored; it was range-checked when it was set on the
            // source.
            this.m_compression = exportSettingJPG.m_compression;
        }

        /// <summary>
        /// 初始化 ExportSettingJPG 类的新实例。
        /// </summary>
        public ExportSettingJPG()
        {
            this.m_worldFilePath = string.Empty;
            this.m_compression = 75;
        }

        /// <summary>
        /// 世界文件（wld）路径。
        /// </summary>
        public string WorldFilePath
        {
            get { return m_worldFilePath; }
            set { m_worldFilePath = value; }
        }

        /// <summary>
        /// 按照压缩比压缩原始图像 。取值范围为 0 - 100 的整数。
        /// </summary>
        public int Compression
        {
            get { return m_compression; }
            set
            {
                // Inclusive range check: 0 and 100 are both accepted.
                if (value >= 0 && value <= 100)
                {
                    m_compression = value;
                }
                else
                {
                    // A value such as 101 or -1 throws ArgumentOutOfRangeException and keeps the
                    // old compression.
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// 返回目标数据文件的类型。<see cref="FileType" />中的一个。
        /// <para>
        /// 在 ExportSettingJPG 类中此属性始终为 FileType.JPG。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Only FileType.JPG is accepted, and it is a no-op; other values throw
                // InvalidOperationException.
                if (value != FileType.JPG)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports JPG.
                return FileType.JPG;
            }
        }

    }
}
