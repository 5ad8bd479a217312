namespace SuperMap.Desktop
{
	/// <summary>
	/// DatasetMiss marks a layer whose dataset can no longer be found.
	/// </summary>
	internal enum LayerType
	{
		/// <summary>
		/// 矢量数据
		/// </summary>
		Vector,
		/// <summary>
		/// 栅格数据
		/// </summary>
		Raster,
		/// <summary>
		/// 专题图数据
		/// </summary>
		Theme,
		/// <summary>
		/// 栅格专题图图层
		/// </summary>
		ThemeRaster,
		/// <summary>
		/// 数据丢失
		/// </summary>
		DatasetMiss
	}
}
