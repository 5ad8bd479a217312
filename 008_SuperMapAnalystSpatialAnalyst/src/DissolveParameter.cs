/*
 * Holds the settings for a dissolve operation as plain fields behind get and set properties, and
 * no setter checks its value. A caller starts from the parameterless constructor's defaults or
 * copies another instance, sets the properties, and hands the object to the analysis code that
 * reads them. The copy constructor copies each field directly, so the three array fields are
 * shared between the original and the copy rather than duplicated. The bool properties carry
 * one-byte marshaling attributes for use across an interop boundary.
 */
using System;
using SuperMap.Data;
using System.Runtime.InteropServices;


namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
    /// <para>${SuperMap_DissolveParameter_DissolveParameter_D}</para>    
    ///</summary>
    ///<example>
    /// 本示例演示如何根据 DissolveParameter 对象的参数设置进行消除处理。
    ///<code>
    /// DissolveParameter dissolveParameter = new DissolveParameter();
    ///dissolveParameter.DissolveType=DissolveType.Multi;
    ////// 如果对相同类型的弧段进行 DISSOLVE 后弧段相交，是否进行消除，设置为 false，不消除
    ////// 相交的弧段;设置为 true，进行消除
    ////dissolveParameter.IsNullValue = true;
    ////// 是否对目标数据集先进行拓扑预处理（如果不进行拓扑预处理，容差设置为目标数据集本身
    ////// 的容差）
    ////dissolveParameter.IsPreProcess = false;
    ////// 统计字段名称
    ////dissolveParameter.StatisticsFieldNames = new string[] { "SmArea", "SmPerimeter", "SmUserId" };
    ////// 统计类型
    ////dissolveParameter.StatisticsTypes = new StatisticType[] 
    ////   { StatisticType.Sum, StatisticType.Average, StatisticType.Maximum };
    ////// 拓扑容差
    ////dissolveParameter.Tolerance = 1.0;
    /// </code>
    /// </example>

    
	public class DissolveParameter
	{
		/// <summary>
		/// Kind of dissolve; the parameterless constructor starts it at Single.
		/// </summary>
		private DissolveType m_dissolveType;
		/// <summary>
		/// Backs IsPreProcess even though the names differ; true by default.
		/// </summary>
		private bool m_bTopoIniProcess;
		/// <summary>
		/// Backs IsNullValue; false by default.
		/// </summary>
		private bool m_bDissolveNullValue;
		/// <summary>
		/// Backs Tolerance; starts at 0, and the setter accepts any double, including negatives.
		/// </summary>
		private double m_dTolerance;
		/// <summary>
		/// Starts as an empty string, not null, whereas the three array fields below start as null.
		/// </summary>
		private string m_sFilterString;
		private string[] m_sFieldNames;
		/// <summary>
		/// Kept separately from m_statisticsTypes. The class example pairs the two by index (SmArea
		/// with Sum, SmPerimeter with Average), and nothing here ties their lengths together.
		/// </summary>
		private string[] m_sStatisticsFieldNames;
		private StatisticType[] m_statisticsTypes;

        ///<summary>消除拷贝构造函数。</summary>
        ///<param name="dissolveParameter">DissolveParameter 类型的消除分析参数信息。</param> 
        public DissolveParameter( DissolveParameter dissolveParameter )
		{
			// Copies field by field. The value fields become independent, but the three arrays are
			// references, so both instances point at the same arrays and an element edited through
			// one shows in the other. A null argument throws NullReferenceException at this first
			// read.
			m_bTopoIniProcess = dissolveParameter.m_bTopoIniProcess;
			m_dissolveType = dissolveParameter.m_dissolveType;
            m_bDissolveNullValue = dissolveParameter.m_bDissolveNullValue;
			m_dTolerance = dissolveParameter.m_dTolerance;
			m_sFilterString = dissolveParameter.m_sFilterString;
			m_sFieldNames = dissolveParameter.m_sFieldNames;
			m_sStatisticsFieldNames = dissolveParameter.m_sStatisticsFieldNames;
			m_statisticsTypes = dissolveParameter.m_statisticsTypes;
		}

        ///<summary>消除参数类的构造函数。</summary> 
        public DissolveParameter()
		{
			// Defaults are a Single dissolve, pre-processing on, null values not dissolved,
			// tolerance 0, an empty filter and no field or statistics arrays.
			m_dissolveType = DissolveType.Single;
			m_bTopoIniProcess = true;
			m_bDissolveNullValue = false;
			m_dTolerance = 0;
			m_sFilterString = "";
			m_sFieldNames = null;
			m_sStatisticsFieldNames = null;
			m_statisticsTypes = null;
		}

        ///<summary>设置或获取消除分析的参数(目标数据集)是否先进行拓扑预处理。</summary> 
        /// <value>${SuperMap_DissolveParameter_IsPreProcess_value}</value>  
        ///<returns>${SuperMap_DissolveParameter_IsPreProcess_returns}</returns>
        public bool IsPreProcess
		{
			// U1 marshals the bool as a single byte when the accessor is reached through interop,
			// instead of the default four-byte form.
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{ return m_bTopoIniProcess; }
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{ m_bTopoIniProcess = value; }
		}

        /// <summary>${SuperMap_DissolveParameter_IsNullValue_S}</summary> 
        /// <value>${SuperMap_DissolveParameter_IsNullValue_value}</value>    
        ///<returns>${SuperMap_DissolveParameter_IsNullValue_returns}</returns>       
        public bool IsNullValue
		{
			// Uses the same one-byte marshaling as IsPreProcess.
			[return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{ return m_bDissolveNullValue; }
			[param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{ m_bDissolveNullValue = value; }
		}

        /// <summary>设置或获取消除分析的类型。</summary>
        /// <value>${SuperMap_DissolveParameter_DissolveType_value}</value> 
        ///<returns>${SuperMap_DissolveParameter_DissolveType_returns}</returns>
        public DissolveType DissolveType
		{
			get
			{ return m_dissolveType; }
			set
			{ m_dissolveType = value; }
		}

        /// <summary>设置或获取消除分析的容差参数。</summary>
        /// <value>${SuperMap_DissolveParameter_Tolerance_value}</value> 
        ///<returns>${SuperMap_DissolveParameter_Tolerance_returns}</returns>
        public double Tolerance
		{
			get { return m_dTolerance; }
			set { m_dTolerance = value; }
		}

        /// <summary>设置或获取过滤的字符串参数。</summary>
        /// <value>${SuperMap_DissolveParameter_FilterString_value}</value>
        ///<returns>${SuperMap_DissolveParameter_FilterString_returns}</returns>
		public string FilterString
		{
			get { return m_sFilterString; }
			set { m_sFilterString = value; }
		}

        /// <summary>设置或获取 DIRRSOLVE 的字段名称数组。</summary> 
        /// <value>${SuperMap_DissolveParameter_FieldNames_value}</value> 
        ///<returns>${SuperMap_DissolveParameter_FieldNames_returns}</returns> 
        public string[] FieldNames
		{
			get
			{
				// Returns the stored array itself, so a caller who changes its elements changes
				// this parameter's field names as well.
				return m_sFieldNames;
			}
			set
			{
				m_sFieldNames = value;
			}
		}

        /// <summary>${SuperMap_DissolveParameter_StatisticsFieldNames_S}</summary>
        /// <value>${SuperMap_DissolveParameter_StatisticsFieldNames_value}</value>
        ///<returns>${SuperMap_DissolveParameter_StatisticsFieldNames_returns}</returns>
		public string[] StatisticsFieldNames
		{
			get
			{
				return m_sStatisticsFieldNames;
			}
			set
			{
				m_sStatisticsFieldNames = value;
			}
		}

        /// <summary>${SuperMap_DissolveParameter_StatisticsTypes_S}</summary> 
        /// <value>${SuperMap_DissolveParameter_StatisticsTypes_value}</value>
        ///<returns>${SuperMap_DissolveParameter_StatisticsTypes_returns}</returns>
		public StatisticType[] StatisticsTypes
		{
			get
			{
				return m_statisticsTypes;
			}
			set
			{
                // Stored as given: there is no null check and no length check against
                // StatisticsFieldNames.
                m_statisticsTypes = value;
			}
		}
	}
}
