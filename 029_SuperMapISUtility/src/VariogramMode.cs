namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 指定球状模型或指数模型
	/// </summary>
	public enum VariogramMode
	{
		/// <summary> 
		/// 球状模型
		/// </summary>
		Spherical = 1,
		/// <summary> 
		/// 指数模型
		/// </summary>
		Exponential = 2
	}
}
