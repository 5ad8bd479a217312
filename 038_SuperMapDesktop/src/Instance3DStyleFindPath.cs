/*
 * Holds the 3D styles used to draw find-path results: orange stop markers, red barrier-node
 * markers, a green route line and outlined text kept in the text field inherited from NetStyle3D.
 * The parameterless constructor and SetDefaultStyle fill in these defaults, the copy constructor
 * deep-clones every style of another instance and Clone builds on it, and Dispose releases each
 * style and nulls its field.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于FindPath时的样式
	/// </summary>
	internal class Instance3DStyleFindPath : NetStyle3D
	{
		private GeoStyle3D m_stopStyle = null;
		private GeoStyle3D m_barrierNodeStyle = null;
		private GeoStyle3D m_routeStyle = null;

		internal GeoStyle3D StopStyle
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

		internal GeoStyle3D BarrierNodeStyle
		{
			get
			{
				return m_barrierNodeStyle;
			}
			set
			{
				m_barrierNodeStyle = value;
			}
		}

		internal GeoStyle3D RouteStyle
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

		internal Instance3DStyleFindPath()
		{
			SetDefaultStyle();
		}

		internal Instance3DStyleFindPath(Instance3DStyleFindPath style)
		{
			if (style != null)
			{
				// Each style of the source must be set; after the source's Dispose they are null
				// and this copy cannot be made.
				m_stopStyle = style.StopStyle.Clone();
				m_barrierNodeStyle = style.BarrierNodeStyle.Clone();
				m_routeStyle = style.RouteStyle.Clone();
				m_textStyle = style.TextStyle.Clone();
			}
			else
			{
				// A null source yields the default styles rather than empty fields.
				SetDefaultStyle();
			}
		}

		/// <summary>
		/// 克隆自身
		/// </summary>
		/// <returns></returns>
		internal override NetStyle3D Clone()
		{
			return new Instance3DStyleFindPath(this);
		}

		/// <summary>
		/// 设置成默认样式
		/// </summary>
		internal override void SetDefaultStyle()
		{
			m_stopStyle = new GeoStyle3D();
			m_stopStyle.MarkerSize = 15;
			m_stopStyle.MarkerColor = Color.Orange;
			 
			m_barrierNodeStyle = new GeoStyle3D();
			m_barrierNodeStyle.MarkerSize = 15;
			m_barrierNodeStyle.MarkerColor = Color.Red;
			
			m_routeStyle = new GeoStyle3D();
			m_routeStyle.LineWidth = 3;
			m_routeStyle.LineColor = Color.LawnGreen;
			

			m_textStyle = new TextStyle();
			m_textStyle.FontHeight = 11;
			m_textStyle.ForeColor = Color.YellowGreen;
			m_textStyle.Outline = true;
		}

		/// <summary>
		/// 释放样式占用的资源
		/// </summary>
		public override void Dispose()
		{
			// Nulling each field after disposing makes a repeated Dispose skip what is already
			// released.
			if (m_stopStyle != null)
			{
				m_stopStyle.Dispose();
				m_stopStyle = null;
			}
			if (m_barrierNodeStyle != null)
			{
				m_barrierNodeStyle.Dispose();
				m_barrierNodeStyle = null;
			}
			if (m_routeStyle != null)
			{
				m_routeStyle.Dispose();
				m_routeStyle = null;
			}
			if (m_textStyle != null)
			{
				m_textStyle.Dispose();
				m_textStyle = null;
			}
		}
	}
}
