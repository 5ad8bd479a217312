namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 要素类型库。包括符号，线型，填充风格
	/// </summary>
	public enum ResourceType
	{
		/// <summary>
		/// 符号资源库
		/// </summary>
		SymbolLib = 0,
		/// <summary>
		/// 线型资源库
		/// </summary>
		LineStyleLib = 1,
		/// <summary>
		/// 填充风格库
		/// </summary>
		FillStyleLib = 2
	}
}
