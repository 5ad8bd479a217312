/*
 * Holds the settings for a three-dimensional dissolve: the dissolve type, whether null-valued
 * objects are dissolved, a tolerance and a filter string. It also holds the fields to group by,
 * plus the statistics fields and their statistics types. It is a plain managed holder. Each
 * property reads or writes one private field, with no checks and no native calls. An instance
 * starts either from defaults or from a field-by-field copy of another instance.
 */
using System;
using SuperMap.Data;

namespace SuperMap.Realspace.SpatialAnalyst
{
	/// 	<summary>
	/// 	三维数据集溶解操作参数类。用于溶解操作中设置参数。
	/// 	</summary>
	public class DissolveParameter3D
	{
		private DissolveType3D m_dissolveType;
		private bool m_bDissolveNullValue;
		private double m_dTolerance;
		private string m_sFilterString;
		private string[] m_sFieldNames;
		private string[] m_sStatisticsFieldNames;
		private SuperMap.Realspace.SpatialAnalyst.StatisticsType3D[] m_statisticsTypes;
		/// 		<summary>
		/// 		该方法用于复制生成一个新的DissolveParameter的副本。
		/// 		</summary>
		/// 		<param name="dissolveParameter">要复制的DissolveParameter对象。</param>
		public DissolveParameter3D(DissolveParameter3D dissolveParameter)
		{
			// Copies every field. The three arrays are copied by reference, so both objects share
			// the same array instances, and changing an element through one shows in the other. A
			// null argument throws NullReferenceException on the first read.
			m_dissolveType = dissolveParameter.m_dissolveType;
			m_bDissolveNullValue = dissolveParameter.m_bDissolveNullValue;
			m_dTolerance = dissolveParameter.m_dTolerance;
			m_sFilterString = dissolveParameter.m_sFilterString;
			m_sFieldNames = dissolveParameter.m_sFieldNames;
			m_sStatisticsFieldNames = dissolveParameter.m_sStatisticsFieldNames;
			m_statisticsTypes = dissolveParameter.m_statisticsTypes;
		}
		/// 		<summary>
		/// 		默认值构造
		/// 		</summary>
		public DissolveParameter3D()
		{
			// Defaults are a Single dissolve, null values not dissolved, zero tolerance, and null
			// for the filter string and all three arrays.
			m_dissolveType = DissolveType3D.Single;
			m_bDissolveNullValue = false;
			m_dTolerance = 0;
			m_sFilterString = null;
			m_sFieldNames = null;
			m_sStatisticsFieldNames = null;
			m_statisticsTypes = null;
		}
		/// 		<summary>
		/// 		指定是否要溶解属性表中值为 NULL 的对象。
		/// 		</summary>
		/// 		<value>是否要溶解属性表中值为 NULL 的对象</value>
		public bool IsNullValue
		{
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			get
			{
				return m_bDissolveNullValue;
			}
			[param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
			set
			{
				m_bDissolveNullValue = value;
			}
		}
		/// 		<summary>
		/// 		溶解操作的类型。
		/// 		</summary>
		/// 		<value>溶解的类型</value>
		public SuperMap.Realspace.SpatialAnalyst.DissolveType3D DissolveType
		{
			get
			{
				return this.m_dissolveType;
			}
			set
			{
				m_dissolveType = value;
			}
		}
		/// 		<summary>
		/// 		溶解的公差。
		/// 		</summary>
		/// 		<value>溶解的公差</value>
		public double Tolerance
		{
			get
			{
				return this.m_dTolerance;
			}
			set
			{
				m_dTolerance = value;
			}
		}
		/// 		<summary>
		/// 		溶解对象的条件查询过滤字符串。
		/// 		</summary>
		/// 		<value>溶解对象的条件查询过滤字符串</value>
		public string FilterString
		{
			get
			{
				return this.m_sFilterString;
			}
			set
			{
				m_sFilterString = value;
			}
		}
		/// 		<summary>
		/// 		进行溶解操作的字段组合。
		/// 		</summary>
		/// 		<value>进行溶解操作的字段组合</value>
		public string[] FieldNames
		{
			get
			{
				return this.m_sFieldNames;
			}
			set
			{
				m_sFieldNames = value;
			}
		}
		/// 		<summary>
		/// 		溶解操作的统计字段组合。
		/// 		</summary>
		/// 		<value>溶解操作的统计字段组合</value>
		public string[] StatisticsFieldNames
		{
			get
			{
				return this.m_sStatisticsFieldNames;
			}
			set
			{
				m_sStatisticsFieldNames = value;
			}
		}
		/// 		<summary>
		/// 		对应于统计字段的统计方式。
		/// 		</summary>
		/// 		<value>统计方式</value>
		public StatisticsType3D[] StatisticsTypes
		{
			get
			{
				return this.m_statisticsTypes;
			}
			// The setter keeps whatever array it is given, including null. Nothing here ties its
			// length to StatisticsFieldNames, so pairing each statistics field with a type is up
			// to the caller.
			set
			{
				m_statisticsTypes = value;
			}
		}
	}
}
