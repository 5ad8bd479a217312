namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 采样方式枚举值，用于影像/栅格数据集重采样中。
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	public enum ResampleType
	{
		/// <summary>
		/// 最近邻采样
		/// </summary>
		ResampleNeares = 1,
		/// <summary>
		/// 双线性采样
		/// </summary>
		ResampleBilinear,
		/// <summary>
		/// 立方体采样
		/// </summary>
		ResampleCubic
	}
}
