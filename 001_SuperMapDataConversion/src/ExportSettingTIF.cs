/*
 * Carries the settings for exporting data to a TIF file. They say whether to write a projection
 * file, whether to write coordinate system and world transform files, and whether to write the
 * output as tiles. The base ExportSetting holds the source data and target path, and this class
 * adds only three bool fields behind get/set properties. Both non-copy constructors turn the two
 * side-file flags on and tiling off. The copy constructor copies all three flags after the base
 * copy, and TargetFileType is overridden so the type always reads TIF.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出 TIF 时的参数设置类。
    /// </summary>
    public class ExportSettingTIF : ExportSetting
    {
        /// <summary>
        /// This field backs the obsolete ExportingPRJFile property, yet it is still set and copied
        /// like the other flags.
        /// </summary>
        private bool m_exportingPRJFile;
        private bool m_exportingGeoTransformFile;
        private bool m_bExportAsTile;

        /// <summary>
        /// 初始化 ExportSettingTIF 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingTIF 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。请参阅 <see cref="FileType" />类型。</param>
        public ExportSettingTIF(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // By default the side files are written and the output is a single file rather than
            // tiles.
            this.m_exportingPRJFile = true;
            this.m_exportingGeoTransformFile = true;
            this.m_bExportAsTile = false;
        }

        /// <summary>
        /// 初始化 ExportSettingTIF 类的新实例。
        /// </summary>
        /// <param name="exportSettingTIF">一个已知的 ExportSettingTIF 对象，使用此对象来初始化 ExportSettingTIF 类的新实例。</param>
        public ExportSettingTIF(ExportSettingTIF exportSettingTIF)
            : base(exportSettingTIF)
        {
            // All three flags are bools, so the copy stays independent of the source object.
            this.m_exportingPRJFile = exportSettingTIF.m_exportingPRJFile;
            this.m_exportingGeoTransformFile = exportSettingTIF.m_exportingGeoTransformFile;
            this.m_bExportAsTile = exportSettingTIF.m_bExportAsTile;
        }

        /// <summary>
        /// 初始化 ExportSettingTIF 类的新实例。
        /// </summary>
        public ExportSettingTIF()
        {
            this.m_exportingPRJFile = true;
            this.m_exportingGeoTransformFile = true;
            this.m_bExportAsTile = false;
        }

        /// <summary>
        /// 是否导出坐标系统设置文件。
        /// </summary>
        [Obsolete("ExportingPRJFile was abandoned, use will invalidation")]
        public bool ExportingPRJFile
        {
            // Code that uses this property compiles with an Obsolete warning, but get and set
            // still read and write the field as usual.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_exportingPRJFile;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_exportingPRJFile = value;
            }
        }

        /// <summary>
        /// 获取或设置是否导出坐标系统（XML）和空间变换信息（wld）文件。
        /// </summary>
        public bool ExportingGeoTransformFile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_exportingGeoTransformFile; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_exportingGeoTransformFile = value; }
        }

        /// <summary>
        /// 获取或设置导出为瓦片文件。
        /// </summary>
        public bool ExportAsTile
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.m_bExportAsTile; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { this.m_bExportAsTile = value; }
        }

        /// <summary>
        /// 返回目标数据文件的类型。<see cref="FileType" />。
        /// <para>
        /// 在 ExportSettingTIF 类中此属性始终为 FileType.TIF。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // FileType.TIF passes and nothing is stored, while any other value throws an
                // InvalidOperationException.
                if (value != FileType.TIF)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // This result is fixed and does not depend on the type given to the constructor.
                return FileType.TIF;
            }
        }
    }
}
