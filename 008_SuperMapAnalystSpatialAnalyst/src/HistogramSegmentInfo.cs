/*
 * Immutable record of one histogram segment: the bounds of its range, the smallest and largest
 * values actually found in it, and its cell count. The internal constructor sets each value once,
 * and read-only properties expose them.
 */
using SuperMap.Data.SuperMapUGC;
using System;

namespace SuperMap.Analyst.SpatialAnalyst
{
	/// <summary>
	/// <para>
	/// 栅格直方图的分段信息类，该类用于描述直方图的分段信息包括分段数、每段的范围和像元数。
	/// 一般通过Histogram.GetSegmentInfos直接创建Histogram。
	/// </para>
	/// </summary>
	public class HistogramSegmentInfo
	{
		private double m_RangeMaxValue;
		private double m_RangeMinValue;
		private double m_MaxValue;
		private double m_MinValue;
		private Int32 m_Count;

		/// <summary>
		/// The argument order is maximum before minimum and range values before actual values, with
		/// the count last; mixing these up silently swaps bounds.
		/// </summary>
		internal HistogramSegmentInfo(double rangeMaxValue, double rangeMinValue, double maxValue, double minValue, Int32 count)
		{
			
			m_Count = count;
			m_MaxValue = maxValue;
			m_MinValue = minValue;
			m_RangeMaxValue = rangeMaxValue;
			m_RangeMinValue = rangeMinValue;
		}
		/// <summary>
		/// 分段范围中的最大值。
		/// </summary>
		public double RangeMaxValue
		{
			
			get
			{
				return this.m_RangeMaxValue;
			}
		}
		/// <summary>
		/// 分段范围中的最小值。
		/// </summary>
		public double RangeMinValue
		{
			
			get
			{
				return this.m_RangeMinValue;
			}
		}
		/// <summary>
		/// 分段所属范围内的实际最大值。
		/// </summary>
		public double MaxValue
		{
			
			get
			{
				return this.m_MaxValue;
			}
		}
		/// <summary>
		/// 分段所属范围内的实际最小值。
		/// </summary>
		public double MinValue
		{
			
			get
			{
				return this.m_MinValue;
			}
		}
		/// <summary>
		/// 该分段范围内包含的像元数。
		/// </summary>
		public int Count
		{
			
			get
			{
				return this.m_Count;
			}
		}
	}
}
