/*
 * Carries the settings for exporting data to a DWG file: the target CAD version, on/off flags for
 * external data, the map border and XRecord information, and the path of a style mapping table.
 * The base ExportSetting keeps the source data and target path, and this class adds only plain
 * fields behind get/set properties. Both non-copy constructors set the same defaults: CAD2004,
 * border on, external data and XRecord off. The copy constructor copies every field after the base
 * has copied its own state, and overriding TargetFileType pins the type to DWG.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出 DWG 时的参数设置类。
    /// </summary>
    public class ExportSettingDWG : ExportSetting
    {
        /// <summary>
        /// Defaults to CADVersion.CAD2004, and the Version setter accepts any enum value without
        /// checking it.
        /// </summary>
        private CADVersion m_version;
        private bool m_isExternal;
        private bool m_isExpBorder;
        private bool m_isXRecord;
        private string m_strStyleMappingPath;

        /// <summary>
        /// 初始化 ExportSettingDWG 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingDWG 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">源数据。</param>
        /// <param name="targetFilePath">目标文件路径。</param>
        /// <param name="targetFileType">目标文件类型。<see cref="FileType" />。</param>
        public ExportSettingDWG(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // Of the three flags, only the border flag starts on. The style mapping path is not
            // assigned here, so StyleMappingTableFile returns null on objects built this way,
            // while the parameterless constructor starts it as an empty string.
            this.m_version = CADVersion.CAD2004;
            this.m_isExternal = false;
            this.m_isExpBorder = true;
            this.m_isXRecord = false;
        }

        /// <summary>
        /// 初始化 ExportSettingDWG 类的新实例。
        /// </summary>
        /// <param name="exportSettingDWG">一个已知的 ExportSettingDWG 对象，使用此对象来初始化 ExportSettingDWG 类的新实例。</param>
        public ExportSettingDWG(ExportSettingDWG exportSettingDWG)
            : base(exportSettingDWG)
        {
            // This runs after base(exportSettingDWG) has copied the shared settings. All five
            // values are enums, bools or immutable strings, so later changes to either object do
            // not reach the other.
            this.m_version = exportSettingDWG.m_version;
            this.m_isExternal = exportSettingDWG.m_isExternal;
            this.m_isXRecord = exportSettingDWG.m_isXRecord;
            this.m_isExpBorder = exportSettingDWG.m_isExpBorder;
            this.m_strStyleMappingPath = exportSettingDWG.m_strStyleMappingPath;
        }

        /// <summary>
        /// 初始化 ExportSettingDWG 类的新实例。
        /// </summary>
        public ExportSettingDWG()
        {
            this.m_version = CADVersion.CAD2004;
            this.m_isExternal = false;
            this.m_isExpBorder = true;
            this.m_isXRecord = false;
            this.m_strStyleMappingPath = String.Empty;
        }

        /// <summary>
        /// 获取和设置导出的 CAD 版本。请参阅 <see cref="CADVersion" />。
        /// </summary>
        public CADVersion Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }

        /// <summary>
        /// 获取或设置是否导出外部数据。
        /// </summary>
        public bool ExportingExternalData
        {
            // MarshalAs U1 makes interop marshaling pass this bool as a single byte, 0 or 1.
            // Managed callers see an ordinary bool, and every bool property in this class uses the
            // same pair of attributes.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isExternal;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isExternal = value;
            }
        }

        /// <summary>
        /// 是否导出图框。
        /// </summary>
        public bool ExportingBorder
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isExpBorder;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isExpBorder = value;
            }
        }

        /// <summary>
        /// 获取目标数据文件的类型。
        /// <para>
        /// 在 ExportSettingDWG 类中此属性始终为 FileType.DWG。
        /// 任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // Setting FileType.DWG is accepted but stores nothing. Any other value throws an
            // InvalidOperationException with a localized message from RS.
            set
            {
                if (value != FileType.DWG)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            // This always returns DWG, whatever file type was passed to the constructor, because
            // the getter does not read base state.
            get
            {
                return FileType.DWG;
            }
        }

        /// <summary>
        /// 获取或设置是否导出扩展（XRecord）信息。
        /// </summary>
        public bool ExportingXRecord
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isXRecord;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isXRecord = value;
            }
        }

        /// <summary>
        /// 获取和设置样式映射表文件路径。
        /// </summary>
        public string StyleMappingTableFile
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
