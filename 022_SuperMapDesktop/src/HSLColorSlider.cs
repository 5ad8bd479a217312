/*
 * Edits the lightness of an HSL color on a slider bar. A dragged point becomes a percent that is
 * written into the held color's L value. Setting SelectedHSLColor copies that color into Color2
 * and its L into Percent, then redraws.
 */
namespace SuperMap.Desktop
{
	using System.Drawing;

	internal class HSLColorSlider : ColorSlider
	{
	  
		private UI.ColorHSL m_selectedColor = new UI.ColorHSL();

		public UI.ColorHSL SelectedHSLColor
		{
			set
			{
				if(m_selectedColor == value)
					return;

				m_selectedColor = value;
				this.Color2 = Color.FromArgb(255, value.ToColor());
				this.Percent = (float)m_selectedColor.L;
				this.Refresh();
			}
			
			get
			{
				return m_selectedColor;
			}
		}

		protected override void SetPercent(PointF mousepoint)
		{
			float percent = GetPercent(mousepoint);
			m_selectedColor.L = percent;
			base.SetPercent(mousepoint);
			this.Refresh();
		}

		protected override void SetPercent(float percent)
		{
			// The incoming percent is on a 0–100 scale, while L is stored as a fraction, so 50
			// becomes 0.5.
			m_selectedColor.L = percent / 100;
			base.SetPercent(percent);
			SelectedHSLColor = m_selectedColor;
		}

		protected float GetPercent(PointF mousepoint)
		{
			// 鼠标真实坐标转为基于ClientRectangle的相对坐标
			// base.SetPercent 要求的坐标才是基于ClientRectangle的
			System.Drawing.RectangleF rect = this.ClientRectangleF;
			System.Drawing.RectangleF barRect = this.BarRectangle;

			// Shifts the point by the offset between the client and bar origins: with the client
			// at X=0 and the bar at X=10, a mouse X of 25 becomes 15.
			mousepoint.X += rect.X - barRect.X;
			mousepoint.Y += rect.Y - barRect.Y;

			float percent = GetPercentSet(BarRectangle, Orientation, mousepoint);

			return percent;
		}

	}
}
