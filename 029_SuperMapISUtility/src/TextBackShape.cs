namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 文字背景形状枚举值，用于表示专题图中注记背景的形状。
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	public enum TextBackShape
	{
		/// <summary>
		/// 无背景形状
		/// </summary>
		None = 0,
		/// <summary>
		/// 矩形形状
		/// </summary>
		Rect = 1,
		/// <summary>
		/// 圆角矩形形状
		/// </summary>
		RoundRect = 2,
		/// <summary>
		/// 椭圆形
		/// </summary>
		Ellipse = 3,
		/// <summary>
		/// 菱形
		/// </summary>
		Diamond = 4,
		/// <summary>
		/// 三角形
		/// </summary>
		Triangle = 5,
		/// <summary>
		/// 圆形
		/// </summary>
		Circle = 6,
		/// <summary>
		/// 符号
		/// </summary>
		Symbol = 100,
	}
}
