/*
 * A drop-down colour button that paints the current colour as a framed swatch, followed by a
 * separator and a small arrow, and opens a colour drop-down under itself when clicked. The
 * drop-down is created on the first click and reused after that. A colour picked in it goes
 * through the Color setter, which repaints the button, and then ColorChanged is raised. Closing
 * the drop-down raises ColorDropDownClosed and drops the pushed look. The pushed look comes from
 * mouse down/up and from the drop-down being open, and Focused also counts focus inside the
 * drop-down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// ColorButton 的摘要说明。
	/// </summary>
	internal class ColorButton2 : UIButton
	{
		/// <summary>
		/// 当颜色改动时用此事件通知库。
		/// </summary>
		public event EventHandler ColorChanged;

		/// <summary>
        /// 当颜色列表关闭时，用此事件通知库。
		/// </summary>
		public event EventHandler ColorDropDownClosed;
		
		private Container m_components = null;
		private Color m_buttonColor = System.Drawing.Color.Transparent;
		/// <summary>
		/// True from mouse down until mouse up; OnPaint uses it only while the cursor is over the
		/// button.
		/// </summary>
		private bool m_buttonPushed = false;
		/// <summary>
		/// True from OnClick until the drop-down's Closed handler runs, so the button stays drawn
		/// pushed while the list is open.
		/// </summary>
		private bool m_panelVisible = false;

		private string m_autoButton = CoreResources.String_AutoColor;
		private string m_moreButton = CoreResources.String_MoreColor;

		/// <summary>
		/// 构造函数。
		/// </summary>
		public ColorButton2()
		{
			// 该调用是 Windows.Forms 设计器所必需的。
			InitializeComponent();
			// The drop-down reads this value only when it is created on the first click, so it
			// must be set before then.
			this.IsShowTransparentColor = false;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(m_components != null)
					m_components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_components = new System.ComponentModel.Container();
		}

        #endregion

        /// <summary>
		/// 设置和返回当前button里的颜色对象。
		/// </summary>
		public Color Color
		{
			set
			{
				m_buttonColor = value;
				// Refresh repaints at once so the swatch shows the new colour; setting Color here
				// raises no ColorChanged.
				this.Refresh();
			}
			get
			{
				return m_buttonColor;
			}
		}

		/// <summary>
        /// 设置和返回ColorDropDown的按钮的"Automatic "字符串。
		/// </summary>
		public string Automatic
		{
			get
			{
				return m_autoButton;
			}
			set
			{
				m_autoButton = value;
			}
		}

		/// <summary>
        /// 设置和返回ColorDropDown的按钮的"MoreColors "字符串。
		/// </summary>
		public string MoreColors
		{
			get
			{
				return m_moreButton;
			}
			set
			{
				m_moreButton = value;
			}
		}

		/// <summary>
        /// 当color改变时触发。
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnChanged(EventArgs e)
		{
			// 如果有事件链表，把它们都触发。
			if(this.ColorChanged != null )
				this.ColorChanged( this, e );
		}

		/// <summary>
		/// 重载OnPaint来画按钮，可以用主题来替代。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			int shiftDownAndRight = 0;
			// If the mouse is held down but the cursor has left the button, the button is drawn
			// raised again.
			if(m_panelVisible || (m_buttonPushed && this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position)))
			{
				ControlPaint.DrawButton(e.Graphics, e.ClipRectangle, System.Windows.Forms.ButtonState.Pushed);
				// Moves the swatch and arrow one pixel to look pressed.
				shiftDownAndRight = 1;
			}

			// Fill the button with the selected color
			int left = shiftDownAndRight + 5;
			int top = shiftDownAndRight + 5;
			int right = this.Bounds.Width - 24;
			int bottom = this.Bounds.Height - 11;
			// The right and bottom values are passed as width and height. For an unpushed 60x24
			// button the swatch is at (5,5) with size 36x13, so r.Right is 41 and r.Bottom is 18.
			Rectangle r = new Rectangle(left, top, right, bottom);
			Pen pen = new Pen(System.Drawing.SystemColors.ControlDark);

			// A disabled button gets no swatch, but the separator and a grey arrow are still
			// drawn.
			if(this.Enabled)
			{
				e.Graphics.FillRectangle(new SolidBrush(m_buttonColor), r);
                e.Graphics.DrawRectangle(pen, r);
			}

			// Draw a separator bar on the left of the dropdown triangle.
			e.Graphics.DrawLine(pen, r.Right + 4, r.Top, r.Right + 4, r.Bottom);
			// A light line one pixel right of the dark one gives an etched separator.
			e.Graphics.DrawLine(new Pen(System.Drawing.SystemColors.ControlLightLight ), r.Right + 5, r.Top, r.Right + 5, r.Bottom);

			//Draws the down arrow at the end of the control.
			Color clr = System.Drawing.SystemColors.ControlText;
			if(!this.Enabled)
				clr = System.Drawing.SystemColors.GrayText;

			Pen arrowPen= new Pen(clr);
			// Integer division centres the arrow vertically; with height 24 unpushed, Y is 12,
			// giving a 5-pixel row, a 3-pixel row and a 1-pixel tip.
			Point ctrCoord = new Point(r.Right, (this.Bounds.Height + shiftDownAndRight) / 2);
			e.Graphics.DrawLine(arrowPen, ctrCoord.X + 9, ctrCoord.Y - 1, ctrCoord.X + 13, ctrCoord.Y - 1);
			e.Graphics.DrawLine(arrowPen, ctrCoord.X + 10, ctrCoord.Y, ctrCoord.X + 12, ctrCoord.Y);
			e.Graphics.DrawLine(arrowPen, ctrCoord.X + 11, ctrCoord.Y, ctrCoord.X + 11, ctrCoord.Y + 1);
		}
	
		/// <summary>
		/// 处理鼠标down的按钮重画。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			m_buttonPushed = true;
			base.OnMouseDown (e);
		}

		/// <summary>
		/// 处理鼠标弹起按钮画。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			m_buttonPushed = false;
			base.OnMouseUp (e);
		}

		private bool m_isShowTransparentColor = false;
		/// <summary>
		/// 获取或设置是否显示透明颜色
		/// </summary>
		private bool IsShowTransparentColor
		{
            set
            {
                m_isShowTransparentColor = value;
            }
            get
            {
                return m_isShowTransparentColor;
            }
		}

		private ColorDropDown2 m_dropdown;
		/// <summary>
		/// 获取是否处于焦点
		/// </summary>
		public override bool Focused
		{
			get
			{
				bool focused = base.Focused;
				if (this.m_dropdown != null)
				{
					// Keeps the control counted as focused while the user works inside the open
					// drop-down.
					focused = focused || this.m_dropdown.Focused;
				}
				return focused;
			}
		}


		/// <summary>
		/// 当鼠标Click时显示颜色对话框。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnClick(EventArgs e)
		{
			base.OnClick (e);

			// 显示颜色面板。
			// 显示Dropdown的ColorPanel。
			m_panelVisible = true;
			this.Refresh();

			Point pt;
			Point loc = this.Parent.PointToScreen(new  Point(this.Left, this.Bottom));


			// Handlers are attached only at creation, so repeated clicks do not subscribe twice.
			if (m_dropdown == null)
			{
				this.m_dropdown = new ColorDropDown2(this.IsShowTransparentColor);
				this.m_dropdown.SelectedColorChanged +=new EventHandler(m_dropdown_SelectedColorChanged);
				this.m_dropdown.Closed +=new ToolStripDropDownClosedEventHandler(m_dropdown_Closed);
			}
			// Preselects the button's current colour in the list.
			this.m_dropdown.SelectedColor = this.Color;

			Point oCurrentPoint = Cursor.Position;
			pt = new Point(oCurrentPoint.X, Cursor.Position.Y);
			// Without a parent the list opens at the cursor; otherwise it opens at the button's
			// bottom-left, overlapping it by 3 pixels.
			if (this.Parent != null)
			{
				pt = this.Parent.PointToScreen(new Point(this.Bounds.Left, this.Bounds.Bottom-3));
			}
			m_dropdown.Show(pt);
		}

		private void m_dropdown_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			if (this.ColorDropDownClosed != null)
			{
				// Listeners are notified before the pushed state is cleared and the button
				// repainted.
				this.ColorDropDownClosed(this, e);
			}
			m_panelVisible = false;
			this.Refresh();
		}

		private void m_dropdown_SelectedColorChanged(object sender, EventArgs e)
		{
			// Uses the setter so the swatch repaints, then raises ColorChanged with the
			// drop-down's event args.
			Color = m_dropdown.SelectedColor;
			OnChanged(e);
		}
    }
}
