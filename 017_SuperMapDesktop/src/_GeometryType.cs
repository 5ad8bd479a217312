namespace SuperMap.Desktop
{
	/// <summary>
	/// geometry对象的类型
	/// </summary>
	enum _GeometryType
	{
		/// <summary>
		/// 简单的点对象，数值0
		/// </summary>
		GeoPoint,

		/// <summary>
		/// 一般面对象，数值1
		/// </summary>
		GeoRegion,

		/// <summary>
		/// 普通线对象，数值2
		/// </summary>
		GeoLine,

		/// <summary>
		/// 普通文本对象，数值3
		/// </summary>
		GeoText,

		/// <summary>
		/// 其他类型，包括圆等
		/// </summary>
		GeoOther,
	}
}
