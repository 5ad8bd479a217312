/*
 * Holds CSV export options on top of the shared ExportSetting: whether geometry is written as WKT,
 * whether field names are written, and a UTF-8 default charset. Every constructor pins the target
 * type to CSV. The overridden setter throws for any other type, so assignments through
 * TargetFileType can only keep CSV.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// CSV 转出参数设置类
    /// </summary>
    public class ExportSettingCSV : ExportSetting
    {
        private bool m_bExportPointAsWKT;
        private bool m_bIsExportFieldName;

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingCSV 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [in]，要转出的源数据对象</param>
        /// <param name="targetFilePath">TargetFilePath [in]，指定的目标文件路径</param>
        public ExportSettingCSV(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.CSV)
        {
            this.m_bExportPointAsWKT = false;
            this.m_bIsExportFieldName = false;
            // This line runs after the base constructor has finished, so UTF-8 replaces any
            // charset the base set.
            this.TargetFileCharset = Charset.UTF8;
        }

        /// <summary>
        /// 用指定的 ExportSettingCSV 类的对象初始化 ExportSettingCSV 类的新实例
        /// </summary>
        /// <param name="exportSettingCSV">ExportSettingCSV [in]，指定的 CSV 转出参数设置类的对象</param>
        public ExportSettingCSV(ExportSettingCSV exportSettingCSV)
            : base(exportSettingCSV)
        {
            // Reads through the virtual properties, so a subclass override of ExportPointAsWKT or
            // IsExportFieldName decides what the copy receives.
            this.m_bExportPointAsWKT = exportSettingCSV.ExportPointAsWKT;
            this.m_bIsExportFieldName = exportSettingCSV.IsExportFieldName;
            this.TargetFileCharset = exportSettingCSV.TargetFileCharset;
        }

        /// <summary>
        /// 初始化 ExportSettingCSV 类的新实例
        /// </summary>
        public ExportSettingCSV()
        {
            this.m_bExportPointAsWKT = false;
            this.m_bIsExportFieldName = false;
            // Goes through the overridden setter below, which accepts CSV and forwards it to the
            // base.
            this.TargetFileType = FileType.CSV;
            this.TargetFileCharset = Charset.UTF8;
        }

        /// <summary>
        /// 获取或设置目标文件类型
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Any value other than CSV throws InvalidOperationException before the base is
                // touched. Only the setter is overridden, so reads come from the base getter.
                if (value != FileType.CSV)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.CSV;
            }
        }

        /// <summary>
        /// 设置或获取是否导出几何对象的 WKT 信息到字段<br>
        /// 对于非几何信息数据(如表)，该设置不管是TRUE还是FALSE，都表示不导出
        /// </summary>
        public virtual bool ExportPointAsWKT
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bExportPointAsWKT;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bExportPointAsWKT = value;
            }
        }

        /// <summary>
        /// 设置或获取导出文件中是否包含字段名称信息。
        /// </summary>
        public virtual bool IsExportFieldName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_bIsExportFieldName;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_bIsExportFieldName = value;
            }
        }
    }
}
