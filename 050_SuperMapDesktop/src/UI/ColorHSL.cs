using System;
using System.Drawing;
namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 颜色对象类
	/// </summary>
	internal class ColorHSL
	{
		#region 成员变量
		/// <summary>
		/// Hue is stored in the range [0, 360]. Saturation and lightness are stored in [0, 1]. The
		/// property setters clamp to these bounds instead of rejecting values outside them.
		/// </summary>
		private static double g_MaxHue = 360.0;
		private static double g_MinHue = 0.0;

		private static double g_MaxSaturation = 1.0;
		private static double g_MinSaturation = 0.0;

		private static double g_MaxLight = 1.0;
		private static double g_MinLight = 0.0;

		private double m_hue;
		private double m_saturation;
		private double m_light;
		#endregion

		#region 方法
		/// <summary>
		/// 颜色对象类构造函数
		/// </summary>
		internal ColorHSL()
		{
	
		}
		/// <summary>
		/// 颜色对象类构造函数
		/// </summary>
		/// <param name="hsl">要进行赋值的颜色对象</param>
		internal ColorHSL(ColorHSL hsl)
		{
			
		}
		/// <summary>
		/// 颜色对象类构造函数
		/// </summary>
		/// <param name="h">颜色的色度[0~360.0]</param>
		/// <param name="s">颜色的饱和度[0.0~1.0]</param>
		/// <param name="l">颜色的亮度[0.0~1.0]</param>
		internal ColorHSL(double h, double s, double l)
		{
			this.H = h;
			this.S = s;
			this.L = l;
		}


		/// <summary>
		/// 根据RGB颜色计算HSL
		/// </summary>
		/// <param name="color"></param>
		public void FromColor(Color color)
		{
			// Every exception is swallowed. If conversion fails partway, the fields keep whatever
			// was written before the failure.
			try
			{
				// The channels are normalised to 0..1 so that lightness and saturation also come
				// out in 0..1.
				double r = (double)color.R / 255.0;
				double g = (double)color.G / 255.0;
				double b = (double)color.B / 255.0;
				// 计算色度
				double max = Math.Max(r, Math.Max(g, b));
				double min = Math.Min(r, Math.Min(g, b));
				double d = max - min;

				// Lightness is the midpoint of the largest and smallest channel. For pure red
				// (1,0,0) it is (1+0)/2 = 0.5.
				this.m_light = (max + min) * 0.5;
				// Equal channels mean a grey, where hue and saturation have no meaning and are set
				// to zero. This branch also keeps d out of the divisions below.
				if (Math.Abs(d) < Double.Epsilon)
				{
					this.m_hue = 0.0;
					this.m_saturation = 0.0;
				}
				else
				{
					// 计算饱和度
					if (this.m_light < 0.5)
					{
						// Below half lightness the spread is divided by max+min. For
						// (0.4,0.2,0.2), l=0.3 and s=0.2/0.6≈0.333.
						this.m_saturation = d / (max + min);
					}
					else
					{
						// From half lightness up the divisor is 2-max-min. For pure red it is
						// 2-1-0=1, so s=1.
						this.m_saturation = d / (2.0 - max - min);
					}

					// Each term measures how far a channel is from the maximum, as a fraction of a
					// full hue turn offset by one half. Their differences give the hue in the
					// range 0..1.
					double dr = ((max - r) / 6.0 + d * 0.5) / d;
					double dg = ((max - g) / 6.0 + d * 0.5) / d;
					double db = ((max - b) / 6.0 + d * 0.5) / d;

					// The channel holding the maximum picks the sector. The result is a fraction
					// of a turn, not degrees. For pure red, dr=0.5 and dg=db≈0.667, so hue=0.
					if (Math.Abs(r - max) < Double.Epsilon)
						this.m_hue = db - dg;
					else if (Math.Abs(g - max) < Double.Epsilon)
						this.m_hue = (1.0 / 3.0) + dr - db;
					else if (Math.Abs(b - max) < Double.Epsilon)
						this.m_hue = (2.0 / 3.0) + dg - dr;

					// The sector arithmetic can leave the hue just outside 0..1, so it is wrapped
					// back by one whole turn.
					if (this.m_hue < 0.0)
					{
						this.m_hue += 1.0;
					}
					else if (this.m_hue > 1.0)
					{
						this.m_hue -= 1.0;
					}
					// The fraction of a turn is stored in degrees.
					this.m_hue *= g_MaxHue;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 根据色度V1,V2和色相值V3计算出实际颜色分量（由HSL转换成RGB过程中使用）
		/// </summary>
		/// <param name="v1"></param>
		/// <param name="v2"></param>
		/// <param name="v3"></param>
		/// <returns></returns>
		private double Hue2RGB(double v1, double v2, double v3)
		{
			// v3 is the hue shifted by ±1/3, so a single wrap brings it back into 0..1.
			if (v3 < 0)
			{
				v3++;
			}
			else if (v3 > 1)
			{
				v3--;
			}
			// The curve is piecewise. It rises linearly over the first sixth, stays at v2 up to
			// one half, falls linearly up to two thirds, and is v1 for the rest.
			if ((6.0 * v3) < 1.0) return v1 + (v2 - v1) * 6.0 * v3;
			if ((2.0 * v3) < 1.0) return v2;
			if ((3.0 * v3) < 2.0) return v1 + (v2 - v1) * ((2.0 / 3.0) - v3) * 6.0;

			return v1;
		}

		/// <summary>
		/// 把HSL转换成RGB颜色
		/// </summary>
		/// <returns></returns>
		public Color ToColor()
		{
			Color col = Color.Empty;
			try
			{
				double r = 0.0;
				double g = 0.0;
				double b = 0.0;

				// Zero saturation is a grey taken from lightness alone. For example, L=0.5 gives
				// 127.5 per channel, which becomes 127.
				if (Math.Abs(this.m_saturation) < Double.Epsilon)
				{
					// 黑白
					double v = this.m_light * 255.0;
					b = v;
					g = v;
					r = v;
				}
				else
				{
					double v1 = 0.0;
					double v2 = 0.0;
					if (this.m_light < 0.5)
					{
						// v2 is the upper component. For L=0.25 and S=1 it is 0.5.
						v2 = this.m_light * (1.0 + this.m_saturation);
					}
					else
					{
						v2 = (this.m_light + this.m_saturation) - (this.m_saturation * this.m_light);
					}
					// v1 is the lower component, mirrored around the lightness. With L=0.25 and
					// v2=0.5 it is 0.
					v1 = 2.0 * this.m_light - v2;

					// Red and blue sample the curve one third of a turn either side of the hue.
					// The stored hue in degrees is read as a fraction 0..1 of a turn.
					double h = this.m_hue / g_MaxHue;
					r = 255.0 * Hue2RGB(v1, v2, h + (1.0 / 3.0));
					g = 255.0 * Hue2RGB(v1, v2, h);
					b = 255.0 * Hue2RGB(v1, v2, h - (1.0 / 3.0));
				}

				// The cast truncates the value, so 127.9 becomes 127. FromArgb throws on
				// components outside 0..255; that exception is caught and Color.Empty is returned.
				col = Color.FromArgb((int)r, (int)g, (int)b);
			}
			catch
			{
			}
			return col;
		}

		/// <summary>
		/// 根据XML字符串解析HSL颜色对象
		/// </summary>
		/// <param name="xml">Xml字符串</param>
		public void FromXML(string xml)
		{

		}

		/// <summary>
		/// 把HSL颜色对象以xml字符串形式返回
		/// </summary>
		/// <returns></returns>
		public string ToXML()
		{
			return String.Empty;
		}
		#endregion

		#region 属性
		/// <summary>
		/// 颜色的色度[0~360.0]
		/// </summary>
		public double H
		{
			get
			{
				return this.m_hue;
			}
			set
			{
				if (value > g_MaxHue)
				{
					this.m_hue = g_MaxHue;
				}
				else if (value < g_MinHue)
				{
					this.m_hue = g_MinHue;
				}
				else
				{
					this.m_hue = value;
				}
			}
		}

		/// <summary>
		/// 颜色的饱和度[0~1.0]
		/// </summary>
		public double S
		{
			get
			{
				return this.m_saturation;
			}
			set
			{
				if (value > g_MaxSaturation)
				{
					this.m_saturation = g_MaxSaturation;
				}
				else if (value < g_MinSaturation)
				{
					this.m_saturation = g_MinSaturation;
				}
				else
				{
					this.m_saturation = value;
				}
			}
		}

		/// <summary>
		/// 颜色的亮度[0~1.0]
		/// </summary>
		public double L
		{
			get
			{
				return this.m_light;
			}
			set
			{
				if (value > g_MaxLight)
				{
					this.m_light = g_MaxLight;
				}
				else if (value < g_MinLight)
				{
					this.m_light = g_MinLight;
				}
				else
				{
					this.m_light = value;
				}
			}
		}

		/// <summary>
		/// 颜色色度参数的最大值
		/// </summary>
		public static double MaxHue
		{
			get
			{
				return g_MaxHue;
			}
		}

		/// <summary>
		/// 颜色色度参数的最小值
		/// </summary>
		public static double MinHue
		{
			get
			{
				return g_MinHue;
			}
		}

		/// <summary>
		/// 颜色饱和度参数的最大值
		/// </summary>
		public static double MaxSaturation
		{
			get
			{
				return g_MaxSaturation;
			}
		}

		/// <summary>
		/// 颜色饱和度参数的最小值
		/// </summary>
		public static double MinSaturation
		{
			get
			{
				return g_MinSaturation;
			}
		}

		/// <summary>
		/// 颜色亮度参数的最大值
		/// </summary>
		public static double MaxLight
		{
			get
			{
				return g_MaxLight;
			}
		}

		/// <summary>
		/// 颜色亮度参数的最小值
		/// </summary>
		public static double MinLight
		{
			get
			{
				return g_MinLight;
			}
		}
		#endregion
	}
}
