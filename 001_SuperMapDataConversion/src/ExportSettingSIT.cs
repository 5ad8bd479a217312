using System;
using System.Text;
namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出 SIT 时的参数设置类。
    /// </summary>
    public class ExportSettingSIT : ExportSetting
    {
        /// <summary>
        /// Access password for the SIT file; an empty string is the default.
        /// </summary>
        private string m_password;

        /// <summary>
        /// 初始化 ExportSettingSIT 类的新实例。
        /// </summary>
        /// <overloads>
        /// <summary>
        /// 初始化 ExportSettingSIT 类的新实例。
        /// </summary>
        /// </overloads>
        /// <param name="sourceData">导出数据源。请求 System.Object。</param>
        /// <param name="targetFilePath">目标数据文件路径。</param>
        /// <param name="targetFileType">目标数据文件类型。请参阅<see cref="FileType" />类型。</param>
        public ExportSettingSIT(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
            // Starts the password empty rather than null.
            this.m_password = string.Empty;
        }

        /// <summary>
        /// 初始化 ExportSettingSIT 类的新实例。
        /// </summary>
        /// <param name="exportSettingSIT">一个已知的 ExportSettingSIT 对象，使用此对象来初始化 ExportSettingSIT 类的新实例。</param>
        public ExportSettingSIT(ExportSettingSIT exportSettingSIT)
            : base(exportSettingSIT)
        {
            // Copies the password from the given instance.
            this.m_password = exportSettingSIT.m_password;
        }

        /// <summary>
        /// 初始化 ExportSettingSIT 类的新实例。
        /// </summary>
        public ExportSettingSIT()
        {
            this.m_password = string.Empty;
        }

        /// <summary>
        /// Sit 文件访问密码
        /// </summary>
        public string Password
        {
            get { return this.m_password; }
            // The value is stored as given, with no validation.
            set { this.m_password = value; }
        }

        /// <summary>
        /// 返回目标数据文件的类型 <see cref="FileType" />中的一个。
        /// <para>
        /// 在ExportSettingSIT中类此属性始终为 FileType.SIT。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Only FileType.SIT is accepted, and it is a no-op; other values throw
                // InvalidOperationException.
                if (value != FileType.SIT)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports SIT.
                return FileType.SIT;
            }
        }

    }
}
