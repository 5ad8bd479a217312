namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 赋值方式枚举值，用于影像/栅格数据集重采样中。
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	public enum RemapType
	{
		/// <summary>
		/// 按唯一值赋值
		/// </summary>
		Unique = 1,
		/// <summary>
		/// 按不同范围赋值
		/// </summary>
		Range,
	}
}
