using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// WMS服务标准化指定的量算方法。
	/// 主要用于专题图指定渐变方式时行内数据的量算方式，
	/// </summary>
	[Serializable]
	public enum StandardizationMethod
	{
		/// <summary> 
		/// 无标准化
		/// </summary>
		NoStandardization = 0,
		/// <summary> 
		/// 总和
		/// </summary>
		Total = 1,
		/// <summary> 
		/// 标准差。比如高斯平差，最佳估值法。
		/// </summary>
		standardDeviation = 2,
		/// <summary> 
		/// 最大值
		/// </summary>
		Max = 3,
		/// <summary> 
		/// 间距
		/// </summary>
		Range = 4
	}
}
