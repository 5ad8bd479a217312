/*
 * Holds the display styles for a service area result: the center, barrier nodes, routes, the
 * service region, and the inherited text style. The parameterless constructor applies
 * SetDefaultStyle. The copy constructor clones every style from a source, so the copy can be
 * changed or disposed on its own. Dispose releases all five styles.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>服务区分析结果可视化中各个对象的风格类
	/// </para> 
	/// </summary>
	internal class InstanceStyleFindServiceArea : NetStyle
	{
		private GeoStyle m_centerStyle;
		private GeoStyle m_barrierNodeStyle;
		private GeoStyle m_routeStyle;
		private GeoStyle m_serviceRegionStyle;
		/// <summary>
		/// <para>服务区中心对象的风格。</para> 
		/// </summary>
		internal GeoStyle CenterStyle
		{
			get
			{
				return this.m_centerStyle;
			}
			set
			{
				this.m_centerStyle = value;
			}
		}
		/// <summary>
		/// <para>服务区结果可视化中的阻碍对象的风格。</para> 
		/// </summary>
		internal GeoStyle BarrierNodeStyle
		{
			get
			{
				return this.m_barrierNodeStyle;
			}
			set
			{
				this.m_barrierNodeStyle = value;
			}
		}
		/// <summary>
		/// 服务区的路径的可视化风格。
		/// </summary>
		internal GeoStyle RouteStyle
		{
			get
			{
				return this.m_routeStyle;
			}
			set
			{
				this.m_routeStyle = value;
			}
		}
		/// <summary>
		/// 服务区分析中的服务区对象的风格。
		/// </summary>
		internal GeoStyle ServiceRegionStyle
		{
			get
			{
				return this.m_serviceRegionStyle;
			}
			set
			{
				this.m_serviceRegionStyle = value;
			}
		}
		/// <summary>
		/// <para>服务区分析结果可视化中各个对象的风格类的默认构造函数。</para> 
		/// </summary>
		internal InstanceStyleFindServiceArea()
		{
			this.SetDefaultStyle();
		}
		/// <summary>
		/// <para>服务区分析结果可视化中各个对象风格的复制构造函数。</para> 
		/// </summary>
		/// <param name="style">服务区分析结果可视化中各个对象的风格。</param>
		internal InstanceStyleFindServiceArea(InstanceStyleFindServiceArea style)
		{
			// Cloning dereferences each source property, so none of them may be null. Passing null
			// instead of a source gives the defaults.
			if (style != null)
			{
				this.m_centerStyle = style.CenterStyle.Clone();
				this.m_barrierNodeStyle = style.BarrierNodeStyle.Clone();
				this.m_routeStyle = style.RouteStyle.Clone();
				this.m_serviceRegionStyle = style.ServiceRegionStyle.Clone();
				this.m_textStyle = style.TextStyle.Clone();
			}
			else
			{
				this.SetDefaultStyle();
			}
		}
		/// <summary>
		/// 深复制当前对象。
		/// </summary>
		/// <returns>新对象，返回当前对象的副本。</returns>
		internal override NetStyle Clone()
		{
			return new InstanceStyleFindServiceArea(this);
		}
		/// <summary>
		/// <para>设置风格的默认值。</para> 
		/// </summary>
		internal override void SetDefaultStyle()
		{
			this.m_centerStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Orange
			};
			this.m_barrierNodeStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Red
			};
			// Unlike the route styles of the path classes, this sets no line width, only the green
			// color.
			this.m_routeStyle = new GeoStyle
			{
				LineColor = Color.Green
			};
			// The region sets fill values: a fill color with red 189, green 235 and blue 255, and
			// a FillOpaqueRate of 50. None of the other styles here set a fill.
			this.m_serviceRegionStyle = new GeoStyle
			{
				FillForeColor = Color.FromArgb(189, 235, 255),
				FillOpaqueRate = 50
			};
			// Text uses a font height of 4.0, the same default as the path style classes.
			this.m_textStyle = new TextStyle
			{
				FontHeight = 4.0
			};
		}
		/// <summary>
		/// <para>释放对象占用的资源。</para> 
		/// </summary>
		public override void Dispose()
		{
			// Each style is disposed once and its field is set to null, so a repeated Dispose
			// skips it, and the properties return null afterwards.
			if (this.m_centerStyle != null)
			{
				this.m_centerStyle.Dispose();
				this.m_centerStyle = null;
			}
			if (this.m_barrierNodeStyle != null)
			{
				this.m_barrierNodeStyle.Dispose();
				this.m_barrierNodeStyle = null;
			}
			if (this.m_routeStyle != null)
			{
				this.m_routeStyle.Dispose();
				this.m_routeStyle = null;
			}
			if (this.m_serviceRegionStyle != null)
			{
				this.m_serviceRegionStyle.Dispose();
				this.m_serviceRegionStyle = null;
			}
			if (this.m_textStyle != null)
			{
				this.m_textStyle.Dispose();
				this.m_textStyle = null;
			}
		}
	}
}
