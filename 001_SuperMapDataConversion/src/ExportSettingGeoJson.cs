using System;
using System.Collections.Generic;
using System.Text;

namespace SuperMap.Data.Conversion
{    
    /// <summary>
    /// GeoJson 转出参数设置类
    /// </summary>
    public class ExportSettingGeoJson : ExportSetting
    {
        /// <summary>
        /// Holds all the GeoJSON sources. SourceData reads and writes the first element of this
        /// list.
        /// </summary>
        private List<Object> m_sourceDatas;

        /// <summary>
        /// 根据指定的目标文件路径和目标文件类型初始化 ExportSettingGeoJson 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 GeoJson 文件的保存路径</param>
        public ExportSettingGeoJson(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.GEOJSON)
        {
            // Created before SourceDatas is assigned, because that setter clears the list. A null
            // array throws.
            this.m_sourceDatas = new List<Object>();
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的目标文件路径和目标文件类型初始化 ExportSettingGeoJson 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 GeoJson 文件的保存路径</param>
        public ExportSettingGeoJson(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.GEOJSON)
        {
            this.m_sourceDatas = new List<Object>();
            // Clears the list and adds the source, including a null source, which leaves a single
            // null entry.
            this.SourceData = sourceData;
        }

        /// <summary>
        /// 用指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingGeoJson 类的新实例
        /// </summary> 
        /// <param name="exportSettingGeoJson">ExportSettingGeoJson</param>
        public ExportSettingGeoJson(ExportSettingGeoJson exportSettingGeoJson)
            : base(exportSettingGeoJson)
        {
            // The list is duplicated, not shared with the copied setting.
            this.m_sourceDatas = new List<Object>(exportSettingGeoJson.m_sourceDatas);
        }

        /// <summary>
        /// 初始化 ExportSettingGeoJson 类的新实例
        /// </summary>
        public ExportSettingGeoJson()
        {
            this.m_sourceDatas = new List<Object>();
            // This assignment goes through the overridden setter, which accepts only GEOJSON.
            this.TargetFileType = FileType.GEOJSON;
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        /// 转出为 GeoJson 格式的数据对象可以是:
        ///  <p>
        /// 1. Datasource
        ///  </p>
        ///  <p>
        /// 2. Dataset
        ///  </p>
        /// 要将某个数据集或数据集组成的数组转出为 GeoJson 数据，可以调用该类的构造函数
        /// ExportSettingGeoJson(Object[] sourceDatas, String targetFilePath) 来实现:其中 sourceDatas 指的是除CAD数据集以外的其他普
        /// 通数据集或数据集组成的数组。
        public override object SourceData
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
                // Any array set earlier is replaced by this single element.
                this.m_sourceDatas.Clear();
                this.m_sourceDatas.Add(value);
            }
        }

        /// <summary>
        /// 获取或设置 GeoJson 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Null elements are skipped. An empty array leaves no sources, so SourceData then
                // returns null.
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
                // Rejects every value except GEOJSON with an InvalidOperationException.
                if (value != FileType.GEOJSON)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.GEOJSON;
            }
        }
    }	
}
