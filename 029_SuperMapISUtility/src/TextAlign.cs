using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 注记对齐方式枚举值，用于表示GeoLineObject的节点和GeoPoint的注记相对GeoPoint的对齐方式。
	/// </summary>
	/// <T:AddIn>6.0</T:AddIn>
	[Serializable]
	public enum TextAlign
	{
		/// <summary>
		/// 左上对齐。
		/// </summary>
		TopLeft = 0,
		/// <summary>
		/// 顶部中心对齐。
		/// </summary>
		TopCenter = 1,
		/// <summary>
		/// 右上对齐。
		/// </summary>
		TopRight = 2,
		/// <summary>
		/// 左基线对齐。
		/// </summary>
		BaslineLeft = 3,
		/// <summary>
		/// 基线中心对齐。
		/// </summary>
		BaslineCenter = 4,
		/// <summary>
		/// 右基线对齐。
		/// </summary>
		BaslineRight = 5,
		/// <summary>
		/// 左下对齐。
		/// </summary>
		BottomLeft = 6,
		/// <summary>
		/// 底部中心对齐。
		/// </summary>
		BottomCenter = 7,
		/// <summary>
		/// 右下对齐。
		/// </summary>
		BottomRight = 8,
		/// <summary>
		/// 左边中心对齐。
		/// </summary>
		MiddleLeft = 9,
		/// <summary>
		/// 中心对齐。
		/// </summary>
		MiddleCenter = 10,
		/// <summary>
		/// 右边中心对齐。
		/// </summary>
		MiddleRight = 11,
	}
}
