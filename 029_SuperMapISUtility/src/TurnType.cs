namespace SuperMap.IS.Utility
{
		/// <summary>
		/// End is 0 and None is -1, so a zero value means stop rather than undefined.
		/// </summary>
		public enum TurnType
	{
		/// <summary> 
		///     停止  
		/// </summary>
		End = 0,
		/// <summary> 
		/// 左转
		/// </summary>
		Left = 1,
		/// <summary> 
		/// 右转
		/// </summary>
		Right =2 ,
		/// <summary> 
		/// 直行
		/// </summary>
		Ahead = 3,
		/// <summary> 
		/// 回头
		/// </summary>
		Back = 4,
		/// <summary> 
		/// 未定义
		/// </summary>
		None = -1
	}
}
