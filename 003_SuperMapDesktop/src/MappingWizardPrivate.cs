/*
 * MappingDataset and DisplayGBStandard are settings holders for the mapping wizard. MappingDataset
 * keeps, for one vector dataset, its datasource entry, feature type, layer name, label expressions
 * and templates, and its GB and label field names. It also records whether to add the dataset to
 * the map, plus a list of object IDs with a flag marking whether that list has been searched.
 * DisplayGBStandard groups a dataset type string, a feature type and a feature name with lists of
 * GB entries and label entries. Apart from constructor defaults and one copying constructor, both
 * types only store what callers assign.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using SuperMap.Data;
using SuperMap.Mapping;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    /// <summary>
    /// The constructor sets only some defaults. LayerName, LabelNames, PathLabelTemplate and
    /// MappingDatasource stay null, and FeatureType keeps the enum's default value, until a caller
    /// assigns them.
    /// </summary>
    internal class MappingDataset
    {
        private DatasetVector m_dataset;
        private MappingDatasource m_mappingDatasource;
        private FeatureType m_featureType;
        private string m_layerName;
        /// <summary>
        /// This list is not created by the constructor, so it is null until LabelNames is set.
        /// Readers cannot count on an empty list here.
        /// </summary>
        private List<string> m_labelNames;
        /// <summary>
        /// Like m_labelNames, this stays null until PathLabelTemplate is assigned.
        /// </summary>
        private List<string> m_pathLabelTemplate;
        private string m_GBField;
        private string m_labelField;
        private bool m_addToMap;

        /// <summary>
        /// 未设置GB值得对象ID
        /// </summary>
        private List<int> m_undefinedIDs;

        /// <summary>
        /// 是否搜索过设置的ID
        /// </summary>
        private bool m_isUndefinedIDSearched;


        /// <summary>
        /// 获取或设置数据集
        /// </summary>
        public DatasetVector Dataset
        {
            get
            {
                return this.m_dataset;
            }
            set
            {
                this.m_dataset = value;
            }
        }


        /// <summary>
        /// 获取或设置数据源
        /// </summary>
        public MappingDatasource MappingDatasource
        {
            get
            {
                return this.m_mappingDatasource;
            }
            set
            {
                this.m_mappingDatasource = value;
            }
        }


        /// <summary>
        /// 获取或设置要素类别
        /// </summary>
        public FeatureType FeatureType
        {
            get
            {
                return this.m_featureType;
            }
            set
            {
                this.m_featureType = value;
            }
        }


        /// <summary>
        /// 获取或设置图层名称
        /// </summary>
        public string LayerName
        {
            get
            {
                return this.m_layerName;
            }
            set
            {
                this.m_layerName = value;
            }
        }


        /// <summary>
        /// 获取或设置注记表达式列表
        /// </summary>
        public List<string> LabelNames
        {
            get
            {
                return this.m_labelNames;
            }
            set
            {
                this.m_labelNames = value;
            }
        }


        /// <summary>
        /// 获取或设置路径注记模板
        /// </summary>
        public List<string> PathLabelTemplate
        {
            get
            {
                return this.m_pathLabelTemplate;
            }
            set
            {
                this.m_pathLabelTemplate = value;
            }
        }


        /// <summary>
        /// 获取或设置国标地类队
        /// </summary>
        public string GBField
        {
            get
            {
                return this.m_GBField;
            }
            set
            {
                this.m_GBField = value;
            }
        }


        /// <summary>
        /// 获取或设置注记字段队
        /// </summary>
        public string LabelField
        {
            get
            {
                return this.m_labelField;
            }
            set
            {
                this.m_labelField = value;
            }
        }


        /// <summary>
        /// 是否添加到地图中
        /// </summary>
        public bool AddToMap
        {
            get
            {
                return this.m_addToMap;
            }
            set
            {
                this.m_addToMap = value;
            }
        }

        /// <summary>
        /// 未设置GB值得对象ID
        /// </summary>
        internal List<int> UndefinedIDs
        {
            get
            {
                // The getter returns the live list, so callers can add IDs to it in place. The
                // setter replaces the list outright, and nothing stops it being set to null.
                return m_undefinedIDs;
            }
            set
            {
                m_undefinedIDs = value;
            }
        }

        /// <summary>
        /// 是否搜索过设置的ID
        /// </summary>
        internal bool IsUndefinedIDSearched
        {
            get
            {
                return m_isUndefinedIDSearched;
            }
            set
            {
                m_isUndefinedIDSearched = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public MappingDataset()
        {
            // Dataset starts unset. The two field names below start as empty strings rather than
            // null, and stay so until assigned.
            this.m_dataset = null;

            this.m_GBField = String.Empty;
            this.m_labelField = String.Empty;

            // New instances are not added to the map unless AddToMap is set to true.
            this.m_addToMap = false;

            // This is the only list created up front. IsUndefinedIDSearched is left at its default
            // of false.
            this.m_undefinedIDs = new List<int>();
        }
    }
    /// <summary>
    /// Holds a dataset type string, a feature type and feature name, and the GB entries and label
    /// entries grouped with them.
    /// </summary>
    internal class DisplayGBStandard
    {
        private string m_datasetType;
        private FeatureType m_featureType;
        private string m_featureName;
        private List<CommonGBInfo> m_GBInfos;
        private List<LabelInfo> m_labelInfos;

        /// <summary>
        /// 数据集类别
        /// </summary>
        public string DatasetType
        {
            get
            {
                return this.m_datasetType;
            }
            set
            {
                this.m_datasetType = value;
            }
        }

        /// <summary>
        /// 要素类别
        /// </summary>
        public FeatureType FeatureType
        {
            get
            {
                return this.m_featureType;
            }
            set
            {
                this.m_featureType = value;
            }
        }

        /// <summary>
        /// 要素名称
        /// </summary>
        public string FeatureName
        {
            get
            {
                return this.m_featureName;
            }
            set
            {
                this.m_featureName = value;
            }
        }

        /// <summary>
        /// 国标地类项
        /// </summary>
        public List<CommonGBInfo>  GBInfos
        {
            get
            {
                return this.m_GBInfos;
            }
            set
            {
                this.m_GBInfos = value;
            }
        }

        /// <summary>
        /// 注记项
        /// </summary>
        public List<LabelInfo> LabelInfos
        {
            get
            {
                return this.m_labelInfos;
            }
            set
            {
                this.m_labelInfos = value;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DisplayGBStandard()
        {
            // With this constructor both lists start empty rather than null, though their setters
            // can still replace them.
            this.m_GBInfos = new List<CommonGBInfo>();
            this.m_labelInfos = new List<LabelInfo>();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public DisplayGBStandard(string datasetType, FeatureType featureType, string featureName, List<CommonGBInfo> GBInfos, List<LabelInfo> labelInfos)
        {
            // Fresh lists are made here and filled one element at a time. Later adds or removals
            // on the caller's lists therefore do not reach this object, while the elements
            // themselves are stored as passed.
            this.m_GBInfos = new List<CommonGBInfo>();
            this.m_labelInfos = new List<LabelInfo>();

            this.m_datasetType = datasetType;
            this.m_featureName = featureName;
            this.m_featureType = featureType;
            // GBInfos and labelInfos must not be null, because their Count is read directly. Empty
            // lists simply leave the copies empty.
            for (int i = 0; i < GBInfos.Count; i++)
            {
                this.m_GBInfos.Add(GBInfos[i]);
            }
            for (int i = 0; i < labelInfos.Count; i++)
            {
                this.m_labelInfos.Add(labelInfos[i]);
            }
        }
    }
}
