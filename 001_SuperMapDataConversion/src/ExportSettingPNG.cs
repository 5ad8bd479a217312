using System;
using System.Text;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到 PNG 文件的参数设置类。
    /// </summary>
    public class ExportSettingPNG : ExportSetting
    {
        /// <summary>
        /// An empty world file path is the default.
        /// </summary>
        private string m_worldFilePath;
        /// <summary>
        /// The transparency colour is used only together with IsTransparent; both are internal.
        /// </summary>
        private Color m_transparentColor;
        private bool m_isTransparent;

        /// <summary>
        /// 获取是否需要将位图中的某种颜色变为透明。
        /// </summary>
        internal bool IsTransparent
        {
            // MarshalAs U1 passes this flag to native code as one byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_isTransparent;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_isTransparent = value;
            }
        }

        /// <summary>
        /// 获取此次透明化处理的透明颜色。
        /// </summary>
        internal Color TransparentColor
        {
            get
            {
                return m_transparentColor;
            }
            set
            {
                m_transparentColor = value;
            }
        }

        /// <summary>
        /// 初始化 ExportSettingPNG 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingPNG 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。</param>
        /// <param name="targetFilePath">目标数据文件。</param>
        /// <param name="targetFileType">目标文件类型。<see cref="FileType" />类型。</param>
        public ExportSettingPNG(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // Only the world file path gets an explicit start value; the transparency fields keep
            // their default values.
            this.m_worldFilePath = string.Empty;
        }

        /// <summary>
        /// 初始化 ExportSettingPNG 类的新实例。
        /// </summary>
        /// <param name="exportSettingPNG">一个已知的 ExportSettingPNG 对象，使用此对象来初始化 ExportSettingPNG 类的新实例。</param>
        public ExportSettingPNG(ExportSettingPNG exportSettingPNG)
            : base(exportSettingPNG)
        {
            // Copies the world file path and the transparency colour from the given instance.
            this.m_worldFilePath = exportSettingPNG.m_worldFilePath;
            Color transparentColor = exportSettingPNG.m_transparentColor;
            this.m_transparentColor = transparentColor;
        }

        /// <summary>
        /// 初始化 ExportSettingPNG 类的新实例。
        /// </summary>
        public ExportSettingPNG() { m_worldFilePath = string.Empty; }

        /// <summary>
        /// 世界文件（wld）路径
        /// </summary>
        public string WorldFilePath
        {
            // Returns the path exactly as stored; an empty string is the default.
            get { return m_worldFilePath; }
            set { m_worldFilePath = value; }
        }

        /// <summary>
        /// 获取目标数据文件的类型。
        /// <para>
        /// 在 ExportSettingPNG 类中此属性始终为 FileType.PNG。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // Setting FileType.PNG does nothing; any other value throws InvalidOperationException.
            set
            {
                if (value != FileType.PNG)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports PNG.
                return FileType.PNG;
            }
        }

    }
}
