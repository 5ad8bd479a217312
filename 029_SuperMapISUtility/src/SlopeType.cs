namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 针对栅格数据，坡度有两个计算模式：角度或者百分比。在角度模式下，坡度被计算为与水平面的角度差距。值区间为[0,90]。
	/// 值90代表水平面（注意，这与坡向相反）。在百分比模式下，坡度被计算为模数比。0%意味着水平面，100%意味着坡度角是45度。没有最大值。
	/// </summary>
	public enum SlopeType
	{
		/// <summary> 
		/// 角度表示
		/// </summary>
		Degree = 0,
		/// <summary> 
		/// 弧度表示
		/// </summary>
		Radian = 1,
		/// <summary> 
		/// 百分比表示
		/// </summary>
		Percent =2
	}
}
