/*
 * Carries the settings for exporting data to a DXF file: the target CAD version and flags for
 * external data, the map border and XRecord information. Beyond what the base ExportSetting
 * stores, the class holds only these four fields behind plain get/set properties. Both non-copy
 * constructors set CAD2004 with the border on and the other two flags off. The copy constructor
 * copies all four fields after the base copy, and TargetFileType is overridden so the type always
 * reads DXF.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出 DXF 时的参数设置类。
    /// </summary>
    public class ExportSettingDXF : ExportSetting
    {
        /// <summary>
        /// The Version setter accepts any CADVersion value without a range check.
        /// </summary>
        private CADVersion m_version;
        private bool m_isExternal;
        private bool m_isExpBorder;
        private bool m_isXRecord;

        /// <summary>
        /// 初始化 ExportSettingDXF 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingDXF 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。<see cref="FileType" />类型。</param>
        public ExportSettingDXF(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // These match the parameterless constructor's defaults: CAD2004, border exported, and
            // external data and XRecord left out.
            this.m_version = CADVersion.CAD2004;
            this.m_isExternal = false;
            this.m_isExpBorder = true;
            this.m_isXRecord = false;
        }

        /// <summary>
        /// 初始化 ExportSettingDXF 类的新实例。
        /// </summary>
        /// <param name="exportSettingDXF">一个已知的 ExportSettingDXF 对象，使用此对象来初始化 ExportSettingDXF 类的新实例。</param>
        public ExportSettingDXF(ExportSettingDXF exportSettingDXF)
            : base(exportSettingDXF)
        {
            // This copies the four DXF-specific values after base(exportSettingDXF) has copied the
            // shared ones. All of them are value types, so the two objects stay independent.
            this.m_version = exportSettingDXF.m_version;
            this.m_isExternal = exportSettingDXF.m_isExternal;
            this.m_isExpBorder = exportSettingDXF.m_isExpBorder;
            this.m_isXRecord = exportSettingDXF.m_isXRecord;
        }

        /// <summary>
        /// 初始化 ExportSettingDXF 类的新实例。
        /// </summary>
        public ExportSettingDXF()
        {
            this.m_version = CADVersion.CAD2004;
            this.m_isExternal = false;
            this.m_isExpBorder = true;
            this.m_isXRecord = false;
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
            // MarshalAs U1 makes interop pass this bool as one byte and has no effect on managed
            // callers.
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
        /// 获取或设置是否导出图框。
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
        /// 获取或设置目标对象的文件类型。
        /// <para>
        /// 在 ExportSettingDXF 类中此属性始终为 FileType.DXF。
        /// 任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // Assigning FileType.DXF is a silent no-op, and any other value throws an
            // InvalidOperationException with the RS message.
            set
            {
                if (value != FileType.DXF)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            // This ignores whatever type the base constructor received and always reports DXF.
            get
            {
                return FileType.DXF;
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
    }
}
