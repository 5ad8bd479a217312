using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// TEMS(*.TXT) 转出参数设置类
    /// </summary>
    /// TEMS(*.TXT) 文件是一种注记文件
    public class ExportSettingTEMSTextLabels : ExportSetting
    {
        private List<Object> m_sourceDatas;
        /// <summary>
        /// The label expression is only copied by the copy constructor; the other constructors
        /// leave it null until set.
        /// </summary>
        private String m_strLableName;


        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingTEMSTextLabels 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 TEMS 文件的保存路径</param>
        public ExportSettingTEMSTextLabels(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.TEMSTEXT)
        {
            this.m_sourceDatas = new List<Object>();
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingTEMSTextLabels 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 TEMS 文件的保存路径</param>
        public ExportSettingTEMSTextLabels(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.TEMSTEXT)
        {
            this.m_sourceDatas = new List<Object>();
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的 ExportSettingTEMSTextLabels 类的对象初始化 ExportSettingTEMSTextLabels 类的新实例
        /// </summary>
        /// <param name="exportSettingTEMSTxt">ExportSettingTEMSTextLabels</param>
        public ExportSettingTEMSTextLabels(ExportSettingTEMSTextLabels exportSettingTEMSTxt)
            : base(exportSettingTEMSTxt)
        {
            // The copy gets its own source list and the label expression of the original.
            this.m_sourceDatas = new List<Object>(exportSettingTEMSTxt.m_sourceDatas);
            this.m_strLableName = exportSettingTEMSTxt.m_strLableName;
        }

        /// <summary>
        /// 初始化 ExportSettingTEMSTextLabels 类的新实例
        /// </summary>
        public ExportSettingTEMSTextLabels()
        {
            // The target type is not assigned here. The getter override always reports TEMSTEXT
            // regardless.
            this.m_sourceDatas = new List<Object>();
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        /// 转出为 TEMS注记 矢量电子交换格式的数据对象可以是:
        ///  <p>
        /// 1. Datasource
        ///  </p>
        ///  <p>
        /// 2. Dataset
        ///  </p>
        /// 要将某个数据集或数据集组成的数组转出为 TEMS注记 数据，可以调用该类的构造函数
        /// ExportSettingTEMSTextLabels(Object[] sourceDatas, String targetFilePath) 来实现:其中 sourceDatas 指的是除CAD数据集以外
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
                // Unlike the other export settings, this replaces only element 0 and keeps the
                // remaining sources. For example, {a, b} becomes {x, b}.
                if (this.m_sourceDatas.Count > 0)
                {
                    this.m_sourceDatas[0] = value;
                }
                else
                {
                    this.m_sourceDatas.Add(value);
                }
                
            }

        }

        /// <summary>
        /// 获取或设置 TEMS注记 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Clears the list and copies the array, dropping null elements.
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
            // Always returns TEMSTEXT without consulting the base value.
            get
            {
                return FileType.TEMSTEXT;
            }
            set
            {
                // The setter only validates the value. It never writes to the base, so the getter
                // alone determines the type.
                if (value != FileType.TEMSTEXT)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }
            }
        }      

        /// <summary>
        /// 获取或设置目标注记数据集的注记表达式
        /// </summary>
        public virtual String LableName
        {
            get
            {
                return this.m_strLableName;
            }
            set
            {
                this.m_strLableName = value;
            }
        }
    }
}
