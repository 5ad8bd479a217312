/*
 * A small button that, when clicked, opens a drop-down holding a UITrackBar tied to the associated
 * _TextBoxButton. The track bar takes its range, value and step from that text box, and moving it
 * writes the value back. Mouse events move m_buttonState between Normal, Flat (pointer over the
 * button or just released) and Pushed. Each change invalidates the button so the Paint handler
 * redraws it. m_textBoxButton and Parent must be set before the first click, because the click
 * handler reads both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 向下箭头的按钮，主要用来打开一个拖动条
	/// </summary>
	internal class _ArrowButton : UIUserControl
	{
		private bool m_useformStyle;
		/// <summary>
		/// Read and written by the track-bar drop-down; the owning control assigns it.
		/// </summary>
		internal _TextBoxButton m_textBoxButton;
		Color m_arrowColorNormal = Color.FromArgb(86,125,177);
		Color m_arrowColorDisable = Color.FromArgb(141,141,141);
		System.Windows.Forms.ButtonState m_buttonState;

		public _ArrowButton()
		{
			m_useformStyle = false;
			this.Paint += new PaintEventHandler(SplitButton_Paint);
			this.MouseDown += new MouseEventHandler(SplitButton_MouseDown);
			this.MouseUp += new MouseEventHandler(SplitButton_MouseUp);
			this.MouseEnter += new EventHandler(SplitButton_MouseEnter);
			this.MouseLeave += new EventHandler(SplitButton_MouseLeave);
			m_buttonState = System.Windows.Forms.ButtonState.Normal;
			this.Click += new EventHandler(SplitButton_Click);
		}

		public bool UseFormStyle
		{
			get
			{
				return this.m_useformStyle;
			}
			set
			{
				this.m_useformStyle = value;
			}
		}

		/// <summary>
		/// Left empty so the base background is never drawn; the Paint handler draws the whole face
		/// itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
		}

		private void SplitButton_Click(object sender, EventArgs e)
		{
			// A new drop-down and track bar are built on every click, so each opening copies the
			// text box's current range and value.
			_CustomizeToolStripDropDown dropDown = new _CustomizeToolStripDropDown();
			dropDown.DropShadowEnabled = false;
			dropDown.LayoutStyle = ToolStripLayoutStyle.Table;
			dropDown.Padding = new Padding(0, 0, 0, -1);

			//得到一个 UITrackBar控件
			UITrackBar bar = new UITrackBar();
			bar.UseFormStyle = UseFormStyle;
			bar.Size = new Size(100, 16);
			bar.Dock = DockStyle.Fill;
			// The bar is as wide as the parent's client area, so the drop-down spans the whole
			// composite control rather than this narrow button.
			bar.Width = this.Parent.ClientSize.Width;

			bar.Maximum = this.m_textBoxButton.MaxValue;
			bar.Minimum = this.m_textBoxButton.MinValue;

			bar.Value = this.m_textBoxButton.Value;
			bar.SmallChange = this.m_textBoxButton.Increment;
			bar.ValueChanged += new EventHandler(bar_ValueChanged);

			ToolStripControlHost host = new ToolStripControlHost(bar);
			host.Dock = DockStyle.Fill;
			host.Padding = new Padding(0);
			dropDown.Items.Add(host);

			// Opens at the parent's bottom-left corner, converted to screen coordinates, so it
			// hangs directly under the parent.
			dropDown.Show(this.Parent.PointToScreen(new Point(0, this.Parent.ClientRectangle.Bottom)));

			// Gives the bar keyboard focus as soon as it opens.
			host.Control.Focus();
		}

		private void bar_ValueChanged(object sender, EventArgs e)
		{
			// Only bars created in the click handler subscribe here, so the cast matches the
			// sender.
			UITrackBar bar = sender as UITrackBar;
            this.m_textBoxButton.Value = bar.Value;
		}

		private void SplitButton_MouseLeave(object sender, EventArgs e)
		{
			m_buttonState = System.Windows.Forms.ButtonState.Normal;
			this.Invalidate();
		}

		private void SplitButton_MouseEnter(object sender, EventArgs e)
		{
			m_buttonState = System.Windows.Forms.ButtonState.Flat;
			this.Invalidate();
		}

		private void SplitButton_MouseUp(object sender, MouseEventArgs e)
		{
			// Goes back to Flat rather than Normal because the pointer is still over the button
			// after release.
			m_buttonState = System.Windows.Forms.ButtonState.Flat;
			this.Invalidate();
		}

		private void SplitButton_MouseDown(object sender, MouseEventArgs e)
		{
			m_buttonState = System.Windows.Forms.ButtonState.Pushed;
			this.Invalidate();
		}

		private void DrawArrow(Graphics graphics, Color arrowColor)
		{
			
			// The triangle is centred in the client area and points right: 4 pixels wide, 8 tall.
			// For a 14x20 client the centre is (7,10), giving vertices (5,6), (5,14) and (9,10).
			Point p0 = new Point(ClientRectangle.Left + ClientRectangle.Width / 2, ClientRectangle.Top + ClientRectangle.Height / 2);
			Point p1 = new Point(p0.X - 2, p0.Y - 4);
			Point p2 = new Point(p0.X - 2, p0.Y + 4);
			Point p3 = new Point(p0.X + 2, p0.Y);

			Point[] pt = { p1, p2, p3 };
			SolidBrush arrowBrush = new SolidBrush(arrowColor);
			graphics.FillPolygon(arrowBrush, pt);
			arrowBrush.Dispose();
		}

		private void SplitButton_Paint(object sender, PaintEventArgs e)
		{
			Color arrowColor = this.m_arrowColorNormal;

			// The Inactive state selects the grey arrow colour.
			if (this.m_buttonState == ButtonState.Inactive)
			{
				arrowColor = this.m_arrowColorDisable;
			}

			if (!this.m_useformStyle)
			{
				UIRibbonRenderer.DrawButton(e.Graphics, e.ClipRectangle, m_buttonState);
			}
			else
			{
				if (!this.Enabled)
				{
					e.Graphics.FillRectangle(new SolidBrush(SystemColors.Control), e.ClipRectangle);
					
					// Shrunk by 2 so the outline's right and bottom edges stay inside the clip
					// area, since DrawRectangle strokes Width+1 by Height+1 pixels.
					Rectangle rect = new Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);
					e.Graphics.DrawRectangle(new Pen(SystemBrushes.ControlLight), rect);
				}
				else
				{
					e.Graphics.FillRectangle(SystemBrushes.ButtonFace, e.ClipRectangle);

					// In the hover state the highlight colour is painted over the button face.
					if (this.m_buttonState == ButtonState.Flat)
					{
						e.Graphics.FillRectangle(SystemBrushes.ButtonHighlight, e.ClipRectangle);
					}

					Rectangle rect = new Rectangle(e.ClipRectangle.Left, e.ClipRectangle.Top, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2);
					e.Graphics.DrawRectangle(new Pen(SystemBrushes.ButtonShadow), rect);
				}
			}
			
			// Drawn last so the arrow sits on top of whichever background was painted.
			this.DrawArrow(e.Graphics, arrowColor);

		}
	}
}
