/*
 * A ComboBox that takes over WM_PAINT to draw its own background, text, border and drop-down
 * button with the current theme's control renderer. It falls back to native painting when there is
 * no theme, the theme's inner area style is None, the control is disabled, or the style is Simple.
 * Mouse, focus and drop-down overrides keep a box state and a button state. Setting the button
 * state invalidates the control, so the next paint draws the hover or normal button, while a
 * pressed button is read live from the native combo info. The theme is taken at construction and
 * again on handle creation, and the control listens for theme changes for as long as its handle
 * exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 组合控件
	/// </summary>
	[ToolboxBitmap(typeof(UIComboBox), "Resources.Toolbox.UIComboBox.png")]
	public class UIComboBox : ComboBox
	{
		/// <summary>
		/// Window message code for paint; WndProc diverts only this message to WmPaint and passes
		/// every other message to the base control.
		/// </summary>
		private const int WM_PAINT = 0xF;
		/// <summary>
		/// Backing field for BaseColor, but the getter overwrites it on each read from the theme's
		/// button color or BackColor, so a value given to the setter lasts only until the next
		/// read.
		/// </summary>
		private Color m_mainColor;
		private Color m_baseBackColor;
		/// <summary>
		/// Fore color captured at construction; OnChangeThemeStyle restores it whenever the theme's
		/// inner area style is not the custom one.
		/// </summary>
		private Color m_originalForeColor;
		private ThemeStyle m_mainThemeStyle;
		/// <summary>
		/// Tracked button state that RenderComboBox draws from, unless the native combo reports its
		/// button as pressed.
		/// </summary>
		private UIComboBoxButtonState m_buttonState;
		private UIComboBoxState m_boxState;
		/// <summary>
		/// Native handle of the edit child window, read in OnCreateControl; it stays zero before
		/// that, and EditRect measures the text area from it once it is set.
		/// </summary>
		protected IntPtr m_editHandle;
		/// <summary>
		/// Re-entry guard for the custom paint path: while it is set, a nested WM_PAINT goes to the
		/// base window procedure instead.
		/// </summary>
		private bool m_isPainting;
		/// <summary>
		/// When not empty, RenderComboBoxText draws this instead of Text in DropDownList mode.
		/// </summary>
		private string m_userText; //用户text
		private ErrorProvider m_errorProvider; //报错窗口
		private bool m_autoDropDownHeight;
		private bool m_autoDropDownWidth;
		private string m_information;

		#region 构造函数
		/// <summary>
		/// 构造
		/// </summary>
		public UIComboBox()
			: base()
		{
			// 改元件被建立在窗口的訊息Paint消息中
			this.SetStyle(ControlStyles.AllPaintingInWmPaint |
				ControlStyles.OptimizedDoubleBuffer, true);

			//设置主题使用
			m_mainThemeStyle = SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle;

			// 设置颜色
			m_baseBackColor = this.BackColor;

			// GrowOnly lets automatic sizing enlarge the control but not shrink it.
			this.SetAutoSizeMode(AutoSizeMode.GrowOnly);
			// Captured before any theme is applied, so it holds the control's own fore color.
			m_originalForeColor = this.ForeColor;
			m_userText = string.Empty;
			this.BackColor = SystemColors.Window;
			m_autoDropDownWidth = true;
			m_information = string.Empty;
			/*
			 * 初始化报错控件
			 * 使用错误提示窗口，和control的dispose绑定。
			 * **/
			m_errorProvider = new ErrorProvider();
			// The help icon is what appears beside the box when Information is set.
			m_errorProvider.Icon = SuperMap.Desktop.UI.Properties.ControlsResources.Icon_Help;
			m_errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
		}
		#endregion

		#region 属性
		/// <summary>
		/// 下拉框高度随视图项数量改变
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal bool AutoDropDownHeight
		{
			get { return m_autoDropDownHeight; }
			set { m_autoDropDownHeight = value; }
		}

		/// <summary>
		/// 下拉框宽度随视图项item数量改变
		/// 条目过多出现滚动条 滚动条宽为 SystemInformation.VerticalScrollBarWidth
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal bool AutoDropDownWidth
		{
			get { return m_autoDropDownWidth; }
			set { m_autoDropDownWidth = value; }
		}

		/// <summary>
		/// 内容
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal string UserText
		{
			get { return m_userText; }
			set
			{
				// Invalidating only on a real change avoids a repaint when the same text is
				// assigned again.
				if (m_userText != value)
				{
					m_userText = value;
					this.Invalidate();
				}
			}
		}


		/// <summary>
		/// 按钮的底色
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal Color BaseColor
		{
			get
			{
				// With a theme, the button color comes from its renderer; without one it falls
				// back to the control's back color.
				if (MainThemeStyle != null)
				{
					m_mainColor = MainThemeStyle.PanelStyle.ControlRenderer.ButtonColor3;
				}
				else
				{
					m_mainColor = BackColor;
				}

				return m_mainColor;
			}
			set
			{
				m_mainColor = value;

				// 强制重新绘制
				this.Invalidate();
			}
		}

		/// <summary>
		/// 获取或设置控件的状态
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		internal UIComboBoxState BoxState
		{
			get { return m_boxState; }
			set
			{
				// Unlike ButtonState, this setter does not invalidate, so a new box state causes
				// no repaint on its own.
				if (m_boxState != value)
				{
					m_boxState = value;
				}
			}
		}

		/// <summary>
		/// 获取或设置按钮的状态
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal UIComboBoxButtonState ButtonState
		{
			get { return m_buttonState; }
			set
			{
				if (m_buttonState != value)
				{
					m_buttonState = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 按钮绘制区域
		/// </summary>
		internal Rectangle ButtonRect
		{
			// Read from the native combo info on each access, so it follows resizing; reading it
			// uses Handle, which creates the handle if it does not exist yet.
			get { return GetComboBoxButtonRect(); }
		}

		/// <summary>
		/// 按钮是否被按下
		/// </summary>
		internal bool ButtonPressed
		{
			get
			{
				bool pressed = false;
				// Checking IsHandleCreated first makes the result false before the handle exists,
				// instead of forcing the handle to be created.
				if (this.IsHandleCreated)
				{
					pressed = GetComboBoxButtonPressed();
				}
				return pressed;
			}
		}

		/// <summary>
		/// 文本框句柄
		/// </summary>
		internal IntPtr EditHandle
		{
			get { return m_editHandle; }
		}

		/// <summary>
		/// 文本框绘制区域
		/// </summary>
		internal Rectangle EditRect
		{
			get
			{
				Rectangle rect = Rectangle.Empty;
				// For DropDownList, an estimate is built from the client size, 3 pixels in and
				// leaving out the button. For example, a 120 by 21 box with a 17 pixel button
				// gives (3, 3, 101, 19). In right-to-left layout it shifts right by the button's
				// right edge.
				if (this.DropDownStyle == ComboBoxStyle.DropDownList)
				{
					Rectangle editRectNoRTL = new Rectangle(3, 3, this.Width - this.ButtonRect.Width - 2, this.Height - 2);

					if (this.RightToLeft == RightToLeft.Yes)
					{
						editRectNoRTL.X += this.ButtonRect.Right;
					}

					rect = editRectNoRTL;
				}

				// Once the edit handle is known, its window rectangle replaces the estimate;
				// GetWindowRect gives screen coordinates, so RectangleToClient maps them back.
				if (this.IsHandleCreated && this.EditHandle != IntPtr.Zero)
				{
					RECT r = new RECT();
					GetWindowRect(this.EditHandle, ref r);
					rect = this.RectangleToClient(r.Rect);
				}

				return rect;
			}
		}

		/// <summary>
		/// 获取或设置主题样式
		/// </summary>
		internal ThemeStyle MainThemeStyle
		{
			get { return m_mainThemeStyle; }
			set { m_mainThemeStyle = value; }
		}

		/// <summary>
		/// 报错
		/// 给出提示的信息。
		/// 信息不为空时候，设置。
		/// </summary>
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue("")]
		internal string Information
		{
			set
			{
				// The icon appears only on the transition from empty to non-empty text. The box is
				// narrowed by 16 pixels to leave room for the help icon at its right. Changing one
				// non-empty message to another only stores the new text; the width and the shown
				// error stay as they were. No message (null, as the designer code sets it) reads as empty.
				value = value ?? string.Empty;
				if (m_information.Equals(string.Empty) && !value.Equals(string.Empty))
				{
					m_information = value;
					this.Size = new Size(this.Size.Width - 16, this.Height);
					m_errorProvider.SetError(this, m_information);
					m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleRight);
				}
				else if (!m_information.Equals(string.Empty) && value.Equals(string.Empty))
				{
					// This is the reverse of the narrowing: the 16 pixels are given back and the
					// icon is cleared when the message becomes empty.
					this.Size = new Size(this.Size.Width + 16, this.Height);
					m_errorProvider.Clear();
				}
				m_information = value;

			}
			get { return m_information; }
		} 
		#endregion

		#region 重写方法
		/// <summary>
		/// handle创建完成后调用，设置样式、绑定事件等
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			// The current theme is applied before subscribing, so a recreated handle starts with
			// the current colors.
			if (SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
			{
				this.OnChangeThemeStyle(SuperMap.Desktop.CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
			}
			// The subscription lasts for the handle's lifetime, and OnHandleDestroyed removes it,
			// so each created handle adds one handler.
			SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(this.OnThemeStyleChanged);
			base.OnHandleCreated(e);
		}
		/// <summary>
		/// handle被释放时候调用
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// A new delegate with the same target and method compares equal, so this removes the
			// handler that was added on handle creation.
			SuperMap.Desktop.CommonToolkit.ThemeStyleChangedEvent -= new ThemeStyleChangedEventHandler(this.OnThemeStyleChanged);
			base.OnHandleDestroyed(e);
		}
		/// <summary>
		/// 控件创建时获取文本框句柄
		/// </summary>
		protected override void OnCreateControl()
		{
			base.OnCreateControl();

			// By the time the base call returns, the handle exists, so the native combo info can
			// be read to find the edit child.
			ComboBoxInfo info = this.GetComboBoxInfo();
			m_editHandle = info.hwndEdit;
		}

		/// <summary>
		/// 鼠标停在控件范围内(控件范围含控件的子控件)。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);

			Point mousePos = e.Location;
			// The position is in client coordinates, the same space as ButtonRect; the state
			// changes only when the cursor crosses the button edge, so moves within one region
			// cause no repaint.
			if (ButtonRect.Contains(mousePos))
			{
				if (this.ButtonState != UIComboBoxButtonState.Hover)
				{
					this.ButtonState = UIComboBoxButtonState.Hover;
				}
			}
			else
			{
				if (this.ButtonState != UIComboBoxButtonState.Normal)
				{
					this.ButtonState = UIComboBoxButtonState.Normal;
				}
			}
		}
		/// <summary>
		/// 鼠标进入当前控件时候调用
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			this.BoxState = UIComboBoxState.Enter;

			// The enter event carries no position, so the cursor's screen position is mapped to
			// client coordinates.
			Point mousePos = this.PointToClient(Cursor.Position);
			if (ButtonRect.Contains(mousePos))
			{
				this.ButtonState = UIComboBoxButtonState.Hover;
				return;
			}
			this.ButtonState = UIComboBoxButtonState.Normal;
		}
		/// <summary>
		/// 鼠标脱离该控件和子控件范围时候调用
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			ButtonState = UIComboBoxButtonState.Normal;
			BoxState = UIComboBoxState.Normal;

		}
		/// <summary>
		/// 失去焦点时候调用
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			this.BoxState = UIComboBoxState.Normal;
		}
		/// <summary>
		/// 鼠标按下时候调用 
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);

			// A press on the button or the text area marks the box as entered; a press anywhere
			// else marks it normal.
			Point mousePos = this.PointToClient(Cursor.Position);
			Rectangle buttonRect = ButtonRect;
			if (buttonRect.Contains(mousePos) || EditRect.Contains(mousePos))
			{
				this.BoxState = UIComboBoxState.Enter;
				return;
			}
			this.BoxState = UIComboBoxState.Normal;
		}

		/// <summary>
		/// 鼠标抬起时候调用 
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Releasing the mouse returns the tracked state to Normal; while the native combo
			// reports its button as pressed, RenderComboBox still draws it pressed.
			this.ButtonState = UIComboBoxButtonState.Normal;
		}

		/// <summary>
		/// Enable属性改变时候调用
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			// Only re-enabling resets the back color; while the control is disabled, WmPaint hands
			// painting to the native control.
			if (this.Enabled)
			{
				this.BackColor = SystemColors.Window;
			}
		}
		/// <summary>
		/// 父控件Enable属性改变时候调用
		/// </summary>
		protected override void OnParentEnabledChanged(EventArgs e)
		{
			base.OnParentEnabledChanged(e);

			if (this.Parent.Enabled)
			{
				this.BackColor = SystemColors.Window;
			}
		}
		/// <summary>
		/// 下拉时候调用
		/// </summary>
		protected override void OnDropDown(EventArgs e)
		{
			base.OnDropDown(e);

			// The width is set before the list opens, so the list shows at the new width.
			if (this.m_autoDropDownWidth)
			{
				this.SetDropDownWidth();
			}
			this.BoxState = UIComboBoxState.Enter;
		}


		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			this.Invalidate();
			// After a resize, an unfocused editable DropDown box in normal draw mode has any
			// non-empty text selection cleared.
			if (this.DropDownStyle == ComboBoxStyle.DropDown && this.DrawMode == DrawMode.Normal && !this.Focused && this.SelectionLength != 0)
			{
				this.SelectionLength = 0;
			}
		}
		/// <summary>
		/// handle消息调用
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			try
			{
				int msg = m.Msg;
				// Only WM_PAINT is diverted; all other messages keep the default handling.
				if (msg == WM_PAINT)
				{
					WmPaint(ref m);
				}
				else
				{
					base.WndProc(ref m);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// 当控件主题改变时，此方法响应
		/// </summary>		
		void OnThemeStyleChanged(object sender, ThemeStyleChangedEventArgs args)
		{
			// Events without arguments carry no theme and are ignored.
			if (args == null)
			{
				return;
			}
			this.OnChangeThemeStyle(args.ThemeStyle);
		}

		/// <summary>
		/// 改变皮肤的样式
		/// </summary>
		protected virtual void OnChangeThemeStyle(ThemeStyle style)
		{
			this.MainThemeStyle = style;
			// A custom style takes the theme's fore color, and other styles restore the fore color
			// captured at construction. Only the default style also resets the background to the
			// window color; any other style keeps the current back color.
			if (style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.CustomThemeStyle)
			{
				this.ForeColor = style.PanelStyle.InnerAreaStyle.ForeColor;
				this.BackColor = SystemColors.Window;

			}
			else
			{
				this.ForeColor = m_originalForeColor;
				if (style.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.DefaultThemeStyle)
				{
					this.BackColor = SystemColors.Window;
				}
			}
		}
		#endregion

		/// <summary>
		/// 设置win系统的控件不进行绘制，交由自己处理
		/// </summary>
		private void WmPaint(ref Message m)
		{
			// In these cases the control keeps native painting completely.
			if (MainThemeStyle == null || MainThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.None || !this.Enabled)
			{
				base.WndProc(ref m);
				return;
			}

			if (this.DropDownStyle == ComboBoxStyle.Simple)
			{ //Simple风格控件不绘制
				base.WndProc(ref m);
				return;
			}

			// In an owner-drawn DropDownList, the native paint runs first so the items are drawn,
			// then RenderComboBox paints the border and button over them; background and text are
			// skipped because they are drawn only in Normal mode.
			if (this.DropDownStyle == ComboBoxStyle.DropDownList && this.DrawMode != DrawMode.Normal)
			{
				base.WndProc(ref m);
				RenderComboBox(ref m);
				return;
			}

			// For a Normal-mode DropDown or DropDownList, BeginPaint and EndPaint validate the
			// update region so the paint message is not sent again, all visible drawing comes from
			// RenderComboBox, and the message result is set to 1.
			if (!m_isPainting)
			{
				PAINTSTRUCT ps = new PAINTSTRUCT();

				m_isPainting = true;
				BeginPaint(m.HWnd, ref ps);

				RenderComboBox(ref m);

				EndPaint(m.HWnd, ref ps);
				m_isPainting = false;
				m.Result = TRUE;
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		/// <summary>
		/// 绘制combobox的背景，文本，按钮
		/// </summary>
		private void RenderComboBox(ref Message m)
		{
			Rectangle rect = new Rectangle(Point.Empty, this.Size);
			Rectangle buttonRect = this.ButtonRect;
			// The native pressed state takes precedence over the tracked hover or normal state.
			UIComboBoxButtonState state = this.ButtonPressed ? UIComboBoxButtonState.Pressed : this.ButtonState;

			// Drawing goes straight onto the window through Graphics.FromHwnd rather than through
			// the device context from BeginPaint.
			using (Graphics g = Graphics.FromHwnd(m.HWnd))
			{
				if (this.DrawMode == DrawMode.Normal)
				{
					RenderComboBoxBackground(g, rect, buttonRect);

					// 绘制编辑框中的文本 EditRect;
					if (this.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList)
					{
						// Themes other than the custom one draw the text in the default control
						// font and color.
						if (this.MainThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.CustomThemeStyle)
						{
							RenderComboBoxText(System.Windows.Forms.Control.DefaultFont, System.Windows.Forms.Control.DefaultForeColor, EditRect, g);
						}
						else
						{
							RenderComboBoxText(this.Font, this.ForeColor, EditRect, g);
						}
					}
				}

				//绘制文本框按钮的边界 button_边框
				this.MainThemeStyle.PanelStyle.ControlRenderer.DrawBorder(g, rect, false, false, false, false);

				switch (state)
				{
					case UIComboBoxButtonState.Normal:
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawDropDownButton(g, buttonRect, false, false, false);
						// Growing the rectangle by 1 on each side lets the border enclose the
						// button face. For example, a 17 by 19 button at (102, 1) becomes 19 by 21
						// at (101, 0).
						buttonRect.Inflate(1, 1);
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawBorder(g, buttonRect, false, false, false, false);
						break;

					case UIComboBoxButtonState.Hover:
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawDropDownButton(g, buttonRect, true, false, false);
						buttonRect.Inflate(1, 1);
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawBorder(g, buttonRect, true, false, false, false);
						break;

					case UIComboBoxButtonState.Pressed:
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawDropDownButton(g, buttonRect, false, true, false);
						buttonRect.Inflate(1, 1);
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawBorder(g, buttonRect, false, true, false, false);
						break;

					default:
						// Any other state draws the button with the last flag set and no border
						// around it.
						this.MainThemeStyle.PanelStyle.ControlRenderer.DrawDropDownButton(g, buttonRect, false, true, true);
						break;
				}
			}
		}

		/// <summary>
		/// 绘制combobox里的文本
		/// </summary>
		private void RenderComboBoxText(Font font, Color foreColor, Rectangle editRect, Graphics g)
		{
			SolidBrush foreBrush = null;
			foreBrush = new SolidBrush(foreColor);

			StringFormat stringFormat = new StringFormat();
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Alignment = StringAlignment.Near;
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;

			string displayText = this.Text;

			// A non-empty UserText replaces the combo's own Text in the drawn text.
			if (UserText != string.Empty)
			{
				displayText = UserText;
			}
			// The text area is shrunk by one pixel at each side; the text is then centered
			// vertically, aligned to the near side and kept on one line by NoWrap.
			editRect.Inflate(-1, 0);
			g.DrawString(displayText, font, foreBrush, editRect, stringFormat);
		}

		private void RenderComboBoxBackground(Graphics g, Rectangle rect, Rectangle buttonRect)
		{
			using (SolidBrush backgroundBrush = new SolidBrush(this.BackColor))
			{
				using (Region region = new Region(rect))
				{
					if (this.DrawMode != DrawMode.Normal)
					{
						region.Exclude(buttonRect);
						region.Exclude(EditRect);
					}
					else
					{
						region.Exclude(buttonRect);
					}

					// Fills the client area, minus the excluded rectangles, with BackColor; the
					// button face is drawn separately afterwards.
					g.FillRegion(backgroundBrush, region);

					// Draw the dash rectangle to make it look normal like the standard combo box.
					if (this.Focused && this.DrawMode == DrawMode.Normal && this.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDownList)
					{
						// The focus box width is EditRect width minus the button width minus 2.
						// For example, EditRect 101 wide, a 17 pixel button and height 21 give 82
						// by 20, and Inflate(-2, -2) then gives (2, 2, 78, 16).
						Size size = new Size(EditRect.Width - this.ButtonRect.Width - 2, this.Height - 1);
						Rectangle focusRect = new Rectangle(Point.Empty, size);
						SolidBrush borderBrush = new SolidBrush(this.MainThemeStyle.PanelStyle.ControlRenderer.BorderColor);
						using (Pen dashPen = new Pen(borderBrush))
						{
							dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

							focusRect.Inflate(-2, -2);

							g.DrawRectangle(dashPen, focusRect);

							borderBrush.Dispose();
							dashPen.Dispose();
						}
					}
				}
			}
		}
		/// <summary>
		/// 设置下拉列表, 用来处理combobox 的宽度
		/// </summary>
		protected virtual void SetDropDownWidth()
		{
			try
			{
				int maxWidth = 0;
				for (int i = 0; i < this.Items.Count; i++)
				{
					// Each item's measured text width gets 25 pixels of padding; for example, a
					// widest item of 80 pixels gives 105.
					maxWidth = Math.Max(maxWidth, TextRenderer.MeasureText(this.Items[i].ToString(), this.Font).Width + 25);
				}
				// With no items, maxWidth stays 0 and DropDownWidth is left as it was. When there
				// are more items than MaxDropDownItems, the list scrolls, so room for a vertical
				// scroll bar is added.
				if (maxWidth > 0)
				{
					if (this.Items.Count > this.MaxDropDownItems)
					{
						this.DropDownWidth = maxWidth + SystemInformation.VerticalScrollBarWidth;
					}
					else
					{
						this.DropDownWidth = maxWidth;
					}
				}

			}
			catch (Exception ex)
			{
				// Any failure while measuring is written as a stack trace to the application
				// output instead of being thrown.
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
		}

		/// <summary>
		/// 获取COMBOBOX的按钮位置
		/// </summary>
		private Rectangle GetComboBoxButtonRect()
		{
			ComboBoxInfo info = this.GetComboBoxInfo();
			return info.rcButton.Rect;
		}

		/// <summary>
		/// 获取COMBOBOX的信息
		/// </summary>
		private ComboBoxInfo GetComboBoxInfo()
		{
			ComboBoxInfo mcbi = new ComboBoxInfo();
			// The Win32 call needs cbSize set to the struct's size before it fills in the rest;
			// using Handle here creates the handle if it is missing.
			mcbi.cbSize = Marshal.SizeOf(mcbi);
			GetComboBoxInfo(this.Handle, ref mcbi);
			return mcbi;
		}

		/// <summary>
		/// 获取COMBOBOX的按钮按下状态
		/// </summary>
		private bool GetComboBoxButtonPressed()
		{
			ComboBoxInfo info = this.GetComboBoxInfo();

			// True only when the native button state equals the pressed value exactly.
			return info.stateButton == ComboBoxButtonState.STATE_SYSTEM_PRESSED;
		}

		#region 系统相关
		static readonly IntPtr FALSE = IntPtr.Zero;

		/// <summary>
		/// Written to the message result after the custom paint to report it as handled.
		/// </summary>
		static readonly IntPtr TRUE = new IntPtr(1);

		/// <summary>
		/// Win32 rectangle stored as edges rather than as a size. Rect converts it: for example,
		/// edges (10, 5, 30, 25) become Rectangle(10, 5, 20, 20).
		/// </summary>
		internal struct RECT
		{
			public int Left, Top, Right, Bottom;

			public RECT(int left, int top, int right, int bottom)
			{
				this.Left = left;
				this.Top = top;
				this.Right = right;
				this.Bottom = bottom;
			}

			public RECT(Rectangle rect)
			{
				this.Left = rect.Left;
				this.Top = rect.Top;
				this.Right = rect.Right;
				this.Bottom = rect.Bottom;
			}

			public Rectangle Rect
			{
				get { return new Rectangle(this.Left, this.Top, this.Right - this.Left, this.Bottom - this.Top); }
			}

			public System.Drawing.Size Size
			{
				get { return new System.Drawing.Size(this.Right - this.Left, this.Bottom - this.Top); }
			}

			public static RECT FromXYWH(int x, int y, int width, int height)
			{
				return new RECT(x, y, x + width, y + height);
			}

			public static RECT FromRectangle(Rectangle rect)
			{
				return new RECT(rect.Left, rect.Top, rect.Right, rect.Bottom);
			}
		}

		internal enum ComboBoxButtonState
		{
			STATE_SYSTEM_NONE = 0,
			STATE_SYSTEM_INVISIBLE = 0x00008000,
			STATE_SYSTEM_PRESSED = 0x00000008,
		}

		/// <summary>
		/// Fields are declared in the native COMBOBOXINFO order, which the default sequential
		/// struct layout keeps when marshalling.
		/// </summary>
		internal struct ComboBoxInfo
		{
			public int cbSize;
			public RECT rcItem;
			public RECT rcButton;
			public ComboBoxButtonState stateButton;
			public IntPtr hwndCombo;
			public IntPtr hwndEdit;
			public IntPtr hwndList;
		}

		/// <summary>
		/// BeginPaint fills this and EndPaint receives it back unchanged; its device context is not
		/// used for drawing here.
		/// </summary>
		internal struct PAINTSTRUCT
		{
			public IntPtr hdc;
			public int fErase;
			public RECT rcPaint;
			public int fRestore;
			public int fIncUpdate;
			public int Reserved1;
			public int Reserved2;
			public int Reserved3;
			public int Reserved4;
			public int Reserved5;
			public int Reserved6;
			public int Reserved7;
			public int Reserved8;
		}

		[DllImportAttribute("user32.dll")]
		private static extern bool GetComboBoxInfo(IntPtr hwndCombo, ref ComboBoxInfo info);

		[DllImportAttribute("user32.dll")]
		static extern int GetWindowRect(IntPtr hwnd, ref RECT lpRect);

		/// <summary>
		/// 用来绘制
		/// </summary>
		[DllImportAttribute("user32.dll")]
		static extern IntPtr BeginPaint(IntPtr hwnd, ref PAINTSTRUCT ps);

		[DllImportAttribute("user32.dll")]
		static extern bool EndPaint(IntPtr hwnd, ref PAINTSTRUCT ps);
		#endregion
		/// <summary>
		/// If base painting throws, the control is invalidated so that it is painted again.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
			}
			catch
			{
				// 重绘控件
				this.Invalidate();
			}
		}
	} 
}
