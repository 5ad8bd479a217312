using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// Microsoft Personal Geodatabase(*.mdb) 转出参数设置类
    /// </summary>
    public class ExportSettingPersonalGDBVector : ExportSetting
    {
        /// <summary>
        /// Holds the sources. SourceData exposes the first entry.
        /// </summary>
        private List<Object> m_sourceDatas;

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingPersonalGDBVector 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 Personal GeoDatabase 文件的保存路径</param>
        public ExportSettingPersonalGDBVector(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.PersonalGDBVector)
        {
            // Must exist before SourceDatas is set. A null array throws.
            this.m_sourceDatas = new List<Object>();
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingPersonalGDBVector 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 Personal GeoDatabase 文件的保存路径</param>
        public ExportSettingPersonalGDBVector(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.PersonalGDBVector)
        {
            this.m_sourceDatas = new List<Object>();
            // Clears the list and adds the source, including a null one.
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的 ExportSettingPersonalGDBVector 类的对象初始化 ExportSettingPersonalGDBVector 类的新实例
        /// </summary>
        /// <param name="exportSettingPGDBV">ExportSettingPersonalGDBVector</param>
        public ExportSettingPersonalGDBVector(ExportSettingPersonalGDBVector exportSettingPGDBV)
            : base(exportSettingPGDBV)
        {
            // The copy gets its own list. Its elements are the same objects, with nulls filtered
            // out again.
            this.m_sourceDatas = new List<Object>();
            this.SourceDatas = exportSettingPGDBV.m_sourceDatas.ToArray();
            // Reassigns the type through the override, which accepts only PersonalGDBVector.
            this.TargetFileType = FileType.PersonalGDBVector;
        }

        /// <summary>
        /// 初始化 ExportSettingPersonalGDBVector 类的新实例
        /// </summary>
        public ExportSettingPersonalGDBVector()
        {
            this.m_sourceDatas = new List<Object>();
            this.TargetFileType = FileType.PersonalGDBVector;
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        public override Object SourceData
        {
            get
            {
                if (this.m_sourceDatas.Count <= 0)
                {
                    return null;
                }
                return this.m_sourceDatas[0];
            }
            set
            {
                // Setting a single source discards all other sources.
                this.m_sourceDatas.Clear();
                this.m_sourceDatas.Add(value);
            }
        }

        /// <summary>
        /// 获取或设置 Personal GeoDatabase 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Skips null entries and keeps the order of the rest.
                this.m_sourceDatas.Clear();
                for (int i = 0; i < value.Length; i++)
                {
                    if (value[i] != null)
                    {
                        this.m_sourceDatas.Add(value[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置目标文件类型
        /// </summary>
        public override FileType TargetFileType
        {
            set
            {
                // Throws for any type other than PersonalGDBVector.
                if (value != FileType.PersonalGDBVector)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.PersonalGDBVector;
            }
        }
    }	
}
