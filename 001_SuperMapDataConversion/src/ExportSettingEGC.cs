/*
 * Export settings for the EGC format. The class adds no options of its own; it only restricts the
 * target type, so the overridden setter accepts EGC and throws InvalidOperationException for
 * anything else.
 */
using System;
using System.Text;

namespace SuperMap.Data.Conversion
{
    public class ExportSettingEGC : ExportSetting
    {
        #region 构造函数
        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingEGC 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 EGC 文件的保存路径</param>
        /// <param name="targetFileType">生成的目标 EGC 文件类型</param>
        public ExportSettingEGC(Object sourceData, String targetFilePath, FileType targetFileType)
            : base(sourceData, targetFilePath, targetFileType)
        {
        }
        /// <summary>
        /// 用指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingEGC 类的新实例
        /// </summary> 
        /// <param name="exportSettingEGC">ExportSettingEGC</param>
        public ExportSettingEGC(ExportSettingEGC exportSettingEGC)
            : base(exportSettingEGC)
        {
            // This goes through the override, so copying throws InvalidOperationException unless
            // the source reports EGC as its target type.
            this.TargetFileType = exportSettingEGC.TargetFileType;
        }
        /// <summary>
        /// 初始化 ExportSettingEGC 类的新实例
        /// </summary>
        public ExportSettingEGC()
        {
            this.TargetFileType = FileType.EGC;
        }
        #endregion

        /// <summary>
        /// 获取或设置目标文件类型
        /// </summary>
        public override FileType TargetFileType
        {
            get
            {
                return base.TargetFileType;
            }
            set
            {
                // The check runs before the base setter is called, so a rejected value leaves the
                // stored type unchanged.
                if (value != FileType.EGC)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.EGC;
            }
        }
    }
}
