using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 GIF 文件时的参数设置类。
    /// </summary>
    public class ExportSettingGIF : ExportSetting
    {
        private string m_worldFilePath;
        /// <summary>
        /// Opacity in the range 0 to 100; 100 is the default, meaning fully opaque.
        /// </summary>
        private int m_opaqueRate;

        /// <summary>
        /// 获取或设置此次半透明化处理的不透明度，不透明度取值范围为 0-100。
        /// </summary>
        internal int OpaqueRate
        {
            get { return this.m_opaqueRate; }
            set
            {
                // Both ends of the range are inclusive, so 0 and 100 are valid values.
                if (value >= 0 && value <= 100)
                {
                    this.m_opaqueRate = value;
                }
                else
                {
                    // A value outside 0 to 100 throws and leaves the previous value unchanged.
                    throw new ArgumentOutOfRangeException("value", RS.GetString(RS.ArgumentOutOfRange));
                }
            }
        }

        /// <summary>
        /// 初始化 ExportSettingGIF 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingGIF 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。<see cref="FileType" />类型。</param>
        public ExportSettingGIF(object sourceData, string targetFilePath, FileType targetFileType)
            :
            base(sourceData, targetFilePath, targetFileType)
        {
            this.m_worldFilePath = string.Empty;
            // Constructors assign the field directly, so the range check is not run here.
            this.m_opaqueRate = 100;
        }

        /// <summary>
        /// 初始化 ExportSettingGIF 类的新实例。
        /// </summary>
        /// <param name="exportSettingGIF">一个已知的 ExportSettingGIF 对象，使用此对象来初始化 ExportSettingGIF 类的新实例。</param>
        public ExportSettingGIF(ExportSettingGIF exportSettingGIF)
            : base(exportSettingGIF)
        {
            this.m_worldFilePath = exportSettingGIF.m_worldFilePath;
            // Copies the opacity without re-checking the range; the source instance already holds
            // a valid value.
            this.m_opaqueRate = exportSettingGIF.m_opaqueRate;
        }

        /// <summary>
        /// 初始化 ExportSettingGIF 类的新实例。
        /// </summary>
        public ExportSettingGIF()
        {
            this.m_worldFilePath = string.Empty;
            this.m_opaqueRate = 100;
        }

        /// <summary>
        /// 世界文件（wld）路径
        /// </summary>
        public string WorldFilePath
        {
            // An empty string is the default.
            get { return m_worldFilePath; }
            set { m_worldFilePath = value; }
        }

        /// <summary>
        /// 返回目标数据文件的类型。<see cref="FileType" />中的一个。
        /// <para>
        /// 在ExportSettingGIF中类此属性始终为 FileType.GIF。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // Only FileType.GIF is accepted, and it is a no-op; other values throw
            // InvalidOperationException.
            set
            {
                if (value != FileType.GIF)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports GIF.
                return FileType.GIF;
            }
        }

    }
}
