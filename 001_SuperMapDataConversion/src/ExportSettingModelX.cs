using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出ModelX格式文件设置类
    /// </summary>
    public class ExportSettingModelX : ExportSetting
    {
        /// <summary>
        /// 初始化 ExportSettingModelX 类的新实例。
        /// </summary>
        /// <param name="sourceData">导出数据源。请求 System.Object。</param>
        /// <param name="targetFilePath">目标数据文件路径。</param>
        /// <param name="targetFileType">目标数据文件类型。</param>
        public ExportSettingModelX(object sourceData, string targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
        }

        /// <summary>
        /// 初始化 ExportSettingModelX 类的新实例。
        /// </summary>
        /// <param name="exportSettingModelx">一个已知的 ExportSettingModelX 对象，使用此对象来初始化 ExportSettingModelX 类的新实例。</param>
        public ExportSettingModelX(ExportSettingModelX exportSettingModelx)
            : base(exportSettingModelx)
        {
        }

        /// <summary>
        /// 初始化 ExportSettingModelX 类的新实例。
        /// </summary>
        public ExportSettingModelX()
        {
        }

        /// <summary>
        /// 返回目标数据文件的类型。所有类型并不是都是可设置的， <see cref="FileType" />中的一个。
        /// <para>
        /// 在 ExportSettingModelX 类中此属性始终为 FileType.ModelX。任何设置目标类型的操作都将
        /// 导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            // This class adds no options beyond a fixed target type. Setting FileType.ModelX does
            // nothing; any other value throws InvalidOperationException.
            set
            {
                if (value != FileType.ModelX)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports ModelX, even when another type was passed to the constructor.
                return FileType.ModelX;
            }
        }

    }
}
