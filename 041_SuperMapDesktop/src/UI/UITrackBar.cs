/*
 * Draws and drives a horizontal slider with a minus button at the left end, a plus button at the
 * right end and a draggable thumb on an axis between them. The layout rectangles are recomputed
 * from the client size on every call, and painting and mouse hit testing both use the same bounds
 * methods. A mouse press records which part was hit and applies one step through ChangeValue. It
 * then starts a repeat timer that keeps applying that step at the same point until the mouse is
 * released or moves more than 5 pixels. Dragging the thumb maps the X position to a value instead.
 * Value changes from input pass through the Value setter, which raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// UITrackBar控件
	/// </summary>
	[ToolboxBitmap(typeof(UITrackBar), "Resources.Toolbox.UITrackBar.png")]
	public class UITrackBar : UIUserControl
	{
		#region 控件内部变量声明

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 用于渲染控件需要到的颜色值
		/// </summary>
		UIControlRenderer m_renderer;
		/// <summary>
		/// 负责当鼠标向左/右点击时，数据的改变
		/// </summary>
		Timer m_timer;
		/// <summary>
		/// 鼠标按下的位置，计时器按此位置重复改变值
		/// </summary>
		Point m_beforeLocation;

		//计时器触发的次数
		int m_flag;

		/// <summary>
		/// Per-part visual state: Normal at rest, Flat while hovered (and, for the thumb, also
		/// while pressed), and Pushed while a sign button is held. The draw methods map Flat to hot
		/// colours and Pushed to pressed colours.
		/// </summary>
		ButtonState m_subtractionSignState;
		ButtonState m_plusSignState;
		ButtonState m_thumbState;

		//thumb标志
		bool m_thumbing = false;

		/// <summary>
		/// 是否使用窗体式的样式，如果真则边不是很突出
		/// </summary>
		bool m_useFormStyle;

		/// <summary>
		/// 控件的最大值
		/// </summary>
		int m_maximum;
		/// <summary>
		/// 控件的最小值
		/// </summary>
		int m_minimum;
		/// <summary>
		/// 控件当前值
		/// </summary>
		int m_value;
		/// <summary>
		/// 点击小于/大于号的时候值的变化量
		/// </summary>
		int m_smallChange;
		/// <summary>
		/// 鼠标中键滚动的时候值的变化量
		/// </summary>
		int m_largeChange;

		//设置加减号图案颜色
		Color m_signColor = Color.FromArgb(75, 93, 116);
		//thumb宽度、高度
		int m_thumbWidth = 11;
		/// <summary>
		/// GetValueAreaBounds overwrites both thumb sizes from the axis height, so these starting
		/// values only hold until the first layout call.
		/// </summary>
		int m_thumbHeight = 15;

		#endregion

		#region 析构函数
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on explicit disposal; base disposal runs in both
			// cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所必需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UITrackBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "UITrackBar";
			this.ResumeLayout(false);

		}
		#endregion

		#region 外观属性

        /// <summary>
        /// When true, OnPaint fills the background with the system control colour instead of asking
        /// the renderer for a button-style background.
        /// </summary>
        internal bool UseFormStyle
		{
			get { return m_useFormStyle; }
			set { m_useFormStyle = value; }
		}
		#endregion

		#region 常用属性
		/// <summary>
		/// 控件的最大值
		/// </summary>
		[System.ComponentModel.DefaultValue(100)]
		public int Maximum
		{
			get
			{
				return m_maximum;
			}
			set
			{
				// Stored as given; the current Value is not re-checked against the new bound.
				// GetThumbBounds and the drag mapping divide by Maximum minus Minimum, so the two
				// need to differ.
				m_maximum = value;
			}
		}
		/// <summary>
		/// 控件的最小值
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int Minimum
		{
			get
			{
				return m_minimum;
			}
			set
			{
				m_minimum = value;
			}
		}
		/// <summary>
		/// 控件当前值
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		public int Value
		{
			get
			{
				return m_value;
			}
			set
			{
				// Out-of-range or unchanged values are dropped rather than clamped, so callers
				// clamp first. For example, with Maximum 100 and Value 95, Value += 10 leaves 95.
				// Invalidate still runs, so a rejected set still repaints.
				if (m_value != value && value >= m_minimum && value <= m_maximum)
				{
					m_value = value;
					OnValueChanged();
				}
				Invalidate();
			}
		}
		/// <summary>
		/// 点击小于/大于号的时候值的变化量
		/// </summary>
		[System.ComponentModel.DefaultValue(1)]
		public int SmallChange
		{
			get
			{
				return m_smallChange;
			}
			set
			{
				// Zero or negative steps are ignored and the previous step is kept. ChangeValue
				// takes a modulo by SmallChange, so it must stay nonzero.
				if (value > 0)
				{
					m_smallChange = value;
				}
			}
		}
		/// <summary>
		/// 鼠标中键滚动的时候值的变化量
		/// </summary>
		[System.ComponentModel.DefaultValue(10)]
		public int LargeChange
		{
			get
			{
				return m_largeChange;
			}
			set
			{
				if (value > 0)
				{
					m_largeChange = value;
				}
			}
		}

		/// <summary>
		/// 控件的默认大小（只读）
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// GetPreferredSize returns this same 150×20, so auto-sizing keeps this size
				// whatever is proposed.
				return new Size(150, 20);
			}
		}
		#endregion

		#region 构造函数
		/// <summary>
		/// UITrackBar构造函数
		/// </summary>
		public UITrackBar()
		{
			// Any exception during setup is swallowed, leaving the control in whatever state was
			// reached.
			try
			{
				InitializeComponent();
				// UserPaint with double buffering hands all drawing to OnPaint.
				SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
				MouseMove += new MouseEventHandler(UITrackBar_MouseMove);
				MouseUp += new MouseEventHandler(UITrackBar_MouseUp);
				MouseDown += new MouseEventHandler(UITrackBar_MouseDown);
				MouseEnter += new EventHandler(UITrackBar_MouseEnter);
				MouseLeave += new EventHandler(UITrackBar_MouseLeave);
				MouseWheel += new MouseEventHandler(UITrackBar_MouseWheel);
				//设置一些初始化值
				m_maximum = 100;
				m_minimum = 0;
				// The fields are set directly, so no ValueChanged is raised during construction.
				m_value = 0;
				m_smallChange = 1;
				m_largeChange = 10;

				m_thumbing = false;
				m_useFormStyle = false;

				//初始化renderer，默认的样式是colorbutton的风格
				if (ThemeStyleWrap.CurrentThemeStyle != null)
				{
					// The renderer comes from the current theme only when its inner area is
					// Custom; otherwise one is built from the dark system control colour. With no
					// current theme, m_renderer stays null and the draw methods fall back to plain
					// SkyBlue painting.
					if (ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Custom)
					{
						m_renderer = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
					}
					else
					{
						m_renderer = new UIControlRenderer(SystemColors.ControlDarkDark);
					}
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 重载方法

		/// <summary>
		/// 获取控件默认大小
		/// </summary>
		/// <param name="proposedSize">将使用的大小</param>
		/// <returns>默认的大小</returns>
		public override Size GetPreferredSize(Size proposedSize)
		{
			return DefaultSize;
		}
		#endregion

		#region 事件响应
		private void UITrackBar_MouseWheel(object sender, MouseEventArgs e)
		{
			if (this.Enabled)
			{
				int delta;
				// Only the sign of Delta is used: one wheel event moves by 1, or by LargeChange
				// while Ctrl is held, however far the wheel turned. Steps that would leave the
				// range are rejected by the Value setter, not clamped.
				if (e.Delta > 0)
				{
					delta = 1;
					//当按下ctrl时，步长为largeChange
					if ((ModifierKeys & Keys.Control) == Keys.Control)
					{
						delta = m_largeChange;
					}
					Value += delta;
				}
				else
				{
					int scrollDelta = -1;
					if ((ModifierKeys & Keys.Control) == Keys.Control)
					{
						scrollDelta = -1 * m_largeChange;
					}
					Value += scrollDelta;
				}
			}
		}

		//当鼠标离开控件时，所有按钮回到初始状态
		private void UITrackBar_MouseLeave(object sender, EventArgs e)
		{
			// Clears hover highlighting so no part stays drawn as hot after the pointer leaves.
			if (this.Enabled)
			{
				m_plusSignState = ButtonState.Normal;
				m_subtractionSignState = ButtonState.Normal;
				m_thumbState = ButtonState.Normal;
				Invalidate();
			}
		}

		private void UITrackBar_MouseEnter(object sender, EventArgs e)
		{
			if (this.Enabled)
			{
				m_plusSignState = ButtonState.Normal;
				m_subtractionSignState = ButtonState.Normal;
				m_thumbState = ButtonState.Normal;
				Invalidate();
			}
		}
		private void UITrackBar_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.Enabled)
			{
				Rectangle rectPlus = GetPlusSignBounds();
				Rectangle rectSubtraction = GetSubtractionSignBounds();
				Rectangle rectThumb = GetThumbBounds();
				// Hit order is plus, minus, then thumb. The thumb case also turns on dragging and
				// captures the mouse, so moves outside the control still reach MouseMove.
				if (rectPlus.Contains(e.Location))
				{
					m_plusSignState = ButtonState.Pushed;
					m_subtractionSignState = ButtonState.Normal;
					m_thumbState = ButtonState.Normal;
				}
				else if (rectSubtraction.Contains(e.Location))
				{
					m_plusSignState = ButtonState.Normal;
					m_subtractionSignState = ButtonState.Pushed;
					m_thumbState = ButtonState.Normal;
				}
				else if (rectThumb.Contains(e.Location))
				{
					m_plusSignState = ButtonState.Normal;
					m_subtractionSignState = ButtonState.Normal;
					m_thumbState = ButtonState.Flat;
					m_thumbing = true;
					//拖动的时候鼠标捕捉到该控件
					this.Capture = true;
				}

				// ChangeValue applies the first step at once and leaves the value alone while
				// dragging. RegisterTimer then repeats it at this same point, even for a thumb
				// press, where ticks only repaint.
				ChangeValue(e.Location);
				RegisterTimer(e.Location);

				Invalidate();
			}
		}
		private void UITrackBar_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.Enabled)
			{
				m_plusSignState = ButtonState.Normal;
				m_subtractionSignState = ButtonState.Normal;
				m_thumbState = ButtonState.Normal;

				UnRegisterTimer();

				Invalidate();
			}
			// Capture release and the drag-flag reset run even when the control is disabled, so a
			// drag ends with the button release.
			this.Capture = false;
			m_thumbing = false;
		}
		private void UITrackBar_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.Enabled)
			{
				Rectangle rectPlus = GetPlusSignBounds();
				Rectangle rectSubtraction = GetSubtractionSignBounds();
				Rectangle rectThumb = GetThumbBounds();

				if (m_thumbing)
				{
					// While dragging, X is clamped to the value area, mapped linearly onto
					// Minimum..Maximum and truncated. With a 150×20 client area the value area
					// starts at X 24 with width 103, so X 75 gives 0 + 51/103 × 100 = 49.5,
					// truncated to 49.
					Rectangle rectValue = GetValueAreaBounds();
					Point p = new Point(e.X, e.Y);
					if (p.X > rectValue.Right)
					{
						p.X = rectValue.Right;
					}
					else if (p.X < rectValue.Left)
					{
						p.X = rectValue.Left;
					}
					double value = m_minimum + 1.0 * (p.X - rectValue.Left) / rectValue.Width * (m_maximum - m_minimum);
					Value = (int)value;
				}
				else if (rectPlus.Contains(e.Location))
				{
					// Hover sets Flat on the part under the pointer; outside all three parts the
					// previous states are kept.
					m_plusSignState = ButtonState.Flat;
					m_subtractionSignState = ButtonState.Normal;
					m_thumbState = ButtonState.Normal;
				}
				else if (rectSubtraction.Contains(e.Location))
				{
					m_plusSignState = ButtonState.Normal;
					m_subtractionSignState = ButtonState.Flat;
					m_thumbState = ButtonState.Normal;
				}
				else if (rectThumb.Contains(e.Location))
				{
					m_plusSignState = ButtonState.Normal;
					m_subtractionSignState = ButtonState.Normal;
					m_thumbState = ButtonState.Flat;
				}
				Invalidate();
			}
			Point mouseLocation = e.Location;
			// Moving more than 5 pixels from the press point on either axis stops auto-repeat, so
			// sliding off a held button stops the steps.
			if (Math.Abs(mouseLocation.X - m_beforeLocation.X) > 5 || Math.Abs(e.Location.Y - m_beforeLocation.Y) > 5)
			{
				UnRegisterTimer();
			}
		}

		private void m_timer_Tick(object sender, EventArgs e)
		{
			// The first tick, 100 ms after the press, is skipped because MouseDown already applied
			// one step. From the second tick on, each tick repeats the step at the press point.
			if (m_flag > 0)
			{
				ChangeValue(m_beforeLocation);
			}
			m_flag++;
		}
		#endregion

		#region 重载方法

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				// Painting goes into an off-screen bitmap that is copied to the screen in one
				// DrawImage call. The order axis, minus, plus, thumb puts the thumb on top of the
				// axis. Any exception aborts the frame silently.
				Bitmap dbmp = new Bitmap(ClientRectangle.Width, ClientRectangle.Height, e.Graphics);
				Graphics g = Graphics.FromImage(dbmp);

				if (!UseFormStyle)
				{
					if (m_renderer != null)
					{
						m_renderer.DrawButton(g, e.ClipRectangle, false, false, false);
					}
				}
				else
				{
					g.FillRectangle(SystemBrushes.Control, e.ClipRectangle);
				}

				DrawAxis(g);
				DrawSubtractionSign(g);
				DrawPlusSign(g);
				DrawThumb(g);

				//释放资源
				g.Dispose();
				e.Graphics.DrawImage(dbmp, 0, 0);
				dbmp.Dispose();
			}
			catch
			{
			}
		}
		#endregion

		#region 皮肤
		/// <summary>
		/// Picks the renderer by the same rule as the constructor. No Invalidate is issued here, so
		/// the change shows at the next paint.
		/// </summary>
		internal virtual void ChangeThemeStyle(ThemeStyle themeStyle)
		{
			try
			{
				if (themeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Custom)
				{
					m_renderer = themeStyle.PanelStyle.ControlRenderer;
				}
				else
				{
					m_renderer = new UIControlRenderer(SystemColors.ControlDarkDark);
				}
			}
			catch
			{
			}
		}
		#endregion

		#region 定义事件
		public event EventHandler ValueChanged = null;
		/// <summary>
		/// 触发ValueChanged事件
		/// </summary>
		private void OnValueChanged()
		{
			// Raised only from the Value setter, after a change it accepted.
			if (ValueChanged != null)
			{
				ValueChanged(this, new EventArgs());
			}
		}
		#endregion

		#region 注册和没注册计时器方法

		private void RegisterTimer(Point location)
		{
			// A new 100 ms WinForms timer is created on every press. m_flag is reset so that the
			// timer's first tick is skipped.
			m_timer = new Timer();
			m_timer.Interval = 100;
			m_flag = 0;
			m_timer.Tick += new EventHandler(m_timer_Tick);
			m_timer.Start();
			m_beforeLocation = location;
		}

		private void UnRegisterTimer()
		{
			// Does nothing when no timer exists. Otherwise it stops, detaches, disposes and clears
			// the timer so the next press creates a fresh one.
			if (m_timer != null)
			{
				m_timer.Stop();
				m_timer.Tick -= new EventHandler(m_timer_Tick);
				m_timer.Dispose();
				m_timer = null;
			}
		}
		#endregion

		/// <summary>
		/// 改变值的方法
		/// </summary>
		/// <param name="location"></param>
		private void ChangeValue(Point location)
		{
			// Button and axis clicks change nothing while the thumb is being dragged, and a press
			// on the thumb itself leaves the value unchanged.
			if (!m_thumbing)
			{

				Rectangle rectPlus = GetPlusSignBounds();
				Rectangle rectSubtraction = GetSubtractionSignBounds();
				Rectangle rectThumb = GetThumbBounds();
				//如果是点击加减号区域，增加或减小一个smallChange
				if (rectPlus.Contains(location))
				{
					// Steps up, rounds down to a multiple of SmallChange and caps at Maximum.
					// Value 7 with SmallChange 5 gives 12, then 12 − 2 = 10. With SmallChange 1
					// the modulo is 0, so each step is exactly one.
					int value = Value + SmallChange;
					value = value - value % SmallChange;
					Value = value < Maximum ? value : Maximum;
				}
				else if (rectSubtraction.Contains(location))
				{
					// Steps down by SmallChange, adds the remainder and floors at Minimum. With
					// SmallChange 1 the remainder is 0, so each step is exactly one.
					int value = Value - SmallChange;
					value = value + value % SmallChange;
					Value = value > Minimum ? value : Minimum;
				}
				//如果是点击thumb以外的区域，则增加或减小一个largeChange
				else if (!rectThumb.Contains(location))
				{
					// A click on the axis away from the thumb jumps toward the clicked point by at
					// most LargeChange without passing it. With a 150×20 client area, Value 50 and
					// LargeChange 10, clicking X 110 maps to 83, so the value becomes min(60, 83)
					// = 60. Repeat ticks then move it to 70, 80 and 83, where the thumb covers X
					// 110 and stepping stops.
					Rectangle x = GetValueAreaBounds();
					double value = (m_minimum + 1.0 * (location.X - x.Left) / x.Width * (m_maximum - m_minimum));
					int actValue = (int)value;
					if (location.X > rectThumb.Right)
					{
						int changeValue = Value + m_largeChange;
						changeValue = changeValue < actValue ? changeValue : actValue;
						Value = changeValue < Maximum ? changeValue : Maximum;
					}
					else
					{
						int changeValue = Value - m_largeChange;
						changeValue = changeValue > actValue ? changeValue : actValue;
						Value = changeValue > Minimum ? changeValue : Minimum;
					}
				}
			}
			Invalidate();
		}
		#region 区域

		/// <summary>
		/// 减号符号区域
		/// </summary>
		/// <returns></returns>
		private Rectangle GetSubtractionSignBounds()
		{
			// Both sign buttons are squares whose side is the client height minus 4, inset 2
			// pixels and centred vertically. At height 20 the minus button is (2, 2, 16, 16).
			int height = ClientSize.Height - 4;
			int width = this.ClientSize.Height - 4;
			Point p = new Point(ClientRectangle.Left + 2, ClientRectangle.Top + (this.ClientRectangle.Height - height) / 2);
			return new Rectangle(p.X, p.Y, width, height);
		}
		/// <summary>
		/// 加号符号区域
		/// </summary>
		/// <returns></returns>
		private Rectangle GetPlusSignBounds()
		{
			// At 150×20 the plus button is (132, 2, 16, 16), with its right edge 2 pixels in from
			// the control's right edge.
			int height = ClientSize.Height - 4;
			int width = this.ClientSize.Height - 4;
			Point p = new Point(ClientRectangle.Right - width - 2, ClientRectangle.Top + (this.ClientRectangle.Height - height) / 2);
			return new Rectangle(p.X, p.Y, width, height);
		}
		private Rectangle GetValueAreaBounds()
		{
			// Besides returning the range the thumb centre can travel, this recomputes the thumb
			// size from the axis height: height − 4 high and two thirds of that wide.
			// GetThumbBounds must therefore call it before reading m_thumbWidth. Half a thumb is
			// trimmed from each end so the thumb stays on the axis; the axis (19, 0, 113, 20)
			// gives a 10×16 thumb and the value area (24, 2, 103, 16).
			Rectangle rect = GetAxisBounds();
			m_thumbHeight = rect.Height - 4;
			m_thumbWidth = m_thumbHeight * 2 / 3;
			return new Rectangle(rect.Left + m_thumbWidth / 2, rect.Top + 2, rect.Width - m_thumbWidth, m_thumbHeight);
		}
		/// <summary>
		/// THUMB区域
		/// </summary>
		/// <returns></returns>
		private Rectangle GetThumbBounds()
		{
			Rectangle rect = GetValueAreaBounds();
			int width = rect.Width;
			// The thumb centre sits at the value's fraction along the value area. Value 50 of
			// 0–100 gives a centre of 24 + 51.5, truncated to 75, so the thumb is (70, 2, 10, 16).
			double ratio = 1.0 * (m_value - m_minimum) / (m_maximum - m_minimum);
			int left = (int)(rect.Left + width * ratio);
			return new Rectangle(left - m_thumbWidth / 2, rect.Top, m_thumbWidth, m_thumbHeight);
		}
		/// <summary>
		/// 坐标轴区域
		/// </summary>
		/// <returns></returns>
		private Rectangle GetAxisBounds()
		{
			Rectangle rectPlus = GetPlusSignBounds();
			Rectangle rectSubtraction = GetSubtractionSignBounds();
			// The axis fills the space between the two buttons, starting 1 pixel after the minus
			// button. At 150 wide it spans X 19 to 132.
			int width = ClientRectangle.Width - rectSubtraction.Width - rectPlus.Width - rectSubtraction.Left - (ClientRectangle.Right - rectPlus.Right) - 1;
			return new Rectangle(ClientRectangle.Left + rectSubtraction.Left + rectSubtraction.Width + 1, ClientRectangle.Top, width, ClientRectangle.Height);
		}
		#endregion

		#region 绘制方法
		/// <summary>
		/// 绘制减号
		/// </summary>
		/// <param name="graphics"></param>
		private void DrawSubtractionSign(Graphics graphics)
		{
			Rectangle rect = GetSubtractionSignBounds();
			Color color = Color.SkyBlue;
			if (m_renderer != null)
			{
				// The border colour follows the state: disabled, pressed and hot colours override
				// the renderer's normal border. With no renderer, a SkyBlue circle is drawn with
				// no background.
				m_renderer.DrawButtonBackground(graphics, rect, m_subtractionSignState == ButtonState.Flat, m_subtractionSignState == ButtonState.Pushed, m_subtractionSignState == ButtonState.Inactive);
				color = m_renderer.BorderColor;
				if (m_subtractionSignState == ButtonState.Inactive)
				{
					color = m_renderer.BorderDisabledColor;
				}
				else if (m_subtractionSignState == ButtonState.Pushed)
				{
					color = m_renderer.BorderPressedColor1;
				}
				else if (m_subtractionSignState == ButtonState.Flat)
				{
					color = m_renderer.BorderHotColor;
				}
			}
			using (Pen pen = new Pen(color))
			{
				graphics.DrawEllipse(pen, rect);
			}
			// The minus is a 2-pixel horizontal stroke across an 8×8 box centred in the button.
			Rectangle signRect = new Rectangle(rect.Left + rect.Width / 2 - 4, rect.Top + rect.Height / 2 - 4, 8, 8);
			using (Pen pen = new Pen(m_signColor, 2.0f))
			{
				graphics.DrawLine(pen, new Point(signRect.Left, signRect.Top + signRect.Height / 2), new Point(signRect.Right, signRect.Top + signRect.Height / 2));
			}
		}
		/// <summary>
		/// 绘制加号
		/// </summary>
		/// <param name="graphics"></param>
		private void DrawPlusSign(Graphics graphics)
		{
			Rectangle rect = GetPlusSignBounds();
			Color color = Color.SkyBlue;
			if (m_renderer != null)
			{
				m_renderer.DrawButtonBackground(graphics, rect, m_plusSignState == ButtonState.Flat, m_plusSignState == ButtonState.Pushed, m_plusSignState == ButtonState.Inactive);
				color = m_renderer.BorderColor;
				if (m_plusSignState == ButtonState.Inactive)
				{
					color = m_renderer.BorderDisabledColor;
				}
				else if (m_plusSignState == ButtonState.Pushed)
				{
					color = m_renderer.BorderPressedColor1;
				}
				else if (m_plusSignState == ButtonState.Flat)
				{
					color = m_renderer.BorderHotColor;
				}
			}
			using (Pen pen = new Pen(color))
			{
				graphics.DrawEllipse(pen, rect);
			}
			// The same 8×8 box is centred on the plus button, measured from its right edge, and
			// gets both a vertical and a horizontal stroke.
			Rectangle signRect = new Rectangle(rect.Right - rect.Width / 2 - 4, rect.Top + rect.Height / 2 - 4, 8, 8);
			using (Pen pen = new Pen(m_signColor, 2.0f))
			{
				graphics.DrawLine(pen, new Point(signRect.Left + signRect.Width / 2, signRect.Top), new Point(signRect.Left + signRect.Width / 2, signRect.Bottom));
				graphics.DrawLine(pen, new Point(signRect.Left, signRect.Top + signRect.Height / 2), new Point(signRect.Right, signRect.Top + signRect.Height / 2));
			}
		}

		/// <summary>
		/// 绘制thumb按钮
		/// </summary>
		/// <param name="graphics"></param>
		private void DrawThumb(Graphics graphics)
		{
			Rectangle rect = GetThumbBounds();
			if (m_renderer != null)
			{
				// With a renderer the thumb is drawn as a button in its hover or normal state;
				// without one it is a SkyBlue block with a bevelled border.
				m_renderer.DrawButton(graphics, rect, m_thumbState == ButtonState.Flat, m_thumbState == ButtonState.Pushed, m_thumbState == ButtonState.Inactive);
			}
			else
			{
				using (SolidBrush brush = new SolidBrush(Color.SkyBlue))
				{
					graphics.FillRectangle(brush, rect);
				}
				DrawThumbBorder(graphics, rect);
			}
		}
		private void DrawThumbBorder(Graphics graphics, Rectangle rect)
		{
			// Draws a two-pixel raised bevel: highlight lines on the outer and inner top and left
			// edges, a darkest outer line and a dark inner line on the right and bottom edges.
			Pen highlightPen = new Pen(SystemColors.ButtonHighlight);
			Pen darkPen = new Pen(SystemColors.ControlDark);
			Pen darkDarkPen = new Pen(SystemColors.ControlDarkDark);
			Point[] pts = new Point[3];

			pts[0] = new Point(rect.X, rect.Bottom - 1);
			pts[1] = new Point(rect.X, rect.Y);
			pts[2] = new Point(rect.Right - 1, rect.Y);
			graphics.DrawLines(highlightPen, pts);
			pts[0] = new Point(rect.Right, rect.Y);
			pts[1] = new Point(rect.Right, rect.Bottom);
			pts[2] = new Point(rect.X, rect.Bottom);
			graphics.DrawLines(darkDarkPen, pts);
			pts[0] = new Point(rect.X + 1, rect.Bottom - 2);
			pts[1] = new Point(rect.X + 1, rect.Y + 1);
			pts[2] = new Point(rect.Right - 2, rect.Y + 1);
			graphics.DrawLines(highlightPen, pts);
			pts[0] = new Point(rect.Right - 1, rect.Y + 1);
			pts[1] = new Point(rect.Right - 1, rect.Bottom - 1);
			pts[2] = new Point(rect.X + 1, rect.Bottom - 1);
			graphics.DrawLines(darkPen, pts);

			highlightPen.Dispose();
			darkPen.Dispose();
			darkDarkPen.Dispose();
		}
		/// <summary>
		/// 绘制坐标轴
		/// </summary>
		/// <param name="graphics"></param>
		private void DrawAxis(Graphics graphics)
		{
			Rectangle rect = GetAxisBounds();
			Color bgcolor = Color.FromArgb(255, 255, 255);
			Pen pen = new Pen(bgcolor);
			// A white line at the axis middle, with a blue line one pixel above it, gives the axis
			// a two-tone groove.
			graphics.DrawLine(pen, new Point(rect.Left, rect.Top + rect.Height / 2), new Point(rect.Right, rect.Top + rect.Height / 2));
			pen.Dispose();
			pen = new Pen(Color.FromArgb(116, 150, 194));
			graphics.DrawLine(pen, new Point(rect.Left, rect.Top + rect.Height / 2 - 1), new Point(rect.Right, rect.Top + rect.Height / 2 - 1));
			pen.Dispose();
		}
		#endregion

	}
}
