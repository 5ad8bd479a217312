/*
 * Holds the inputs for generating spatial data from a route reference dataset and an event table:
 * the two datasets, the route ID, measure and error field names, the output dataset name, and the
 * list of fields to keep. Most properties read and write a single field directly. RetainedFields
 * is the exception: it validates every name before replacing its list and hands out copies. The
 * parameterless constructor sets empty defaults. The two obsolete constructors fill in the event
 * table, route ID field and output name together with either the start and end measure fields or
 * the single measure field.
 */
using SuperMap.Data;
using SuperMap.Data.SuperMapUGC;
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// 根据线状参考数据和事件数据生成空间数据的参数类。
	/// </summary>
	public class GenerateSpatialDataParameter
	{
		private DatasetVector m_referenceLineM;
		private DatasetVector m_eventTable;
		private string m_routeIDField;
		private string m_measureOffsetField;
		private string m_measureField;
		private string m_measureStartField;
		private string m_measureEndField;
		private string m_errorInfoField;

		private double m_searchRadius;
		private bool m_hasDistanceField;
		private bool m_findingClosestRoute;
		private bool m_retainingAllFields;

		private Datasource m_outputDatasource;
		private string m_outputDatasetName;

		/// <summary>
		/// Created by the field initializer, so a list exists whichever constructor runs;
		/// RetainedFields edits this list in place rather than replacing it.
		/// </summary>
		private List<string> m_retainedFields = new List<string>();

		/// <summary>
		/// No constructor assigns it, so EventRouteIDField reads null until a caller sets it.
		/// </summary>
		private string m_eventRouteIDField;

		/// <summary>
		/// 构造根据线状参考数据和事件数据生成空间数据的参数类。
		/// </summary>
		/// <param name="eventTable">待生成的空间数据集。</param>
        /// <param name="routeIDField">routeIDField。</param>
        /// <param name="measureStartField">measureStartField。</param>
        /// <param name="measureEndField">measureEndField。</param>
        /// <param name="outputDatasetName">outputDatasetName。</param>
        [Obsolete]
        public GenerateSpatialDataParameter(DatasetVector eventTable, string routeIDField, string measureStartField, string measureEndField, string outputDatasetName)
        {
            // The obsolete constructors leave m_retainedFields as the empty list from its
            // field initializer.
            this.m_eventTable = eventTable;
            this.m_routeIDField = routeIDField;
            this.m_measureStartField = measureStartField;
            this.m_measureEndField = measureEndField;
            this.m_outputDatasetName = outputDatasetName;
        }
		/// <summary>
		/// 构造根据线状参考数据和事件数据生成空间数据的参数类。
		/// </summary>
		/// <param name="eventTable">待生成的空间数据集。</param>
        /// <param name="routeIDField">routeIDField。</param>
        /// <param name="measureField">measureField。</param>
        /// <param name="outputDatasetName">outputDatasetName。</param>
        [Obsolete]
		public GenerateSpatialDataParameter( DatasetVector eventTable, string routeIDField, string measureField, string outputDatasetName)
		{
			// Only these four fields are set. The rest, including m_referenceLineM,
			// m_measureOffsetField and both start and end measure fields, stay null.
			m_eventTable = eventTable;
			m_routeIDField = routeIDField;
			m_measureField = measureField;
			m_outputDatasetName = outputDatasetName;
		}
		/// <summary>
		/// 构造根据线状参考数据和事件数据生成空间数据的参数类。
		/// </summary>
		public GenerateSpatialDataParameter()
		{
			m_referenceLineM = null;						// 不可以为空
			m_eventTable = null;							// 不可以为空
			m_routeIDField = string.Empty;		// 不可以为空
			m_measureOffsetField = string.Empty;			// 可以为空
			m_measureField = string.Empty;
			m_measureStartField  = string.Empty;
			m_measureEndField = string.Empty;
			m_errorInfoField = string.Empty;				// 可以为空

			m_outputDatasource = null;						// 不可以为空
			m_outputDatasetName = string.Empty;					// 不可以为空

			// Replaces the empty list made by the field initializer with another empty one, so the
			// list starts empty either way.
			m_retainedFields = new List<string>();			// 可以为空	
		}
		/// <summary>
		/// 线状参考数据集，数据类型必须为 DatasetVector.Line 且数据集为 Route 且是路由数据集，属性字段应包含路由 ID；
		/// <para>
		/// 如果为空, 会抛出ArgumentException异常
		/// </para>
		/// </summary>
		public DatasetVector ReferenceLineM
		{
			get
			{
				return m_referenceLineM;
			}
			set
			{
				m_referenceLineM = value;
			}
		}

		/// <summary>
		/// 事件数据集，用于构建线状事件，该参数是必需的。
		/// <para>
		/// 如果为空, 会抛出ArgumentException异常
		/// </para>
		/// </summary>
		public DatasetVector EventTable
		{
			get
			{
				return m_eventTable;
			}
			set
			{
				// Stored without a null check, so any exception for a missing table has to come
				// from the consumer of this object.
				m_eventTable = value;
			}
		}
		/// <summary>
		/// 路由事件数据集中路由ID字段，该参数是必需的。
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
		/// 偏移距离字段，该参数是可选的,该参数与“起始偏移字段和终止偏移字段为二选一”的关系。
		/// </summary>
		public string MeasureOffsetField
		{
			get
			{
				return m_measureOffsetField;
			}
			set
			{
				m_measureOffsetField = value;
			}
		}
		/// <summary>
		/// 偏移距离字段，该参数是可选的,该参数与“起始偏移字段和终止偏移字段为二选一”的关系。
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
		/// 起始偏移字段,该参数是必需的。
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
		/// 终止偏移字段，该参数是必需的。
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
		/// 错误信息字段，该参数是可选的。
		/// </summary>
		public string ErrorInfoField
		{
			get
			{
				return m_errorInfoField;
			}
			set
			{
				m_errorInfoField = value;
			}
		}
		/// <summary>
		/// 输出数据集名称。
		/// </summary>
		public string OutputDatasetName
		{
			get
			{
				return m_outputDatasetName;
			}
			set
			{
				m_outputDatasetName = value;
			}
		}
		/// <summary>
		/// 事件数据集中的路由字段，该参数是可选的,该字段和偏移距离字段（用于T-M 矢量化法）是一样的,但 M 矢量化法没有此字段。
		/// <para>
		/// 如果缺省，可用Event Route ID参数指定一个常数，则整个事件表都沿着该路由展开；
		/// </para>
		/// <para>
		/// 如果缺省，且Event Route ID参数也未指定，则事件点都不知道沿哪条路由展开，则该方法直接返回。
		/// </para>
		/// </summary>
		public string EventRouteIDField
		{
			get
			{
				return m_eventRouteIDField;
			}
			set
			{
				m_eventRouteIDField = value;
			}
		}
		/// <summary>
		/// 指定保留到输出数据集中的字段名。该参数是可选的，默认保留所有字段。
		/// </summary>
		public string[] RetainedFields
		{
            // ToArray returns a fresh copy, so changing the returned array does not change the
            // stored names.
            get { return this.m_retainedFields.ToArray(); }
			set
			{
				// A null array is rejected outright. An empty array passes every check and simply
				// clears the list.
				if (value == null)
				{
					throw new ArgumentNullException("value", Data.RS.GetString(Data.RS.ArgumentIsNull));
				}
                // Every entry is checked before the list is touched, so a bad entry leaves the old
                // names in place. For example, {"A", "  "} fails at index 1 because the entry
                // trims to empty, and the exception names value[1].
                for (int i = 0, count = value.Length; i < count; i++)
                {
                    if (value[i] == null || String.IsNullOrEmpty(value[i].Trim()))
                    {
                        throw new ArgumentException(Data.RS.GetString(Data.RS.StringIsEmpty),
                            "value[" + i + "]");
                    }
                }

                // Clear followed by AddRange reuses the same list object. Duplicate names are kept
                // as given because nothing here removes them.
                this.m_retainedFields.Clear();
                this.m_retainedFields.AddRange(value);
			}
		}
	}
}
