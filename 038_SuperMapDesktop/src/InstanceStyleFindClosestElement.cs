/*
 * Holds the 2D styles for drawing closest-facility results: event stop markers, closest node
 * markers, closest edge lines and text kept in the field inherited from NetStyle. Defaults come
 * from SetDefaultStyle, the copy constructor deep-clones every style of another instance for
 * Clone, and Dispose releases and nulls each field.
 */
using System.Drawing;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 用于FindClosestFacilities时的显示元素样式
	/// </summary>
	internal class InstanceStyleFindClosestElement : NetStyle
	{
		private GeoStyle m_eventStopStyle = null;
		private GeoStyle m_closestNodeStyle = null;
		private GeoStyle m_closestEdgeStyle = null;

		internal GeoStyle EventStopStyle
		{
			get
			{
				return m_eventStopStyle;
			}
			set
			{
				m_eventStopStyle = value;
			}
		}

		internal GeoStyle ClosestNodeStyle
		{
			get
			{
				return m_closestNodeStyle;
			}
			set
			{
				m_closestNodeStyle = value;
			}
		}

		internal GeoStyle ClosestEdgeStyle
		{
			get
			{
				return m_closestEdgeStyle;
			}
			set
			{
				m_closestEdgeStyle = value;
			}
		}

		/// <summary>
		/// 默认构造函数
		/// </summary>
		internal InstanceStyleFindClosestElement()
		{
			SetDefaultStyle();
		}

		/// <summary>
		/// 拷贝构造函数
		/// </summary>
		internal InstanceStyleFindClosestElement(InstanceStyleFindClosestElement style)
		{
			if (style != null)
			{
				// The source must have all four styles set; a disposed source has null fields and
				// cannot be copied.
				m_eventStopStyle = style.EventStopStyle.Clone();
				m_closestNodeStyle = style.ClosestNodeStyle.Clone();
				m_closestEdgeStyle = style.ClosestEdgeStyle.Clone();
				m_textStyle = style.TextStyle.Clone();
			}
			else
			{
				// Passing null falls back to the defaults, so the new instance never starts with
				// empty styles.
				SetDefaultStyle();
			}
		}

		/// <summary>
		/// 克隆自身
		/// </summary>
		/// <returns></returns>
		internal override NetStyle Clone()
		{
			return new InstanceStyleFindClosestElement(this);
		}

		/// <summary>
		/// 设置为默认样式
		/// </summary>
		internal override void SetDefaultStyle()
		{
			// Both point styles use a 6 by 6 marker and take their color through LineColor: event
			// stops are green and closest nodes light green.
			m_eventStopStyle = new GeoStyle();
			m_eventStopStyle.MarkerSize = new Size2D(6, 6);
			m_eventStopStyle.LineColor = Color.Green;
			
			m_closestNodeStyle = new GeoStyle();
			m_closestNodeStyle.MarkerSize = new Size2D(6, 6);
			m_closestNodeStyle.LineColor = Color.LightGreen;

			m_closestEdgeStyle = new GeoStyle();
			m_closestEdgeStyle.LineWidth = 0.8;
			m_closestEdgeStyle.LineColor = Color.LightBlue;

			// Only the font height is set, so other text settings keep TextStyle's own defaults.
			m_textStyle = new TextStyle();
			m_textStyle.FontHeight = 4;
		}

		/// <summary>
		/// 释放样式占用的资源
		/// </summary>
		public override void Dispose()
		{
			if (m_eventStopStyle != null)
			{
				m_eventStopStyle.Dispose();
				m_eventStopStyle = null;
			}
			if (m_closestNodeStyle != null)
			{
				m_closestNodeStyle.Dispose();
				m_closestNodeStyle = null;
			}
			if (m_closestEdgeStyle != null)
			{
				m_closestEdgeStyle.Dispose();
				m_closestEdgeStyle = null;
			}
			if (m_textStyle != null)
			{
				m_textStyle.Dispose();
				m_textStyle = null;
			}
		}
	}
}
