using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 导出到Clutter文件时的参数设置类。
    /// </summary>
    public class ExportSettingTEMSClutter : ExportSetting
    {
        /// <summary>
        /// 初始化 ExportSettingTEMSClutter 类的新实例。
        /// </summary>
        /// <param name="sourceData">Clutter栅格数据集。</param>
        /// <param name="targetFilePath">目标文件路径。</param>
        public ExportSettingTEMSClutter(object sourceData, string targetFilePath)
            : base(sourceData, targetFilePath, FileType.TEMSClutter)
        {
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSClutter 类的新实例。
        /// </summary>
        /// <param name="exportSettingTEMSClutter">指定的 ExportSettingTEMSClutter 对象。</param>
        public ExportSettingTEMSClutter(ExportSettingTEMSClutter exportSettingTEMSClutter)
            : base(exportSettingTEMSClutter)
        {
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSClutter 类的新实例。
        /// </summary>
        public ExportSettingTEMSClutter()
        {
        }

        /// <summary>
        /// 设置目标数据文件的类型。
        /// <para>
        /// 在 ExportSettingTEMSClutter 类中此属性只能为 FileType.TEMSClutter。任何设置目标类型的操作都将导致异常。
        /// </para>
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // This class adds no options. Setting FileType.TEMSClutter does nothing; any other
                // value throws InvalidOperationException.
                if (value != FileType.TEMSClutter)
                {
                    throw new InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
            get
            {
                // Always reports TEMSClutter.
                return FileType.TEMSClutter;
            }
        }
    }
}
