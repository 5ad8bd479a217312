/*
 * Collects the settings for generating iso-regions from a grid dataset: grid and result dataset
 * names, a single interval or a base value with graded intervals, smoothing, tolerance, an
 * optional clip region and output flags. The interval-array constructor switches UseIntervals on,
 * while the other constructors leave it false. Custom serialization writes all twelve fields under
 * short keys, and the private constructor restores them by name. Any field added later must be
 * added in both places.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 从栅格数据集产生等值区域参数类。
	/// </summary>
	[Serializable]
	public class IsoRegionParam:ISerializable
	{
		#region 构造函数
		/// <summary>
		/// 从栅格数据集产生等值区域参数类默认构造函数。
		/// </summary>
		public IsoRegionParam()
		{
			
		}
        
        /// <summary>
        /// 从栅格数据集产生等值区域参数类构造函数
        /// </summary>
        /// <param name="interval">等值间距。</param>
		public IsoRegionParam(double interval)
		{
			// Only Interval is set here, so UseIntervals keeps its false default.
			this.Interval = interval;
		}
        
        /// <summary>
        /// 从栅格数据集产生等值区域参数类构造函数
        /// </summary>
        /// <param name="baseValue">基准值。</param>
        /// <param name="intervals">分等级等值线值的数组。</param>
		public IsoRegionParam(double baseValue,double[] intervals)
		{
			// Supplying graded intervals sets UseIntervals to true, marking the Intervals array,
			// rather than Interval, as the values to use.
			this.Intervals = intervals;
			this.BaseValue = baseValue;
			this.UseIntervals = true;
		}
		#endregion

		#region ISerializable Members
		[SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Every key written here has a matching read in the deserialization constructor.
			// SmoothMethod is boxed as its enum type and ClipRegion as a Geometry.
			info.AddValue("D", GridDataset);
			info.AddValue("I", Interval);
			info.AddValue("B", BaseValue);
			info.AddValue("SM", SmoothMethod);
			info.AddValue("S", Smoothness);
			info.AddValue("R", ResultDataset);
			info.AddValue("OIE", OverwriteIfExists);
			info.AddValue("T", Tolerance);
			info.AddValue("C", ClipRegion);
			info.AddValue("UI", UseIntervals);
			info.AddValue("IS", Intervals);
			info.AddValue("SRD", SaveResultToDataset);
		}

		private IsoRegionParam(SerializationInfo info, StreamingContext context)
		{
			// Field initializers such as Smoothness = 3 run before this body, but every one of
			// them is overwritten by the stored values.
			GridDataset = info.GetString("D");
			Interval = info.GetDouble("I");
			BaseValue = info.GetDouble("B");
			SmoothMethod = (SmoothMethod)info.GetValue("SM", typeof(SmoothMethod));
			Smoothness = info.GetInt32("S");
			ResultDataset = info.GetString("R");
			OverwriteIfExists = info.GetBoolean("OIE");
			Tolerance = info.GetDouble("T");
			ClipRegion = (Geometry)info.GetValue("C", typeof (Geometry));
			Intervals=(double[])info.GetValue("IS",typeof(double[]));
			UseIntervals=info.GetBoolean("UI"); 
			SaveResultToDataset = info.GetBoolean("SRD");
		}	
		#endregion

		#region 公共字段

		/// <summary>
		/// 待生成等值区域的栅格数据集名。
		/// </summary>
		public string GridDataset;

		/// <summary>
		/// 等值间距。
		/// </summary>
		public double Interval;

		/// <summary>
		/// 基准值。
		/// </summary>
		public double BaseValue;

		/// <summary>
		/// 边界化处理即平滑处理的方法。
		/// </summary>
		public SmoothMethod SmoothMethod;

		/// <summary>
		/// 边界化处理即平滑处理窗口大小。
		/// </summary>
		public int Smoothness = 3;

		/// <summary>
		/// 结果数据集的名称。
		/// </summary>
		public string ResultDataset;

		/// <summary>
		/// 是否覆盖已存在的数据集。
		/// </summary>
		public bool OverwriteIfExists;

		/// <summary>
		/// 轮廓交点的漏洞需要填充的最大值。
		/// </summary>
		public double Tolerance;

		/// <summary>
		/// 等值面的裁剪区域。只有处于此区域内的栅格才进行计算。
		/// </summary>
		public Geometry ClipRegion;

		/// <summary>
		/// 是否使用分等级值。
		/// </summary>
		public bool UseIntervals = false;

		/// <summary>
		/// 分等级等值线值的数组。
		/// </summary>
		public Double[] Intervals;

		/// <summary>
		/// 是否将结果保存为数据集。
		/// </summary>
		public bool SaveResultToDataset = true;

		#endregion
	}
}
