using System;
using System.Drawing;
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// A colour by hue (degrees, [0, 360)), saturation and value ([0, 1]); setters clamp to these bounds.
	/// </summary>
	internal class ColorHSV
	{
		internal const double MaxHue = 360.0;
		internal const double MinHue = 0.0;
		internal const double MaxSaturation = 1.0;
		internal const double MinSaturation = 0.0;
		internal const double MaxValue = 1.0;
		internal const double MinValue = 0.0;

		private double m_hue;
		private double m_saturation;
		private double m_value;

		internal ColorHSV()
		{
		}

		internal ColorHSV(double hue, double saturation, double value)
		{
			this.H = hue;
			this.S = saturation;
			this.V = value;
		}

		internal double H
		{
			get { return m_hue; }
			set { m_hue = Math.Max(MinHue, Math.Min(MaxHue, value)); }
		}

		internal double S
		{
			get { return m_saturation; }
			set { m_saturation = Math.Max(MinSaturation, Math.Min(MaxSaturation, value)); }
		}

		internal double V
		{
			get { return m_value; }
			set { m_value = Math.Max(MinValue, Math.Min(MaxValue, value)); }
		}

		/// <summary>
		/// Takes the hue, saturation and value of an RGB colour.
		/// </summary>
		internal void FromColor(Color color)
		{
			double r = color.R / 255.0, g = color.G / 255.0, b = color.B / 255.0;
			double max = Math.Max(r, Math.Max(g, b));
			double min = Math.Min(r, Math.Min(g, b));
			double delta = max - min;
			double hue = 0.0;
			if (delta > 0.0)
			{
				if (max == r)
				{
					hue = 60.0 * (((g - b) / delta) % 6.0);
				}
				else if (max == g)
				{
					hue = 60.0 * ((b - r) / delta + 2.0);
				}
				else
				{
					hue = 60.0 * ((r - g) / delta + 4.0);
				}
				if (hue < 0.0)
				{
					hue += 360.0;
				}
			}
			this.H = hue;
			this.S = max == 0.0 ? 0.0 : delta / max;
			this.V = max;
		}

		/// <summary>
		/// The RGB colour of this hue, saturation and value.
		/// </summary>
		internal Color ToColor()
		{
			double c = m_value * m_saturation;
			double h = (m_hue % 360.0) / 60.0;
			double x = c * (1.0 - Math.Abs(h % 2.0 - 1.0));
			double r = 0.0, g = 0.0, b = 0.0;
			switch ((int)h)
			{
				case 0: r = c; g = x; break;
				case 1: r = x; g = c; break;
				case 2: g = c; b = x; break;
				case 3: g = x; b = c; break;
				case 4: r = x; b = c; break;
				default: r = c; b = x; break;
			}
			double m = m_value - c;
			return Color.FromArgb((int)Math.Round((r + m) * 255.0), (int)Math.Round((g + m) * 255.0), (int)Math.Round((b + m) * 255.0));
		}
	}
}
