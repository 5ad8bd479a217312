/*
 * Holds one client-side custom layer as six separately typed collections (marks, lines, polygons,
 * ellipses, elliptic arcs and tile layers) plus a visibility flag. The constructor creates all six
 * empty, and Count and Clear act on whichever collections are not null.
 */
using System;

namespace SuperMap.IS.AjaxControls.Utility
{
	/// <summary>
	/// 自定义图层的结构
	/// </summary>
	[Serializable]
	public class CustomLayer
	{
		/// <summary>
		/// 保存标注的集合
		/// </summary>
		public CustomMarks Marks;
		/// <summary>
		/// 保存线对象集合
		/// </summary>
		public CustomLines Lines;
		/// <summary>
		/// 保存面对象集合
		/// </summary>
		public CustomPolygons Polygons;
		/// <summary>
		/// 保存椭圆对象集合
		/// </summary>
		public CustomEllipses Ellipses;
		/// <summary>
		/// 保存椭圆弧线对象集合
		/// </summary>
		public CustomEllipticArcs EllipticArcs;
        /// <summary>
        /// 图片的xml描述对象集合
        /// </summary>
        public CustomTileLayers TileLayers;
        /// <summary>
        /// 当前客户端自定义图层是否可见
        /// </summary>
        public bool Visible;
		/// <summary>
		/// 用于初始化
		/// </summary>
		public CustomLayer()
		{
			// Visible is not set here, so a new layer starts with its default of false.
			this.Marks = new CustomMarks();
			this.Lines = new CustomLines();
			this.Polygons = new CustomPolygons();
			this.Ellipses = new CustomEllipses();
			this.EllipticArcs = new CustomEllipticArcs();
			this.TileLayers = new CustomTileLayers();
		}
		/// <summary>
		/// 当前自定义图层对象的数量
		/// </summary>
		public int Count
		{
			get
			{
				// A null collection counts as zero, so 3 marks, 2 lines and every other collection
				// empty or null give a Count of 5.
				int m = 0, l = 0, p = 0,t=0,e=0,et=0;
				if (this.Marks != null)
				{
					m = this.Marks.Count;
				}
				if (this.Lines != null)
				{
					l = this.Lines.Count;
				}
				if (this.Polygons != null)
				{
					p = this.Polygons.Count;
				}
				if (this.Ellipses != null)
				{
					e = this.Ellipses.Count;
				}
				if (this.EllipticArcs != null)
				{
					et = this.EllipticArcs.Count;
				}
				if (this.TileLayers != null)
				{
					t = this.TileLayers.Count;
				}
				return m + l + p + t + e + et;
			}
		}
		/// <summary>
		/// 用于清空当前自定义图层的内容
		/// </summary>
		public void Clear()
		{
			// Collections are emptied in place, not replaced, and Visible is left as it was.
			if (this.Marks != null)
			{
				this.Marks.Clear();
			}
			if(this.Lines != null)
			{
				this.Lines.Clear();
			}
			if (this.Polygons != null)
			{
				this.Polygons.Clear();
			}
			if (this.Ellipses != null)
			{
				this.Ellipses.Clear();
			}
			if (this.EllipticArcs != null)
			{
				this.EllipticArcs.Clear();
			}
			if (this.TileLayers != null)
			{
				this.TileLayers.Clear();
			}
		}
	}
}
