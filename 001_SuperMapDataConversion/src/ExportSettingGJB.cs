using System;
using System.Collections.Generic;


namespace SuperMap.Data.Conversion
{
    /// <summary>
    /// 图层转出时的分类设置
    /// </summary>
    public class GJBExportLayerSetting
    {
        /// <summary>
        /// The default layer type is GJB_S, and the dataset names default to null, not an empty
        /// array.
        /// </summary>
        private GJBLayerType m_layerType;
        private String[] m_arrDtNames;

        /// <summary>
        /// 用指定的图层分类设置 GJBExportLayerSetting 类的新实例
        /// </summary>
        /// <param name="exportLayerSetting">GJBExportLayerSetting</param>
        public GJBExportLayerSetting(GJBExportLayerSetting exportLayerSetting)
        {
            this.m_layerType = exportLayerSetting.m_layerType;
            // The copy shares the same name array, so editing its elements changes both layer
            // settings.
            this.m_arrDtNames = exportLayerSetting.m_arrDtNames;
        }		

        /// <summary>
        /// 初始化 GJBExportLayerSetting 类的新实例
        /// </summary>
        public GJBExportLayerSetting()
        {
            this.m_layerType = GJBLayerType.GJB_S;
            this.m_arrDtNames = null;
        }


        /// <summary>
        /// 获取或设置图层类型
        /// </summary>
        public GJBLayerType LayerType
        {
            get
            {
                return this.m_layerType;
            }
            set
            {
                this.m_layerType = value;
            }
        }

        /// <summary>
        /// 获取或设置分类到此图层的数据集名称
        /// </summary>
        public String[] DtNamesBeLayer
        {
            get
            {
                // May return null when no names have been set. The caller owns the array and may
                // mutate it.
                return this.m_arrDtNames;
            }
            set
            {
                this.m_arrDtNames = value;
            }
        }
    }

    /// <summary>
    /// GJB 转出参数设置类
    /// </summary>
    public class ExportSettingGJB : ExportSetting
    {
        /// <summary>
        /// Holds every source. SourceData reads and writes only the first entry.
        /// </summary>
        private List<Object> m_sourceDatas;
        /// <summary>
        /// The layer classification array defaults to null. The copy constructor shares this same
        /// array.
        /// </summary>
        private GJBExportLayerSetting[] m_arrGJBLayer;		


        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingGJB 类的新实例
        /// </summary>
        /// <param name="sourceDatas">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 GJB 文件的保存路径</param>
        public ExportSettingGJB(Object[] sourceDatas, String targetFilePath)
            : base(null, targetFilePath, FileType.GJB5068)
        {
            // The list must exist before SourceDatas is set. A null array passed in throws on
            // Length.
            this.m_sourceDatas = new List<Object>();
            this.m_arrGJBLayer = null;
            this.SourceDatas = sourceDatas;
        }

        /// <summary>
        /// 根据指定的源数据对象、目标文件路径和目标文件类型初始化 ExportSettingGJB 类的新实例
        /// </summary>
        /// <param name="sourceData">SourceData [out]，需要转出的源数据对象</param>
        /// <param name="targetFilePath">生成的目标 GJB 文件的保存路径</param>
        public ExportSettingGJB(Object sourceData, String targetFilePath)
            : base(sourceData, targetFilePath, FileType.GJB5068)
        {
            this.m_sourceDatas = new List<Object>();
            this.m_arrGJBLayer = null;
            // A null source is still added, which leaves one null entry in the list.
            this.SourceData = sourceData;		
        }

        /// <summary>
        /// 用指定的 ExportSettingGJB 类的对象初始化 ExportSettingGJB 类的新实例
        /// </summary>
        /// <param name="exportSettingGJB">ExportSettingGJB [in]，指定的 GJB 转出参数设置类的对象</param>
        public ExportSettingGJB(ExportSettingGJB exportSettingGJB)
            : base(exportSettingGJB)
        {
            // The copy gets its own source list; the layer array is shared with the copied
            // setting, not cloned.
            this.m_sourceDatas = new List<Object>(exportSettingGJB.m_sourceDatas);
            this.m_arrGJBLayer = exportSettingGJB.m_arrGJBLayer;
        }		
		
        /// <summary>
        /// 初始化 ExportSettingGJB 类的新实例
        /// </summary>
        public ExportSettingGJB()
        {
            this.m_sourceDatas = new List<Object>();
            this.m_arrGJBLayer = null;
            // Goes through the override, which accepts GJB5068 only.
            this.TargetFileType = FileType.GJB5068;
        }

        /// <summary>
        /// 获取或设置转出的源数据对象
        /// </summary>
        /// 转出为 GJB 矢量电子交换格式的数据对象可以是:
        ///  <p>
        /// 1. Datasource
        ///  </p>
        ///  <p>
        /// 2. Dataset
        ///  </p>
        /// 要将某个数据集或数据集组成的数组转出为 GJB 数据，可以调用该类的构造函数
        /// ExportSettingGJB(Object[] sourceDatas, String targetFilePath) 来实现:其中 sourceDatas 指的是除CAD数据集以外的其他普
        /// 通数据集或数据集组成的数组。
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
                // Any sources set earlier through SourceDatas are discarded.
                this.m_sourceDatas.Clear();
                this.m_sourceDatas.Add(value);
            }
        }

        /// <summary>
        /// 获取或设置 GJB 源数据对象
        /// </summary>
        public Object[] SourceDatas
        {
            get
            {
                return this.m_sourceDatas.ToArray();
            }
            set
            {
                // Null entries are dropped while the rest keep their order.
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
                // Every value except GJB5068 throws.
                if (value != FileType.GJB5068)
                {
                    throw new System.InvalidOperationException(RS.GetString(RS.ExportSetting_CannotSetTargetFileTypeInDerivedClass));
                }

                base.TargetFileType = FileType.GJB5068;
            }
        }

        /// <summary>
        /// 获取或设置图层转出时的分类设置
        /// </summary>
        public GJBExportLayerSetting[] ExportLayer
        {
            get
            {
                return this.m_arrGJBLayer;
            }
            set
            {
                this.m_arrGJBLayer = value;
            }
        }	
    }
}
