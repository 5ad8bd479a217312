namespace SuperMap.IS.Utility
{
		/// <summary>
	/// 枚举值，交通网络路径查找中，可以通过不同的路径规则，搜索满足规则的路径，此枚举值为路径规则
	/// </summary>
	public enum PathFindingDirection
	{
		/// <summary>
		/// 前进方向,可以用于表示弧段或活动弧段的正方向
		/// </summary>
	
		Forward = 1,
		/// <summary>
		/// 后退方向,可以用于表示弧段或活动弧段的反方向
		/// </summary>
		Backward,
		/// <summary>
		/// 双向
		/// </summary>
		Both
	}
}
