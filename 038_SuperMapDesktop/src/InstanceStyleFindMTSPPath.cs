/*
 * Holds the display styles for a multi-traveling-salesman path result: center stops, goal stops,
 * barrier nodes, the route, and the text style kept in the inherited m_textStyle field. A new
 * instance is filled by SetDefaultStyle. Clone builds an independent copy through the copy
 * constructor. Dispose releases every style and sets each field to null.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>多旅行商路径分析可视化中的各个对象的风格。</para> 
	/// </summary>
	internal class InstanceStyleFindMTSPPath : NetStyle
	{
		private GeoStyle m_centerStopStyle;
		private GeoStyle m_goalStopStyle;
		private GeoStyle m_barrierNodeStyle;
		private GeoStyle m_routeStyle;
		/// <summary>
		/// <para>多旅行商路径分析可视化中中心点对象的风格。</para> 
		/// </summary>
		internal GeoStyle CenterStopStyle
		{
			get
			{
				return this.m_centerStopStyle;
			}
			set
			{
				this.m_centerStopStyle = value;
			}
		}
		/// <summary>
		/// <para>多旅行商路径分析可视化中目标点对象的风格。</para> 
		/// </summary>
		internal GeoStyle GoalStopStyle
		{
			get
			{
				return this.m_goalStopStyle;
			}
			set
			{
				this.m_goalStopStyle = value;
			}
		}
		/// <summary>
		/// <para>多旅行商路径分析可视化中阻碍点对象的风格。</para> 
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
		/// <para>多旅行商路径分析可视化中旅行路径对象的风格。</para> 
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
		/// <para>多旅行商路径分析可视化中的各个对象的风格的默认构造函数。</para> 
		/// </summary>
		internal InstanceStyleFindMTSPPath()
		{
			this.SetDefaultStyle();
		}
		/// <summary>
		/// <para>多旅行商路径分析可视化中的各个对象的风格的复制构造函数，实现深复制。</para> 
		/// </summary>
		/// <param name="style">多旅行商路径分析可视化中的各个对象的风格。</param>
		internal InstanceStyleFindMTSPPath(InstanceStyleFindMTSPPath style)
		{
			// Each property of the source is cloned, so all of them must be non-null, which does
			// not hold for a source that has been disposed. A null source itself yields the
			// default styles.
			if (style != null)
			{
				this.m_centerStopStyle = style.CenterStopStyle.Clone();
				this.m_goalStopStyle = style.GoalStopStyle.Clone();
				this.m_barrierNodeStyle = style.BarrierNodeStyle.Clone();
				this.m_routeStyle = style.RouteStyle.Clone();
				this.m_textStyle = style.TextStyle.Clone();
			}
			else
			{
				this.SetDefaultStyle();
			}
		}
		/// <summary>
		/// <para>深复制当前对象。</para> 
		/// </summary>
		/// <returns>深复制当前对象，返回当前对象的副本。</returns>
		internal override NetStyle Clone()
		{
			return new InstanceStyleFindMTSPPath(this);
		}
		/// <summary>
		/// <para>设置各个对象的风格的默认值。</para> 
		/// </summary>
		internal override void SetDefaultStyle()
		{
			// The point styles share a 6 by 6 marker size and differ only by line color, so the
			// three stop kinds can be told apart: orange centers, steel-blue goals and red
			// barriers.
			this.m_centerStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Orange
			};
			this.m_goalStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.SteelBlue
			};
			this.m_barrierNodeStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Red
			};
			// The route gets a line width of 0.8 and a green color, and text gets a font height of
			// 4.0.
			this.m_routeStyle = new GeoStyle
			{
				LineWidth = 0.8,
				LineColor = Color.Green
			};
			this.m_textStyle = new TextStyle
			{
				FontHeight = 4.0
			};
		}
		/// <summary>
		/// <para>释放对象。</para> 
		/// </summary>
		public override void Dispose()
		{
			// Each field is checked and set to null after disposal, so a second call skips the
			// styles already released, and the getters return null afterwards.
			if (this.m_centerStopStyle != null)
			{
				this.m_centerStopStyle.Dispose();
				this.m_centerStopStyle = null;
			}
			if (this.m_goalStopStyle != null)
			{
				this.m_goalStopStyle.Dispose();
				this.m_goalStopStyle = null;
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
			if (this.m_textStyle != null)
			{
				this.m_textStyle.Dispose();
				this.m_textStyle = null;
			}
		}
	}
}
