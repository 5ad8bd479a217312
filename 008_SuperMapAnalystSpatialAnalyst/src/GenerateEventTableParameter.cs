/*
 * Holds the settings for building an event table from an event dataset against routes: the input
 * dataset, the route ID and measure field names, the search radius and its unit, the matching and
 * field-retention flags, and where to write the result. It is a plain mutable container. Every
 * public property reads or writes one private field with no validation and no side effect, so any
 * checks on these values happen where the object is consumed. The parameterless constructor fills
 * in the defaults, while the obsolete constructor sets only the event dataset, the output
 * datasource and the output dataset name.
 */
using SuperMap.Data;
using SuperMap.Data.SuperMapUGC;
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.SpatialAnalyst
{
    /// <summary>
    /// 生成事件表参数类。
    /// </summary>
    public class GenerateEventTableParameter
    {
        private DatasetVector m_eventDataset;
        private string m_routeIDField;
        private string m_measureField;
        private string m_measureStartField;
        private string m_measureEndField;
        /// <summary>
        /// Distance in the unit held by m_unitType, which is exposed under the name
        /// SearchRadiusUnit rather than a name matching this field.
        /// </summary>
        private double m_searchRadius;
        private bool m_hasDistanceField;
        private bool m_findingClosestRoute;
        private bool m_retainingAllFields;
        private Datasource m_outputDatasource;
        private string m_outputDatasetName;
        /// <summary>
        /// Name of the route ID field written to the result; empty by default.
        /// </summary>
        private string m_outputDatasetRouteField;
        private bool m_showProgress;
        /// <summary>
        /// Unit for m_searchRadius; it backs the SearchRadiusUnit property and defaults to
        /// Unit.Meter in the parameterless constructor.
        /// </summary>
        private Unit m_unitType;

        /// <summary>
        /// 构造一个生成事件表参数类对象。
        /// </summary>
        /// <param name="eventDataset">生成事件表的数据集。</param>
        /// <param name="outputDatasource">输出数据源。</param>
        /// <param name="outputDatasetName">生成的结果数据集名称</param>
        [Obsolete]
        public GenerateEventTableParameter(DatasetVector eventDataset, Datasource outputDatasource, string outputDatasetName)
        {
            // Only these three fields are assigned here. The rest keep their language defaults
            // rather than the values the parameterless constructor sets: null strings, a search
            // radius of 0, false for every flag, and the zero value of Unit.
            m_eventDataset = eventDataset;
            m_outputDatasource = outputDatasource;
            m_outputDatasetName = outputDatasetName;
        }
        /// <summary>
        /// 构造一个生成事件表参数类对象。
        /// </summary>
        public GenerateEventTableParameter()
        {
            m_eventDataset = null;	// 不可以为空
            m_routeIDField = string.Empty;
            m_measureField = string.Empty;
            m_measureStartField = string.Empty;
            m_measureEndField = string.Empty;
            // The default radius is a tiny positive value rather than 0, so it falls in the
            // greater-than-0 case that SearchRadius describes, where HasDistanceField and
            // FindingClosestRoute take effect.
            m_searchRadius = 0.0000000001;
            // All three flags start as true, so FindingClosestRoute is already on without the
            // caller setting it.
            m_hasDistanceField = true;
            m_findingClosestRoute = true;
            m_retainingAllFields = true;
            m_outputDatasource = null;	// 不可以为空
            m_outputDatasetName = (String.Empty);		// 不可以为空
            m_outputDatasetRouteField = (String.Empty);
            m_showProgress = false;
            m_unitType = Unit.Meter;
        }
        /// <summary>
        /// 生成事件表的数据集，可以是点数据集、线数据集或者是区数据集；
        /// </summary>
        public DatasetVector EventDataset
        {
            get
            {
                return m_eventDataset;
            }
            set
            {
                // Stores the reference as given, with no type or null check; the point, line or
                // region requirement is not enforced here.
                m_eventDataset = value;
            }
        }
        /// <summary>
        /// 指定路由ID的字段，该字段字段提供路由ID 的位置，而路由ID的具体值则取自某个线数据集中各线对象的路由字段
        /// </summary>
        public string RouteIDField
        {
            get
            {
                return m_routeIDField;
            }
            set
            {
                m_routeIDField = value;
            }
        }
        /// <summary>
        /// 用于生成事件表的数据集中的一个字段，事件表的记录按该字段所提供的值进行定位，该字段提供的值包含了相关路由起点及止点的偏移值
        /// </summary>
		public string MeasureField
        {
            get
            {
                return m_measureField;
            }
            set
            {
                m_measureField = value;
            }
        }
        /// <summary>
        /// 用于生成事件表的数据集中的一个字段，事件表的记录按起始位置字段所提供的值开始定位，该字段提供的值包含了相关路由起点的偏移值
        /// </summary>
		public string MeasureStartField
        {
            get
            {
                return m_measureStartField;
            }
            set
            {
                m_measureStartField = value;
            }
        }
        /// <summary>
        /// 用于生成事件表的数据集中的一个字段，事件表的记录按止点位置字段所提供的值结束定位，该字段提供的值包含了相关路由止点的偏移值。
        /// </summary>
        public string MeasureEndField
        {
            get
            {
                return m_measureEndField;
            }
            set
            {
                m_measureEndField = value;
            }
        }
        /// <summary>
        /// 搜索半径，同时指定了一个半径范围。如果设置为 0，不限制搜索半径，默认就近匹配路由；
        /// 如果设置为大于 0 的值，只匹配在指定搜索半径内最近的路由。
        /// </summary>
        public double SearchRadius
        {
            get
            {
                return m_searchRadius;
            }
            set
            {
                // Any value is stored, including negatives, with no range check of the kind
                // GenerateRoutesParameter.Tolerance applies.
                m_searchRadius = value;
            }
        }
        /// <summary>
        /// 返回或设置是否标记起始偏移和终止偏移在设置的搜索范围内。
        /// <para>
        /// true：在路由上的偏移值均在搜索范围内；
        /// </para>
        /// <para>
        /// false：偏移值不在搜索范围内。
        /// </para>
        /// </summary>
        public bool HasDistanceField
        {
            get
            {
                return m_hasDistanceField;
            }
            set
            {
                m_hasDistanceField = value;
            }
        }
        /// <summary>
        /// 返回或设置是否寻找最近的路由。只有当 SearchRadius 大于0 时，参数 HasDistanceField 和 FindingClosestRoute 才起作用;
        /// <para>
        /// true：找到最近的路由对象；
        /// </para>
        /// false：找到在搜索半径内的所有路由对象。
        /// </summary>
        public bool FindingClosestRoute
        {
            get
            {
                return m_findingClosestRoute;
            }
            set
            {
                m_findingClosestRoute = value;
            }
        }
        /// <summary>
        /// 是否保留原数据集中的所有字段；
        /// <para>
        /// true：保留全部字段;
        /// </para>
        /// <para>
        /// false：指保留用于生成结果数据集的事件点数据集的属性字段。
        /// </para>
        /// </summary>
        public bool RetainingAllFields
        {
            get
            {
                return m_retainingAllFields;
            }
            set
            {
                m_retainingAllFields = value;
            }
        }
        /// <summary>
        /// 输出数据源，用于存储生成的空间数据集。如果为空，会抛出Argument Null Exception 异常
        /// </summary>
        public Datasource OutputDatasource
        {
            get
            {
                return m_outputDatasource;
            }
            set
            {
                // Stored without a null check, so any exception for a missing datasource has to
                // come from the code that consumes this object.
                m_outputDatasource = value;
            }
        }
        /// <summary>
        /// 输出数据集名称
        /// </summary>
        public string OutputDatasetName
        {
            get
            {
                return m_outputDatasetName;
            }
            set
            {
                // Accepts any string, including empty or null, with no length or name check.
                m_outputDatasetName = value;
            }
        }

        /// <summary>
        /// 结果数据集路由ID字段。<br>
        /// 如果为空，默认将输入路由数据集的tag值作为Route_ID字段.
        /// </summary>
        public string OutputDatasetRouteField
        {
            get
            {
                return m_outputDatasetRouteField;
            }
            set
            {
                m_outputDatasetRouteField = value;
            }
        }

        /// <summary>
        /// 路由搜索半径距离的单位类型。
        /// </summary>
        public Unit SearchRadiusUnit
        {
            get
            {
                return this.m_unitType;
            }
            set
            {
                this.m_unitType = value;
            }
        }

        /// <summary>
        /// Private, so code outside this class cannot change m_showProgress. The parameterless
        /// constructor sets it to false, and the obsolete constructor leaves it at its default,
        /// which is also false.
        /// </summary>
        private bool ShowProgress
        {
            get
            {
                return m_showProgress;
            }
            set
            {
                m_showProgress = value;
            }
        }

    }
}
