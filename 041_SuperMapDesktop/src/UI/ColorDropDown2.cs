/*
 * Hosts a _ColorPicker2 inside a tool strip drop-down so that it opens as a popup. The constructor
 * wraps the picker in a ToolStripControlHost sized to the picker's preferred size. The drop-down
 * re-raises the picker's color changes as its own SelectedColorChanged event. It closes when the
 * picker asks to close or when a Windows key is pressed. The static ColorGrid2 properties are
 * shared by every instance, and ColorPicture builds the small solid swatches used as grid images.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop.UI
{
	internal class ColorDropDown2:ToolStripDropDown
	{
        private const int WIDTH = 10; 
        
		 _ColorPicker2 colorPicker;
		internal ColorDropDown2(bool showTransparencyColor)
		{
            colorPicker = new _ColorPicker2(showTransparencyColor);
			colorPicker.SelectedColorChanged += new EventHandler(this.colorPicker_SelectedColorChanged);
			colorPicker.ColseColorPicker += new EventHandler(colorPicker_ColseColorPicker);
			// The picker gets a reference back to this drop-down before it is hosted.
			colorPicker.ColorDropDown=this;
			ToolStripControlHost tsch=new ToolStripControlHost(colorPicker);
			colorPicker.Dock=DockStyle.Fill;
			// An empty proposed size asks for the picker's unconstrained preferred size; host and
			// picker then get the same size, so the popup fits the picker exactly.
			tsch.Size = colorPicker.GetPreferredSize(new Size());
			colorPicker.Size = tsch.Size;
			this.Items.Add(tsch);
		}

		private void colorPicker_ColseColorPicker(object sender, EventArgs e)
		{
			this.Close();
		}
		
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			System.GC.Collect();
		}

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyData == Keys.LWin || e.KeyData == Keys.RWin)
            {
                this.Close();
            }
            base.OnKeyDown(e);
        }

        public event EventHandler SelectedColorChanged;

		/// <summary>
		/// Re-raises the event with this drop-down as sender, so subscribers see the drop-down
		/// rather than the inner picker.
		/// </summary>
		private void colorPicker_SelectedColorChanged(object sender, EventArgs e)
		{
			if (SelectedColorChanged != null)
				SelectedColorChanged(this, e);
		}
		
		public Color SelectedColor
		{
			get{return colorPicker.SelectedColor;}
			set{colorPicker.SelectedColor=value;}
		}
		/// <summary>
		/// 每行显示的颜色数目
		/// </summary>
		private static int m_columnCount;
        /// <summary>
        /// Static, so one value applies to every drop-down.
        /// </summary>
        public static int ColumnCount
		{
			get{return m_columnCount;}
			set { m_columnCount = value; }
		}

		private static ColorGrid2 m_autoColor;
		internal static ColorGrid2 AutoColor
		{
			get{return m_autoColor;}
			set{m_autoColor = value;}
		}

		private static ColorGrid2 m_moreColor;
		internal static ColorGrid2 MoreColor
		{
			get{return m_moreColor;}
			set{m_moreColor=value;}
		}

		private static ColorGrid2 m_transparencyColor;
		internal static ColorGrid2 TransparencyColor
		{
			get{return m_transparencyColor;}
			set{m_transparencyColor=value;}
		}
		private static ColorGrid2 m_mousePickColor;
		internal static ColorGrid2 MousePickColor
		{
			get
			{
				// Created on first use and reused by every instance afterwards. Its header shows a
				// fully transparent swatch (alpha 0) and it is flagged as the pick-color grid.
				if (m_mousePickColor == null)
				{
					m_mousePickColor = new ColorGrid2();
                    m_mousePickColor.GridHeader.CanSelect = true;
                    m_mousePickColor.GridHeader.Image = ColorPicture(Color.FromArgb(0, Color.White));
                    m_mousePickColor.GridHeader.Text = Properties.ControlsResources.String_PickColor;
                    m_mousePickColor.IsPickColor = true;
				}
				return m_mousePickColor;
			}
		}

		internal static Image ColorPicture(Color color)
		{
            // WIDTH gives a 10 by 10 pixel square. If drawing throws, the bitmap is still
            // returned, just unfilled.
            Bitmap image = new Bitmap(WIDTH, WIDTH);
			try
			{
                
				Rectangle Rect = new Rectangle(0, 0, WIDTH, WIDTH);
				Graphics g = Graphics.FromImage(image);
				Brush b1 = new SolidBrush(color);
				g.FillRectangle(b1, Rect);
				g.Dispose();
			}
			catch { }
			return image;
		}
		private static ColorGrid2 m_themeColor;
		internal static ColorGrid2 ThemeColor
		{
			get { return m_themeColor; }
			set { m_themeColor = value; }
		}

		private static ColorGrid2 m_userColor;
		internal static ColorGrid2 UserColor
		{
			get{return m_userColor;}
			set{m_userColor=value;}
		}

		private static ColorGrid2 m_normalColor;
		internal static ColorGrid2 NormaleColor
		{
			get{return m_normalColor;}
			set{m_normalColor=value;}
		}
	}
}
