using System;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// TAB 转出参数设置类
    /// </summary>
    public class ExportSettingTAB : ExportSetting
    {
        /// <summary>
        /// The type-only constructor never assigns this field, so it stays null there. The default
        /// constructor sets it to an empty string instead.
        /// </summary>
        private String m_strStyleMappingPath;//设置TAB对象样式映射表文件

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingTAB 类的新实例
        /// </summary>
        /// <param name="sourceData">要转换的源数据对象</param>
        /// <param name="targetFilePath">转换后文件的保存路径，包含文件名及后缀名</param>
        /// <param name="targetFileType">转换后数据文件的类型</param>
        public ExportSettingTAB(Object sourceData, String targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {

        }

        /// <summary>
        /// 用指定的对象初始化 ExportSettingTAB 类的新实例
        /// </summary>
        /// <param name="exportSettingTAB">ExportSettingTAB 类对象</param>
        public ExportSettingTAB(ExportSettingTAB exportSettingTAB)
            : base(exportSettingTAB)
        {
            this.m_strStyleMappingPath = exportSettingTAB.m_strStyleMappingPath;
            // The type is forced back to TAB after the base copy. A copied setting is always TAB,
            // even if the source held another file type.
            base.TargetFileType = FileType.TAB;
        }

        /// <summary>
        /// 初始化 ExportSettingTAB 类的新实例
        /// </summary>		
        public ExportSettingTAB()
        {
            // The target type is set before the style path. Both must be in place before the
            // object is used.
            base.TargetFileType = FileType.TAB;
            m_strStyleMappingPath = String.Empty;
        }

        /// <summary>
        /// 获取或设置 TAB 的符号映射表
        /// </summary>
        public String StyleMappingTableFile
        {
            get
            {
                return this.m_strStyleMappingPath;
            }
            set
            {
                this.m_strStyleMappingPath = value;
            }
        }
    }
}
