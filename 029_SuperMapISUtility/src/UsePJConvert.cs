namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 投影转换方式的枚举
	/// </summary>
	public enum UsePJConvert
	{
		
			/// <summary>
			/// Zero marks no projection conversion; Default and PJTranslator take 1 and 2.
			/// </summary>
			None = 0,
		/// <summary>
		/// 默认
		/// </summary>
	
			Default = 1,
		/// <summary>
		/// 用坐标系转换
		/// </summary>

			PJTranslator = 2
	}
}
