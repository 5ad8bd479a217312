using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 贴图专题图类型枚举类型
	/// 创建专题图过程中，需要指定贴图类型，决定了生成的专题图的外观。该类型即是贴图类型枚举类型。
	/// </summary>
	[Serializable]
	public enum ThemeType
	{
		/// <summary>
		/// 单值专题图
		/// </summary>
		Unique = 0,
		/// <summary>
		/// 统计专题图
		/// </summary>
		Graph = 1,
		/// <summary>
		/// 分段专题图
		/// </summary>
		Range = 2,
		/// <summary>
		/// 点密度专题图
		/// </summary>
		DotDensity = 3,
		/// <summary>
		/// 标签专题图
		/// </summary>
		Label = 4,
		/// <summary>
		/// 等级符号专题图
		/// </summary>
		GraduatedSymbol = 5,
		/// <summary>
		/// 栅格分段专题图
		/// </summary>
		GridRange = 6,
		/// <summary>
		/// 自定义专题图
		/// </summary>
		Custom = 7//预留
	}
}
