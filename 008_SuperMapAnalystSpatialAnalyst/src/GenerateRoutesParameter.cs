/*
 * Collects the options for generating routes: the point dataset that supplies point routes, field
 * names on the line and point data, the measure offset, the ratio, the tolerance and its unit, gap
 * handling, the generation type and the output location. Every property maps to one private field,
 * and only the Tolerance setter validates, rejecting negative values. The parameterless
 * constructor sets the defaults. The obsolete constructor sets the same defaults plus the output
 * datasource, the dataset name and the line route ID field. The private Initialize helper assigns
 * every field except m_unitType in a single call.
 */
using SuperMap.Data;
using SuperMap.Data.SuperMapUGC;
using System;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 生成路由参数类。
	/// </summary>
	public class GenerateRoutesParameter
	{
		private DatasetVector m_DatasetPoint;
		private double m_measureOffset;
		private double m_ratio ;
		private bool m_ignoringGaps;
		private Datasource m_outputDatasource;
		private string m_outputDatasetName;
		private GenerateType m_type;
		private bool m_showProgress;
		/// <summary>
		/// Backs ErrorInfoField, not a property with a matching name; empty by default.
		/// </summary>
		private string m_fieldError;
		private string m_lineRouteIDField;
		/// <summary>
		/// Backs PointRouteIDField even though the field name has no Field suffix.
		/// </summary>
		private string m_pointRouteID;
		private string m_measureField;
		private string m_measureStartField;
		private string m_measureEndField;
		/// <summary>
		/// Search radius for point-based generation. The Tolerance setter keeps it non-negative,
		/// while Initialize assigns it directly without that check.
		/// </summary>
		private double m_tolerance;
		/// <summary>
		/// Backs ToleranceUnit. Only the parameterless constructor assigns it, to Unit.Meter.
		/// </summary>
		private Unit m_unitType;
		
        /// <summary>
        /// 构造生成路由参数类对象。
        /// </summary>
        private void Initialize(DatasetVector DatasetPoint, double measureOffset, double ratio, double tolerance, bool ignoringGaps, Datasource outputDatasource,
			string outputDatasetName,GenerateType type,bool showProgress,string strFieldError,string lineRouteIDField,string pointRouteID,string measureField,
			string measureStartField,string measureEndField)
		{
			// Copies each argument straight into its field in parameter-list order; no argument is
			// validated and m_unitType is left untouched.
			m_DatasetPoint = DatasetPoint;
			m_measureOffset = measureOffset;
			m_ratio = ratio;
			m_tolerance = tolerance;
			m_ignoringGaps = ignoringGaps;
			m_outputDatasource = outputDatasource;
			m_outputDatasetName = outputDatasetName;				
            m_type = type;
			m_showProgress = showProgress;
			m_fieldError = strFieldError;
			m_lineRouteIDField = lineRouteIDField;
			m_pointRouteID = pointRouteID;
			m_measureField = measureField;	
			m_measureStartField = measureStartField;
			m_measureEndField = measureEndField;
		}
        /// <summary>
        /// 构造生成路由参数类对象。
        /// </summary>
        [Obsolete]
		public GenerateRoutesParameter(Datasource outputDatasource, string outputDatasetName, string routeIDField)
		{

			// This constructor does not assign m_unitType, so it keeps the zero value of Unit
			// instead of the Unit.Meter set by the parameterless constructor.
			m_DatasetPoint = null;
			m_measureOffset = 0;
			// A ratio of 1 leaves line lengths unscaled, as Ratio describes, and an offset of 0
			// adds nothing to measures.
			m_ratio = 1;
			// The default of 1e-10 already satisfies the Tolerance rule of being at least 0.
			m_tolerance = 0.0000000001;
			m_ignoringGaps = true;
			m_type = GenerateType.ByLength;
			m_showProgress = false;
			m_fieldError = string.Empty;
			m_pointRouteID = string.Empty;
			m_outputDatasource = outputDatasource ;
			m_outputDatasetName = outputDatasetName;
			m_lineRouteIDField = routeIDField;
			m_measureField = string.Empty;	
			m_measureStartField = string.Empty;
			m_measureEndField = string.Empty;
		}
		/// <summary>
		/// 构造生成路由参数类对象。
		/// </summary>
		public GenerateRoutesParameter()
		{
			m_DatasetPoint = null;
			m_measureOffset = 0;
			m_ratio = 1;
			m_tolerance = 0.0000000001;
			m_ignoringGaps = true;
			m_outputDatasource = null;
			m_outputDatasetName = (String.Empty);
			m_type = GenerateType.ByLength;
			m_showProgress = false;
			m_fieldError = string.Empty;
			m_lineRouteIDField = string.Empty;
			m_pointRouteID = string.Empty;
			m_measureField = string.Empty;	
			m_measureStartField = string.Empty;
			m_measureEndField = string.Empty;
			m_unitType = Unit.Meter;
			
		}
		/// <summary>
		/// 提供点路由的数据集
		/// <para>
		/// 如果为空,会抛出ArgumentException异常
		/// </para>
		/// </summary>
		public DatasetVector DatasetPoint 
		{
			get
			{
				return m_DatasetPoint;
			}
			set
			{
				m_DatasetPoint = value;
			}
		}
		/// <summary>
		/// 生成路由的搜索半径。
		/// <para>
		/// 该参数只适用于基于点路由的生成。</para>
		/// <para>
		/// 值应该大于等于0，默认值是 0.0000000001</para>
		/// </summary>
		public double Tolerance
		{
			get
			{
				return m_tolerance;
			}
			set
			{
				// Only negatives are rejected, and 0 is stored. For example, -0.5 raises
				// ArgumentException naming value, and the previous tolerance stays because the
				// assignment comes after the check.
				if (value < 0)
				{
					throw new System.ArgumentException(Data.RS.GetString(Data.RS.CannotLessZero), "value");
				}
				m_tolerance = value;
			}
		}
		/// <summary>
		/// 偏移值。
		/// <para>
		/// 采用最短距离法建立线事件之后，每个点事件在线段上的起始偏移距离总是不小于0的。
		/// </para>
		/// <para>
		/// 该参数也适用于起始和终止偏移距离都为0的情况，默认值为0。</para>
		/// </summary>
		public double MeasureOffset
		{
			get
			{
				return m_measureOffset;
			}
			set
			{
				// Stored as given; this setter has no range check, so negative offsets are
				// accepted.
				m_measureOffset = value;
			}
		}
		/// <summary>
		/// 比例系数。
		/// <para>
		/// 即线段在万用单位下的长度与实际长度间的比值。
		/// </para>
		/// <para>
		/// 默认值为1.0，即不对线段进行缩放。</para>
		/// </summary>
		public double Ratio
		{
			get
			{
				return m_ratio;
			}
			set
			{
				// Stored as given with no check, unlike Tolerance.
				m_ratio = value;
			}
		}
		/// <summary>
		/// 指定是否容忍被行政区划线串所分割的线内部的缝隙，当容忍线内缺隙时，
		/// 这里所指的万用单位是以线的分割端点距两侧节点的距离为依据的；
		/// 否则万用单位只是以各线路由对象间的距离为依据的。默认为true。
		/// </summary>
		public bool IgnoringGaps
		{
			get
			{
				return m_ignoringGaps;
			}
			set
			{
				m_ignoringGaps = value;
			}
		}
		/// <summary>
		/// 输出数据源，用于存储生成的路由数据集。
		/// </summary>
		public Datasource OutputDatasource
		{
			get
			{
				return m_outputDatasource;
			}
			set
			{
				m_outputDatasource = value;
			}
		}
		/// <summary>
		/// 生成路由的结果数据集名称，长度不超过160个字符。
		/// </summary>
		public string OutputDatasetName
		{
			get
			{
				return m_outputDatasetName;
			}
			set
			{
				// The 160-character limit in the summary is not checked in this setter.
				m_outputDatasetName = value;
			}
		}

		/// <summary>
		/// 路由生成的方式.
		/// </summary>
		public GenerateType Type 
		{
			get
			{
				return m_type;
			}
			set
			{
				m_type = value;
			}
		}

		/// <summary>
		/// 错误信息字段
		/// </summary>
		public string ErrorInfoField
		{
			get
			{
				return m_fieldError;
			}
			set
			{
				m_fieldError = value;
			}
		}
		/// <summary>
		/// 作为生成路由的线数据集中的路由ID字段。可以重用该字段的现有值或指定新的字段。
		/// <para>
		/// 如果此处指定已有的字段，则结果数据集中将会原线路由ID字段。
		/// </para>
		/// <para>
		/// 若在PointRouteIDField参数给定有效的点路由数据集，则使用点路由中的RouteID值；
		/// 若只使用LineRouteID，则不容忍点所在线中由于其他线穿越而形成的小缝隙.
		/// </para>
		/// </summary>
		public string LineRouteIDField
		{
			get
			{
				return m_lineRouteIDField;
			}
			set
			{
				m_lineRouteIDField = value;
			}
		}
		/// <summary>
		/// 作为生成路由的点数据集中的路由ID字段。可以重用该字段的现有值。
		/// <para>
		/// 如果为空，则表示查找整个线数据集离点最近的线。
		/// </para>
		/// </summary>
		public string PointRouteIDField
		{
			get
			{
				return m_pointRouteID;
			}
			set
			{
                m_pointRouteID = value;
			}
		}
		/// <summary>
		/// 用于表示所分段的投影点的里程值的字段。<br>
		/// 如果为空，路由将使用输入路由默认的长度。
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
		/// 表示所分段的投影点的里程起始值的字段。<br>
		/// 如果为空，路由将使用输入点的所在线路由段起点的里程值。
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
		/// 表示所分段的投影点的里程终止值的字段。<br>
		/// 如果为空，路由将使用输入点的所在线路由段终点的里程值。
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
        /// 路由生成结果的里程值精度单位类型。
        /// </summary>
        public Unit ToleranceUnit 
        {
            get
            {
                return this.m_unitType;
            }
            set
            {
                // Changes only the unit; the value in m_tolerance is not converted.
                this.m_unitType = value;
            }
        }
	}
}
