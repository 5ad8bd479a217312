/*
 * Holds the 2D styles for elements shown during a trace: stop markers, start and end edges, the
 * traced route, result points and result lines, plus text kept in the field inherited from
 * NetStyle. SetDefaultStyle supplies the defaults, the copy constructor deep-clones each of the
 * seven styles so Clone returns an independent set, and Dispose releases and nulls them.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于Trace时立刻显示的元素样式
	/// </summary>
	internal class InstanceStyleTraceElement : NetStyle
	{
		private GeoStyle m_stopStyle = null;
		private GeoStyle m_endEdgeStyle = null;
		private GeoStyle m_startEdgeStyle = null;
		private GeoStyle m_routeStyle = null;
		private GeoStyle m_resultPointStyle = null;
		private GeoStyle m_resultLineStyle = null;

		internal GeoStyle StopStyle
		{
			get
			{
				return m_stopStyle;
			}
			set
			{
				m_stopStyle = value;
			}
		}

		internal GeoStyle StartEdgeStyle
		{
			get
			{
				return m_startEdgeStyle;
			}
			set
			{
				m_startEdgeStyle = value;
			}
		}

		internal GeoStyle EndEdgeStyle
		{
			get
			{
				return m_endEdgeStyle;
			}
			set
			{
				m_endEdgeStyle = value;
			}
		}

		internal GeoStyle RouteStyle
		{
			get
			{
				return m_routeStyle;
			}
			set
			{
				m_routeStyle = value;
			}
		}

		internal GeoStyle ResultPointStyle
		{
			get
			{
				return m_resultPointStyle;
			}
			set
			{
				m_resultPointStyle = value;
			}
		}

		internal GeoStyle ResultLineStyle
		{
			get
			{
				return m_resultLineStyle;
			}
			set
			{
				m_resultLineStyle = value;
			}
		}

		internal InstanceStyleTraceElement()
		{
			SetDefaultStyle();
		}

		internal InstanceStyleTraceElement(InstanceStyleTraceElement style)
		{
			if (style != null)
			{
				// Requires all six geometry styles and the text style on the source to be
				// non-null, which no longer holds once the source is disposed.
				m_stopStyle = style.StopStyle.Clone();
				m_endEdgeStyle = style.EndEdgeStyle.Clone();
				m_startEdgeStyle = style.StartEdgeStyle.Clone();
				m_routeStyle = style.RouteStyle.Clone();
				m_resultLineStyle = style.ResultLineStyle.Clone();
				m_resultPointStyle = style.ResultPointStyle.Clone();
				m_textStyle = style.TextStyle.Clone();
			}
			else
			{
				// A null source gives the default styles.
				SetDefaultStyle();
			}
		}

		internal override NetStyle Clone()
		{
			return new InstanceStyleTraceElement(this);
		}

		internal override void SetDefaultStyle()
		{
			// Point styles share a 6 by 6 marker and differ only in LineColor: stops dark sea
			// green, result points blue.
			m_stopStyle = new GeoStyle();
			m_stopStyle.MarkerSize = new Size2D(6, 6);
			m_stopStyle.LineColor = Color.DarkSeaGreen;

			// Start and end edges share width 1 and are told apart by color, purple for the start
			// and red for the end.
			m_endEdgeStyle = new GeoStyle();
			m_endEdgeStyle.LineWidth = 1;
			m_endEdgeStyle.LineColor = Color.Red;

			m_startEdgeStyle = new GeoStyle();
			m_startEdgeStyle.LineWidth = 1;
			m_startEdgeStyle.LineColor = Color.Purple;

			// The route and result lines are both green and differ only in width, 0.8 against 1.
			m_routeStyle = new GeoStyle();
			m_routeStyle.LineWidth = 0.8;
			m_routeStyle.LineColor = Color.Green;

			m_resultLineStyle = new GeoStyle();
			m_resultLineStyle.LineWidth = 1;
			m_resultLineStyle.LineColor = Color.Green;

			m_resultPointStyle = new GeoStyle();
			m_resultPointStyle.MarkerSize = new Size2D(6, 6);
			m_resultPointStyle.LineColor = Color.Blue;
			
			m_textStyle = new TextStyle();
			m_textStyle.FontHeight = 4;
		}

		/// <summary>
		/// 释放样式占用的资源
		/// </summary>
		public override void Dispose()
		{
			// Each field is nulled after disposal, so calling Dispose twice releases nothing a
			// second time.
			if (m_stopStyle != null)
			{
				m_stopStyle.Dispose();
				m_stopStyle = null;
			}
			if (m_endEdgeStyle != null)
			{
				m_endEdgeStyle.Dispose();
				m_endEdgeStyle = null;
			}
			if (m_startEdgeStyle != null)
			{
				m_startEdgeStyle.Dispose();
				m_startEdgeStyle = null;
			}
			if (m_routeStyle != null)
			{
				m_routeStyle.Dispose();
				m_routeStyle = null;
			}
			if (m_resultLineStyle != null)
			{
				m_resultLineStyle.Dispose();
				m_resultLineStyle = null;
			}
			if (m_resultPointStyle != null)
			{
				m_resultPointStyle.Dispose();
				m_resultPointStyle = null;
			}
			if (m_textStyle != null)
			{
				m_textStyle.Dispose();
				m_textStyle = null;
			} 
		}
	}
}
