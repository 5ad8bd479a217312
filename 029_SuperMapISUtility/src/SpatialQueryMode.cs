using System;

namespace SuperMap.IS.Utility
{
	/// <summary>
	/// 指定空间参考的空间关系类型，快速定位要从搜索结果排除的要素。 
	/// </summary>
	[Serializable]
	public enum SpatialQueryMode
	{
		/// <summary> 
		///  数据集和图层对象的空间范围矢量图重叠。 
		/// </summary>
		ExtentOverlap = 0,
		/// <summary> 
		/// 数据集和图层对象有一个共同点。 
		/// </summary>
		CommonPoint =1,
		/// <summary> 
		/// 数据集中的线类对象与图层对象相交。 
		/// </summary>
		LineCross = 2,
		/// <summary> 
		///  数据集中的对象与图层对象有一个公共的边，即：有共有线。 
		/// </summary>
		CommonLine = 3,
		/// <summary> 
		/// 数据集和图层对象有一个共同点或相交。 
		/// </summary>
		CommonPointOrLineCross = 4,
		/// <summary>
		///  数据集中的区域对象和参考图层对象有一个公共的点，或参与空间搜索的图层对象与另一个对象的边缘相交。
		/// </summary>
		EdgeTouchOrAreaIntersect = 5,
		/// <summary>
		/// 参与空间查询的图层对象与数据集中的要素对象相交或重叠
		/// </summary>
		AreaIntersect = 6,
		/// <summary>
		/// 参与空间查询的图层对象与数据集中的要素对象相交，数据集中的区域对象边界不能与边界对象有公共点。
		/// </summary>
		AreaIntersectNoEdgeTouch = 7,
		/// <summary>
		/// 参与空间查询的图层对象被参考对象包含，包括参与查询的图层对象的边缘与某个参考对象的边缘有公共点。
		/// 是对象的边缘相接则视为除去该对象，即执行ContainedBy运算后，要去掉该对象。
		/// </summary>
		ContainedBy = 8,
		/// <summary>
		/// 参与空间查询的图层对象或参考对象内包含参与查询运算的图层对象，包括图层对象的边缘与图层对象
		/// 的边缘有公共点。
		/// </summary>
		Containing = 9,
		/// <summary>
		/// 参与空间查询的图层对象被参考对象包含，但是图层对象的边缘与某个参考对象的边缘没有公共点，
		/// 即图层对象完全ContainedBy被图层对象内部。
		/// </summary>
		ContainedByNoEdgeTouch = 10,
		/// <summary>
		/// 参与空间查询的图层对象或参考对象内包含参与查询运算的图层对象，包括图层对象的边缘与图层对象
		/// 的边缘没有公共点。
		/// </summary>
		ContainingNoEdgeTouch = 11,
		/// <summary>
		/// 包括参与查询运算的图层对象哪怕只是边缘与数据集对象有交集，则该图层对象将作为结果被返回。
		/// 特别是线对象和面对象边缘相交也被认为是被包含。
		/// </summary>
		PointInPolygon = 12,
		/// <summary>
		/// 需要参数数据集或参考对象图层中有区域要素类。这种关系通过第二数据集中的要素对象的质心和
		/// 第一数据集中的区域对象相交确定，返回第二数据集中的要素对象作为结果集。
		/// </summary>
		CentroidInPolygon = 13,
		/// <summary>
		/// 包括两个数据集中的几何对象相等，类型相同，同时，坐标顺序也要相同。
		/// </summary>
		IDentical = 14,
		/// <summary>
		/// 参与运算的图层对象与参考对象的边缘有公共点，且没有面积交集。
		/// </summary>
		Tangent = 15,
		/// <summary>
		/// 参与运算的图层对象与参考对象的有面积交集。
		/// </summary>
		Overlap = 16,
		/// <summary>
		/// 参与运算的图层对象与参考对象的没有一点交集。
		/// </summary>
		Disjoint = 17,
		/// <summary>
		/// 参与运算的图层对象与参考对象的有边缘交集，没有面积交集。参与运算的两个对象可以相交但不能交叉。
		/// </summary>
		Touch = 18,
		/// <summary>
		/// 参与运算的图层对象包含参考对象或参与运算的图层对象与参考对象的有边缘交集，没有面积交集
		/// </summary>
		ContainOrOverlap = 19,
		/// <summary>
		/// 相交但不交叉。参与运算的两个对象可以相交，但不能交叉。
		/// </summary>
		TouchNoCross = 20,
		/// <summary>
		/// 参与运算的图层对象与参考对象的有边缘公共线或有面积重合
		/// </summary>
		CommonLineOrOverlap = 21
	}
}
