using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{   
    /// <summary>
    /// GJB 2006/9121格式数据转出参数设置类
    /// </summary>
    public class ExportSettingGJB9121 : ExportSetting
    {      
        /// <summary>
        /// Holds the sources. SourceData exposes the first entry only.
        /// </summary>
        private List<Object> m_sourceDatas;

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingGJB9121 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标GJB 2006/9121文件的保存路径</param>
        public ExportSettingGJB9121(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.GJB9121)
        {
            // Must be created before SourceDatas runs, because that setter clears and fills the
            // list. A null array throws.
            this.m_sourceDatas = new List<Object>();
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingGJB9121 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标GJB 2006/9121文件的保存路径</param>
        public ExportSettingGJB9121(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.GJB9121)
        {
            this.m_sourceDatas = new List<Object>();
            // Stores a null source as a single null entry.
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的 ExportSettingGJB9121 类的对象初始化 ExportSettingGJB9121 类的新实例
        /// </summary>
        /// <param name="exportSettingGJB">ExportSettingGJB9121 [in]，指定的 GJB 2006/9121 转出参数设置类的对象</param>
        public ExportSettingGJB9121(ExportSettingGJB9121 exportSettingGJB)
            : base(exportSettingGJB)
        {
            // The copy gets its own source list.
            this.m_sourceDatas = new List<Object>(exportSettingGJB.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingGJB9121 类的新实例
        /// </summary>
        public ExportSettingGJB9121()
        {
            this.m_sourceDatas = new List<Object>();
            // Passes through the override, which rejects any type except GJB9121.
            this.TargetFileType = FileType.GJB9121;
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        /// 转出为 GJB 2006/9121格式矢量电子交换格式的数据对象可以是:
        ///  <p>
        /// 1. Datasource
        ///  </p>
        ///  <p>
        /// 2. Dataset
        ///  </p>
        /// 要将某个数据集或数据集组成的数组转出为 GJB 2006/9121 数据，可以调用该类的构造函数
        /// ExportSettingGJB9121(Object[] sourceDatas, String targetFilePath) 来实现:其中 sourceDatas 指的是除CAD数据集以外
        /// 的其他普通数据集或数据集组成的数组。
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
                // Setting one source replaces all earlier sources.
                this.m_sourceDatas.Clear();
                this.m_sourceDatas.Add(value);
            }            
        }

        /// <summary>
        /// 获取或设置 GJB 2006/9121 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Nulls are filtered out. An all-null array leaves the list empty.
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
                // Only GJB9121 is allowed. Any other value throws.
                if (value != FileType.GJB9121)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.GJB9121;
            }
        }		
    }
}
