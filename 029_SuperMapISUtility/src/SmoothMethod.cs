namespace SuperMap.IS.Utility
{
	/// <summary>
	///   * 样条光滑。
	///   * 抛物线光滑。
	/// </summary>
	public enum SmoothMethod
	{
		/// <summary> 
		/// B样条光滑。
		/// </summary>
		BSpline =0,
		/// <summary> 
		/// 抛物线光滑光滑。
		/// </summary>
		Polish =1
	}
}
