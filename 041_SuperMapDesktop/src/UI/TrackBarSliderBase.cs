/*
 * Draws a horizontal slider by hand and lets the mouse change its value. A value between MinValue
 * and MaxValue maps linearly to an x position along AxisBounds, and GetSliderBounds centres a
 * fixed-size thumb there. Pressing on the thumb captures the mouse and marks it Pressed, so later
 * moves drag it through ChangeValue. A click elsewhere on the axis jumps straight to that point,
 * and the wheel steps by 1, or by 10 with Ctrl. Every change passes through the Value setter, and
 * m_sliderState (Normal, Hot, Pressed) is shared by the mouse handlers and DrawSlider.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
	internal class TrackBarSliderBase : UserControl
	{
		/// <summary>
		/// Together with m_minValue's default of 0, this gives a default range of 0 to 100.
		/// </summary>
		private double m_maxValue = 100.0;
		private double m_minValue;
		private double m_value;
		private _ButtonState m_sliderState;
		private _AxisSituation m_axisSituation;
		private IContainer components;
		public double MinValue
		{
			get
			{
				return this.m_minValue;
			}
			set
			{
				// Not checked against MaxValue or Value, so callers must keep MinValue below
				// MaxValue, because GetSliderBounds divides by their difference.
				this.m_minValue = value;
			}
		}
		public double MaxValue
		{
			get
			{
				return this.m_maxValue;
			}
			set
			{
				// A maximum at or below the current minimum is silently ignored. To move the whole
				// range downward, set MinValue first.
				if (value > this.m_minValue)
				{
					this.m_maxValue = value;
				}
			}
		}
		public double Value
		{
			get
			{
				return this.m_value;
			}
			set
			{
				// Out-of-range values are rejected, not clamped. For example, at Value 95 on
				// 0..100, Ctrl+wheel up gives 105, which is ignored, so the value stays 95 rather
				// than becoming 100. Equal values also skip ValueChanged.
				if (this.m_value != value && value >= this.MinValue && value <= this.MaxValue)
				{
					this.m_value = value;
					this.OnValueChanged();
				}
				// Repaints even when the new value was rejected.
				base.Invalidate();
			}
		}
		internal _AxisSituation AxisSituation
		{
			get
			{
				return this.m_axisSituation;
			}
			set
			{
				if (this.m_axisSituation != value)
				{
					this.m_axisSituation = value;
					base.Invalidate();
				}
			}
		}
		public event EventHandler ValueChanged;
		public TrackBarSliderBase()
		{
			this.InitializeComponent();
			// With UserPaint and double buffering, all drawing comes from OnPaint without flicker.
			base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			this.RegistEvents();
			this.m_value = 0.0;
			this.m_axisSituation = _AxisSituation.middle;
		}
		private void RegistEvents()
		{
			base.MouseMove += new MouseEventHandler(this.SliderTrackBarBase_MouseMove);
			base.MouseUp += new MouseEventHandler(this.SliderTrackBarBase_MouseUp);
			base.MouseDown += new MouseEventHandler(this.SliderTrackBarBase_MouseDown);
			base.MouseWheel += new MouseEventHandler(this.SliderTrackBarBase_MouseWheel);
			base.MouseLeave += new EventHandler(this._SliderTrackBarBase_MouseLeave);
		}
		private void _SliderTrackBarBase_MouseLeave(object sender, EventArgs e)
		{
			if (base.Enabled)
			{
				// Keeps Pressed so that a captured drag continues after the pointer leaves the
				// control.
				if (this.m_sliderState != _ButtonState.Pressed)
				{
					this.m_sliderState = _ButtonState.Normal;
				}
				base.Invalidate();
			}
		}
		private void SliderTrackBarBase_MouseWheel(object sender, MouseEventArgs e)
		{
			if (base.Enabled)
			{
				// Only the sign of Delta matters, so each wheel event moves by one step whatever
				// its size.
				if (e.Delta > 0)
				{
					int step = 1;
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						step = 10;
					}
					this.Value += (double)step;
				}
				else
				{
					int step = -1;
					if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
					{
						step = -10;
					}
					this.Value += (double)step;
				}
			}
		}
		private void SliderTrackBarBase_MouseDown(object sender, MouseEventArgs e)
		{
			if (base.Enabled)
			{
				Rectangle sliderBounds = this.GetSliderBounds();
				// The thumb is tested before the axis because the two overlap, so a press on the
				// thumb starts a drag rather than a jump.
				if (sliderBounds.Contains(e.Location))
				{
					this.m_sliderState = _ButtonState.Pressed;
					// Capture keeps MouseMove and MouseUp arriving while the pointer is outside
					// the control.
					base.Capture = true;
				}
				else if (this.AxisBounds.Contains(e.Location))
				{
					this.ChangeValue(e.Location);
				}
				base.Invalidate();
			}
		}
		private void ChangeValue(Point currentPoint)
		{
			// For example, the default 150-pixel-wide control has an axis at x 10 with width 130.
			// A click at x 75 gives offset 65, and 65/130*100+0 = 50.
			double range = this.MaxValue - this.MinValue;
			double axisWidth = (double)this.AxisBounds.Width;
			double offset = (double)(currentPoint.X - this.AxisBounds.X);
			if (offset >= 0.0 && offset <= (double)this.AxisBounds.Width)
			{
				this.Value = offset / axisWidth * range + this.MinValue;
			}
			else if (offset < 0.0 && this.Value != this.MinValue)
			{
				this.Value = this.MinValue;
			}
			else if (offset > (double)this.AxisBounds.Width && this.Value != this.MaxValue)
			{
				this.Value = this.MaxValue;
			}
		}
		private void SliderTrackBarBase_MouseUp(object sender, MouseEventArgs e)
		{
			if (base.Enabled)
			{
				this.m_sliderState = _ButtonState.Normal;
				base.Invalidate();
			}
			// Capture is released even when the control is disabled, so a drag cannot stay stuck.
			base.Capture = false;
		}
		private void SliderTrackBarBase_MouseMove(object sender, MouseEventArgs e)
		{
			if (base.Enabled)
			{
				Rectangle sliderBounds = this.GetSliderBounds();
				if (sliderBounds.Contains(e.Location))
				{
					// Hot is set only from Normal, so hovering never overrides Pressed.
					if (this.m_sliderState == _ButtonState.Normal)
					{
						this.m_sliderState = _ButtonState.Hot;
					}
					if (this.m_sliderState == _ButtonState.Pressed)
					{
						this.ChangeValue(e.Location);
					}
				}
				else
				{
					// While pressed, moves off the thumb still drag it, because the pointer can
					// outrun the thumb.
					if (this.m_sliderState == _ButtonState.Pressed)
					{
						this.ChangeValue(e.Location);
					}
					if (this.m_sliderState == _ButtonState.Hot)
					{
						this.m_sliderState = _ButtonState.Normal;
					}
				}
				base.Invalidate();
			}
		}
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;
			// The axis is drawn before the slider so that the thumb paints on top of it.
			this.DrawAxis(graphics);
			this.DrawSlider(graphics);
			base.OnPaint(e);
		}
		protected virtual void DrawBackground(Graphics graphics)
		{
			SolidBrush brush = new SolidBrush(Color.FromArgb(122, 255, 255, 255));
			graphics.FillRectangle(brush, base.ClientRectangle);
			Rectangle rect = new Rectangle(base.ClientRectangle.Left, base.ClientRectangle.Top - 1, base.ClientRectangle.Width - 1, base.ClientRectangle.Height + 1);
			graphics.DrawRectangle(new Pen(Color.Gray), rect);
		}
		protected virtual void DrawAxis(Graphics graphics)
		{
			Rectangle axisBounds = this.AxisBounds;
			Color color = Color.FromArgb(255, 255, 255);
			Pen pen = new Pen(color);
			// Draws a white line on the axis centre row and a blue line one row above it, forming
			// a groove.
			graphics.DrawLine(pen, new Point(axisBounds.Left, axisBounds.Top + axisBounds.Height / 2), new Point(axisBounds.Right, axisBounds.Top + axisBounds.Height / 2));
			pen.Dispose();
			pen = new Pen(Color.FromArgb(116, 150, 194));
			graphics.DrawLine(pen, new Point(axisBounds.Left, axisBounds.Top + axisBounds.Height / 2 - 1), new Point(axisBounds.Right, axisBounds.Top + axisBounds.Height / 2 - 1));
			pen.Dispose();
		}
		protected virtual void DrawSlider(Graphics graphics)
		{
			Rectangle sliderBounds = this.GetSliderBounds();
			// Uses the current theme's button renderer, with flags taken from m_sliderState, when
			// one is available. Otherwise it falls back to a sky-blue fill with a bevelled border.
			if (Application.ActiveApplication != null && SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
			{
				SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer.DrawButton(graphics, sliderBounds, this.m_sliderState == _ButtonState.Hot, this.m_sliderState == _ButtonState.Pressed, this.m_sliderState == _ButtonState.disabled);
			}
			else
			{
				this.DrawBackground(graphics, sliderBounds, Color.SkyBlue);
				this.DrawBorder(graphics, sliderBounds);
			}
		}
		private void DrawBackground(Graphics graphics, Rectangle rect, Color color)
		{
			SolidBrush brush = new SolidBrush(color);
			graphics.FillRectangle(brush, rect);
			brush.Dispose();
		}
		private void DrawBorder(Graphics graphics, Rectangle rect)
		{
			// The highlight goes on the top and left edges and the darker pens on the bottom and
			// right, which makes the thumb look raised.
			Pen highlightPen = new Pen(SystemColors.ButtonHighlight);
			Pen darkPen = new Pen(SystemColors.ControlDark);
			Pen darkDarkPen = new Pen(SystemColors.ControlDarkDark);
			Point[] points = new Point[3];
			points[0] = new Point(rect.X, rect.Bottom - 1);
			points[1] = new Point(rect.X, rect.Y);
			points[2] = new Point(rect.Right - 1, rect.Y);
			graphics.DrawLines(highlightPen, points);
			points[0] = new Point(rect.Right, rect.Y);
			points[1] = new Point(rect.Right, rect.Bottom);
			points[2] = new Point(rect.X, rect.Bottom);
			graphics.DrawLines(darkDarkPen, points);
			points[0] = new Point(rect.X + 1, rect.Bottom - 2);
			points[1] = new Point(rect.X + 1, rect.Y + 1);
			points[2] = new Point(rect.Right - 2, rect.Y + 1);
			graphics.DrawLines(highlightPen, points);
			points[0] = new Point(rect.Right - 1, rect.Y + 1);
			points[1] = new Point(rect.Right - 1, rect.Bottom - 1);
			points[2] = new Point(rect.X + 1, rect.Bottom - 1);
			graphics.DrawLines(darkPen, points);
			highlightPen.Dispose();
			darkPen.Dispose();
			darkDarkPen.Dispose();
		}
		protected virtual void OnValueChanged()
		{
			if (this.ValueChanged != null)
			{
				this.ValueChanged(this, new EventArgs());
			}
		}
		private Rectangle GetSliderBounds()
		{
			// Ratio runs from 0 to 1. For example, Value 50 on 0..100 gives 0.5, so x = 10 +
			// 130*0.5 = 75. On a 20-pixel-high control the axis centre is y 10, so the 11x15 thumb
			// spans 70..81 across and 3..18 down.
			double ratio = (this.Value - this.m_minValue) / (this.m_maxValue - this.m_minValue);
			int x = (int)((double)this.AxisBounds.Left + (double)this.AxisBounds.Width * ratio);
			int y = this.AxisBounds.Top + this.AxisBounds.Height / 2;
			return new Rectangle(x - this.SliderSize.Width / 2, y - this.SliderSize.Height / 2, this.SliderSize.Width, this.SliderSize.Height);
		}
		protected override System.Drawing.Size DefaultSize
		{
			get
			{
				return new System.Drawing.Size(150, 20);
			}
		}
		/// <summary>
		/// Ignores proposedSize and always reports 150x20.
		/// </summary>
		public override System.Drawing.Size GetPreferredSize(System.Drawing.Size proposedSize)
		{
			return this.DefaultSize;
		}
		protected virtual System.Drawing.Size SliderSize
		{
			get
			{
				return new System.Drawing.Size(11, 15);
			}
		}
		public Rectangle AxisBounds
		{
			get
			{
				Rectangle result = Rectangle.Empty;
				// Leaves a 10-pixel margin on each side, and each axis placement is 10 pixels
				// tall.
				int width = base.ClientRectangle.Width - 20;
				if (this.m_axisSituation == _AxisSituation.middle)
				{
					result = new Rectangle(10, base.ClientRectangle.Height / 2 - 5, width, 10);
				}
				else if (this.m_axisSituation == _AxisSituation.Top)
				{
					result = new Rectangle(10, 5, width, 10);
				}
				else if (this.m_axisSituation == _AxisSituation.bottom)
				{
					result = new Rectangle(10, base.ClientRectangle.Height - 15, width, 10);
				}
				return result;
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			base.SuspendLayout();
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = "_SliderTrackBarBase";
			base.ResumeLayout(false);
		}
	}
}
