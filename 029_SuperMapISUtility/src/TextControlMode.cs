namespace SuperMap.IS.Utility
{
	/// <summary>
	/// <para>注记控制类型枚举值，用于Map类中专题图显示的条件设置。
	/// 配合TextStyle类使用。</para>
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	public enum TextControlMode
	{
		/// <summary>
		/// 无控制，注记将重叠显示
		/// </summary>
		None = 0,
		/// <summary>
		/// 注记溢出时省略
		/// </summary>
		Omit = 1,
		/// <summary>
		/// 注记溢出时换行
		/// </summary>
		WrapText = 2,
	}
}
