namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 对于具有方向性的网络设施，其左右流向可能不同。
	/// </summary>
	public enum SideType
	{
		/// <summary> 
		/// 中间
		/// </summary>
		Middle = 0,
		/// <summary> 
		/// 左侧
		/// </summary>
		Left = 1,
		/// <summary> 
		/// 右侧
		/// </summary>
		Right = 2,
		/// <summary> 
		/// 未定义
		/// </summary>
		None = -1
	}
}
