/*
 * Pairs a Color with a double and orders such pairs by the double alone, through either the
 * IComparable or the IComparer interface, so the color never affects sorting. Clone and the copy
 * constructor copy both fields into a new instance.
 */
using System;
using System.Drawing;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
	class ColorValue:IComparable<ColorValue>,IComparer<ColorValue>
	{
		public ColorValue()
		{
			m_color = Color.Empty;
			m_value = 0;
		}

		public ColorValue(ColorValue cr)
		{
			m_color = cr.Color;
			m_value = cr.Value;
		}

		public ColorValue(Color color, double value)
		{
			m_color = color;
			m_value = value;
		}

		public Color Color
		{
			get
			{

				return m_color;
			}
			set
			{
				m_color = value;
			}
		}

		public double Value
		{
			get
			{

				return m_value;
			}
			set
			{
				m_value = value;
			}
		}

		private Color m_color;
		private double m_value;

		#region IComparable<ColorValue> 成员

		public int CompareTo(ColorValue other)
		{
			return Compare(this, other);
			
		}

		#endregion

		#region IComparer<ColorValue> 成员

		/// <summary>
		/// 比较两个 ColorValue 值
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <returns></returns>
		public int Compare(ColorValue x, ColorValue y)
		{
			// Equal values return 0 even when the colors differ. If either value is NaN, both
			// comparisons are false and the result is also 0. For example, 2.5 against 1.0 returns
			// 1. A null x or y throws when Value is read.
			if (x.Value > y.Value)
			{
				return 1;
			}
			else if (x.Value < y.Value)
			{
				return -1;
			}
			else
			{
				return 0;
			}
		}

		#endregion

		/// <summary>
		/// 克隆
		/// </summary>
		/// <returns></returns>
		public ColorValue Clone()
		{
			return new ColorValue(this);
		}
	}
}
