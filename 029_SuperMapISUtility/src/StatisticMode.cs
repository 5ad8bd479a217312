namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 分组统计方式
	/// </summary>
	public enum StatisticMode
	{
		/// <summary> 
		/// 统计属性数量
		/// </summary>
		Count = 0,
		/// <summary> 
		/// 统计属性值的最大值
		/// </summary>
		Max = 1,
		/// <summary> 
		/// 统计属性值的最小值
		/// </summary>
		Min =2,
		/// <summary> 
		/// 统计属性值的平均值
		/// </summary>
		Avg =3,
		/// <summary> 
		/// 统计属性值的总和
		/// </summary>
		Sum =4,
		/// <summary> 
		/// 统计属性值的标准差
		/// </summary>
		Stdev=5,
		/// <summary> 
		/// 统计属性值的方差
		/// </summary>
		Var=6
	}
}
