using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出 E00 文件时的参数设置类。
    /// </summary>
    public class ExportSettingE00 : ExportSetting
    {
        /// <summary>
        /// False is the default, meaning the E00 file is not written with double precision.
        /// </summary>
        private bool m_isDoublePrecision;

        /// <summary>
        /// 初始化 ExportSettingE00 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingE00 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出的数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。请参阅 <see cref="FileType" />类型。</param>
        public ExportSettingE00(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // Single precision is the starting value; TargetFileType is not overridden here, so
            // the type passed in is kept.
            this.m_isDoublePrecision = false;
        }

        /// <summary>
        /// 初始化 ExportSettingE00 类的新实例。
        /// </summary>
        /// <param name="exportSettingE00">一个已知的 ExportSettingE00 对象，使用此对象来初始化 ExportSettingE00 类的新实例。</param>
        public ExportSettingE00(ExportSettingE00 exportSettingE00)
            : base(exportSettingE00)
        {
            // Copies the precision flag from the given instance after the base copy.
            this.m_isDoublePrecision = exportSettingE00.m_isDoublePrecision;
        }

        /// <summary>
        /// 初始化 ExportSettingE00 类的新实例。
        /// </summary>
        public ExportSettingE00()
        {
            this.m_isDoublePrecision = false;
        }

        /// <summary>
        /// 获取或设置是否导出具有双精度的 E00 文件。
        /// </summary>
        public bool ExportingAsDoublePrecision
        {
            // MarshalAs U1 passes this bool to native code as a single byte, both when it is read
            // and when it is set.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_isDoublePrecision; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_isDoublePrecision = value; }
        }
    }
}
