/*
 * Holds the display styles for a traveling-salesman path result. It keeps separate styles for the
 * start stop, middle stops, end stop, a stop that is both start and end, barrier nodes, the route,
 * and the inherited text style. New instances take their values from SetDefaultStyle. Clone goes
 * through the copy constructor, which clones each of the seven styles so the copy shares no style
 * object with its source. Dispose releases all seven.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// <para>旅行商路径分析可视化中的各个对象的风格类。</para> 
	/// </summary>
	internal class InstanceStyleFindTSPPath : NetStyle
	{
		private GeoStyle m_startStopStyle;
		private GeoStyle m_middleStopStyle;
		private GeoStyle m_endStopStyle;
		private GeoStyle m_startEndStopStyle;
		private GeoStyle m_barrierNodeStyle;
		private GeoStyle m_routeStyle;
		/// <summary>
		/// <para>TSP 路径可视化中起点对象的风格。</para> 
		/// </summary>
		internal GeoStyle StartStopStyle
		{
			get
			{
				return this.m_startStopStyle;
			}
			set
			{
				// The setter stores the given object itself without cloning, so the caller and
				// this instance then share it, and Dispose here releases it.
				this.m_startStopStyle = value;
			}
		}
		/// <summary>
		/// <para>TSP 路径分析中途经站点的风格。</para> 
		/// </summary>
		internal GeoStyle MiddleStopStyle
		{
			get
			{
				return this.m_middleStopStyle;
			}
			set
			{
				this.m_middleStopStyle = value;
			}
		}
		/// <summary>
		/// <para>TSP 路径分析可视化中终点对象的风格。</para> 
		/// </summary>
		internal GeoStyle EndStopStyle
		{
			get
			{
				return this.m_endStopStyle;
			}
			set
			{
				this.m_endStopStyle = value;
			}
		}
		/// <summary>
		/// <para>TSP 路径分析可视化中起点与终点重合对象的风格。</para> 
		/// </summary>
		internal GeoStyle StartEndStopStyle
		{
			get
			{
				return this.m_startEndStopStyle;
			}
			set
			{
				this.m_startEndStopStyle = value;
			}
		}
		/// <summary>
		/// <para>TSP 路径分析可视化中阻碍对象的风格。</para> 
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
		/// <para>TSP 路径分析的可视化中旅行商路径对象的风格。</para> 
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
		/// <para>TSP 路径分析的可视化中各个对象的默认构造函数。</para> 
		/// </summary>
		internal InstanceStyleFindTSPPath()
		{
			this.SetDefaultStyle();
		}
		/// <summary>
		/// <para>复制构造函数，深复制 TSP 路径分析的可视化中各对象的风格</para> 
		/// </summary>
		/// <param name="style">TSP 路径分析的可视化中各个对象的风格类。</param>
		internal InstanceStyleFindTSPPath(InstanceStyleFindTSPPath style)
		{
			// All seven source properties are cloned, so each must be non-null, which a source
			// already disposed does not meet. A null source gives the defaults.
			if (style != null)
			{
				this.m_startStopStyle = style.StartStopStyle.Clone();
				this.m_middleStopStyle = style.MiddleStopStyle.Clone();
				this.m_endStopStyle = style.EndStopStyle.Clone();
				this.m_startEndStopStyle = style.StartEndStopStyle.Clone();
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
			return new InstanceStyleFindTSPPath(this);
		}
		/// <summary>
		/// <para>设置 TSP 路径分析的可视化中各对象风格的默认风格。</para> 
		/// </summary>
		internal override void SetDefaultStyle()
		{
			// The five point styles share a 6 by 6 marker and are told apart only by line color:
			// dark sea green for the start, orange for middle stops, steel blue for the end,
			// purple when start and end coincide, and red for barriers.
			this.m_startStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.DarkSeaGreen
			};
			this.m_middleStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Orange
			};
			this.m_endStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.SteelBlue
			};
			this.m_startEndStopStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Purple
			};
			this.m_barrierNodeStyle = new GeoStyle
			{
				MarkerSize = new Size2D(6.0, 6.0),
				LineColor = Color.Red
			};
			this.m_routeStyle = new GeoStyle
			{
				LineWidth = 0.8,
				LineColor = Color.Green
			};
			// The text height of 4.0 matches the other path and service area style classes.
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
			// The null checks and the nulling of each field let Dispose run more than once. After
			// it runs, the getters return null, so this instance can no longer be cloned.
			if (this.m_startStopStyle != null)
			{
				this.m_startStopStyle.Dispose();
				this.m_startStopStyle = null;
			}
			if (this.m_middleStopStyle != null)
			{
				this.m_middleStopStyle.Dispose();
				this.m_middleStopStyle = null;
			}
			if (this.m_endStopStyle != null)
			{
				this.m_endStopStyle.Dispose();
				this.m_endStopStyle = null;
			}
			if (this.m_startEndStopStyle != null)
			{
				this.m_startEndStopStyle.Dispose();
				this.m_startEndStopStyle = null;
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
