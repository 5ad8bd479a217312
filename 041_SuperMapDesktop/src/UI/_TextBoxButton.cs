/*
 * An integer input drawn as a button that shows its value and swaps in a hidden TextBox for
 * editing. A click calls ShowTextBox, which fills the box from the stored value and focuses it.
 * The mouse wheel steps the box's text by Increment within MinValue and MaxValue, Enter moves
 * focus away, and the LostFocus handler parses the text and commits it through Value. The Value
 * setter accepts only a changed value inside the range and raises ValueChanged. Hover and enabled
 * state go into m_buttonState, which OnPaint reads to pick the fill and text color.
 */
namespace SuperMap.Desktop.UI {
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Windows.Forms;

	/// <summary>
	/// 整型组件
	/// </summary>
	internal class _TextBoxButton : UIUserControl {
		#region 字段
		/// <summary>
		/// 用于输入数据的文本框
		/// </summary>
		private TextBox m_textBox;

		/// <summary>
		/// 正常状态下字体的颜色
		/// </summary>
		private Color m_textColorNormal = Color.FromArgb(31, 73, 125);

		/// <summary>
		/// 不可用情况下字体的颜色
		/// </summary>
		private Color m_textColorDisable = Color.FromArgb(172, 168, 153);

		/// <summary>
		/// 是否使用 Form 风格的标志
		/// </summary>
		private bool m_useformStyle;

		/// <summary>
		/// 按纽状态
		/// </summary>
		private ButtonState m_buttonState;

		/// <summary>
		/// 最大值
		/// </summary>
		private int m_maxValue;

		/// <summary>
		/// 最小值
		/// </summary>
		private int m_minValue;

		/// <summary>
		/// 增减量
		/// </summary>
		private int m_increment;

		/// <summary>
		/// 值
		/// </summary>
		private int m_value;

		/// <summary>
		/// 值改变事件
		/// </summary>
		internal event System.EventHandler ValueChanged;
		#endregion

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		internal _TextBoxButton() {
			// The editing box starts hidden and borderless and is shown only while editing, over
			// the painted value.
			this.m_textBox = new System.Windows.Forms.TextBox();
			this.m_textBox.Visible = false;
			this.m_useformStyle = false;
			this.m_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_textBox.LostFocus += new System.EventHandler(this.m_textBox_LostFocus);
			this.Controls.Add(this.m_textBox);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this._TextBoxButton_Paint);
			this.Click += new System.EventHandler(this._TextBoxButton_Click);
			this.MouseEnter += new EventHandler(this._TextBoxButton_MouseEnter);
			this.MouseLeave += new EventHandler(this._TextBoxButton_MouseLeave);
			this.EnabledChanged += new EventHandler(this._TextBoxButton_EnabledChanged);
			this.m_textBox.MouseWheel += new MouseEventHandler(this.m_textBox_MouseWheel);
			this.m_textBox.KeyDown += new KeyEventHandler(this.m_textBox_KeyDown);
			// MinValue and MaxValue stay at 0, so until they are set the Value setter accepts no
			// change.
			this.m_increment = 1;
		}
		#endregion

		#region 属性
		/// <summary>
		/// 设置是否使用 Form 风格
		/// </summary>
		public bool UseFormStyle {
			get {
				return this.m_useformStyle;
			}
			set {
				this.m_useformStyle = value;
			}
		}
		#endregion

		#region 方法
		private void m_textBox_KeyDown(object sender, KeyEventArgs e) {
			// 允许再输入负号。
			bool _bSubtract = false;
			// The Enter test below is a bit mask, and the minus keys also pass it: Keys.Enter is
			// 0x0D, Keys.Subtract 0x6D and Keys.OemMinus 0xBD, and both give 0x0D when masked with
			// Enter. The flag keeps a minus sign typed for a negative range from ending the edit.
			if (this.MinValue < 0) {
				if (e.KeyData == Keys.Subtract || e.KeyData == Keys.OemMinus) {
					_bSubtract = true;
				}
			}
			if ((e.KeyData & Keys.Enter) == Keys.Enter && !_bSubtract) {
				// Clearing ActiveControl takes focus from the text box, which fires
				// m_textBox_LostFocus and commits the typed value.
				this.ActiveControl = null;
			}
		}

		private void m_textBox_MouseWheel(object sender, MouseEventArgs e) {
			try {
				if (e.Delta > 0) {
					// The step starts from the box's current text, not from Value, so wheel turns
					// add up before anything is committed; text that is not an integer throws and
					// the catch leaves it as it is.
					int _currentValue = Convert.ToInt32(this.m_textBox.Text);
					if ((ModifierKeys & Keys.Control) == Keys.Control) {
						// Holding Ctrl steps ten increments: with Increment 1 and text 5, one
						// notch up gives 15.
						_currentValue += 10 * this.Increment;
					} else {
						_currentValue += this.Increment;
					}
					// A step past MaxValue is dropped, not clamped: with MaxValue 10 and text 5,
					// Ctrl and one notch up leave 5. Steps below MinValue are dropped the same
					// way.
					if (_currentValue <= this.m_maxValue) {
						this.m_textBox.Text = _currentValue.ToString();
						this.m_textBox.SelectAll();
					}
				} else {
					int _currentValue = Convert.ToInt32(this.m_textBox.Text);
					if ((ModifierKeys & Keys.Control) == Keys.Control) {
						_currentValue -= 10 * this.Increment;
					} else {
						_currentValue -= this.Increment;
					}
					if (_currentValue >= this.m_minValue) {
						this.m_textBox.Text = _currentValue.ToString();
						this.m_textBox.SelectAll();
					}
				}
			} catch {
			}
		}

		private void _TextBoxButton_EnabledChanged(object sender, EventArgs e) {
			if (this.Enabled) {
				// Inactive is what OnPaint checks to use the disabled text color and, in form
				// style, the control fill.
				this.m_buttonState = ButtonState.Normal;
			} else {
				this.m_buttonState = ButtonState.Inactive;
			}
			this.Invalidate();
		}

		private void _TextBoxButton_MouseLeave(object sender, EventArgs e) {
			// Hover sets Flat and leaving restores Normal; both are skipped while disabled so that
			// Inactive is kept.
			if (this.Enabled) {
				this.m_buttonState = ButtonState.Normal;
				this.Invalidate();
			}
		}

		private void _TextBoxButton_MouseEnter(object sender, EventArgs e) {
			if (this.Enabled) {
				this.m_buttonState = ButtonState.Flat;
				this.Invalidate();
			}
		}

		private void m_textBox_LostFocus(object sender, System.EventArgs e) {
			this.m_textBox.Visible = false;
			try {
				// Empty text and a lone minus sign leave Value as it was; a number outside the
				// range is refused by the Value setter.
				if (this.m_textBox.Text != string.Empty && this.m_textBox.Text != "-") {
					int _value = System.Convert.ToInt32(this.m_textBox.Text);
					this.Value = _value;
				}
			} catch {
				// Text that is not an integer or overflows Int32 is replaced with the current
				// value.
				this.m_textBox.Text = this.Value.ToString();
			}
		}

		private void ShowTextBox() {
			Point location = new Point();
			location.X = 1;
			// The box sits 1 pixel from the left, vertically centred for the font, and 4 pixels
			// smaller than the control in each direction.
			location.Y = ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
			this.m_textBox.Bounds = new Rectangle(location.X, location.Y, this.Width - 4, this.Height - 4);
			// The text is reloaded from the stored value each time, so text left from an earlier,
			// refused edit is replaced.
			this.m_textBox.Text = this.m_value.ToString();
			this.m_textBox.Visible = true;
			this.m_textBox.BringToFront();
			// Making the box the active control focuses it, which is what later lets LostFocus
			// commit the edit.
			this.ActiveControl = this.m_textBox;
		}

		private void DrawBorder(Graphics graphics, Color color) {
			Pen pen = new Pen(color);
			Rectangle _rect = new Rectangle(0, 0, ClientRectangle.Width - 1, ClientRectangle.Height - 1);
			graphics.DrawRectangle(pen, _rect);
			pen.Dispose();
		}

		private void DrawBackground(Graphics graphics, Color startColor, Color endColor) {
			Rectangle rect = new Rectangle(1, 1, ClientSize.Width - 2, ClientSize.Height - 2);
			LinearGradientBrush brush = new LinearGradientBrush(rect, startColor, endColor, 90.0F);
			graphics.FillRectangle(brush, rect);
			brush.Dispose();
		}

		private void DrawString(Graphics graphics, Color color) {
			try {
				SolidBrush brush = new SolidBrush(color);
				Point pos = new Point();
				pos.X = 0;
				pos.Y = ClientRectangle.Top + (this.ClientRectangle.Height - this.Font.Height) / 2;
				graphics.DrawString(this.Value.ToString(), this.Font, brush, pos);
			} catch {
			}
		}

		/// <summary>
		/// The background is not painted here; OnPaint covers the client area with a single bitmap.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e) {
		}

		protected override void OnPaint(PaintEventArgs e) {
			Color _textColor = this.m_textColorNormal;
			if (this.m_buttonState == ButtonState.Inactive) {
				_textColor = this.m_textColorDisable;
			}
			// Drawing goes to an off-screen bitmap that is copied to the screen in one DrawImage
			// call at the end.
			Bitmap bitmap = new Bitmap(this.ClientRectangle.Width, this.ClientRectangle.Height, e.Graphics);
			Graphics graphics = Graphics.FromImage(bitmap);

			if (!this.UseFormStyle) {
				UIRibbonRenderer.DrawButton(graphics, this.ClientRectangle, this.m_buttonState);
			} else {
				// In form style the fill is the control color when disabled or when the text box
				// is read-only, and otherwise the window color with the default text color.
				if (m_buttonState == ButtonState.Inactive || this.m_textBox.ReadOnly) {
					graphics.FillRectangle(
						new SolidBrush(System.Drawing.SystemColors.Control),
						e.ClipRectangle);
				} else {
					graphics.FillRectangle(
						System.Drawing.SystemBrushes.Window,
						e.ClipRectangle);

					_textColor = System.Windows.Forms.Control.DefaultForeColor;
				}
				System.Drawing.Pen borderPen = new System.Drawing.Pen(
					System.Drawing.SystemColors.ButtonShadow);
				// The border points below are given in parent coordinates from Bounds; shifting by
				// -Left and -Top maps them onto the bitmap, so Bounds.Left becomes 0 and
				// Bounds.Bottom-1 becomes Height-1.
				graphics.TranslateTransform(-this.Left, -this.Top);

				// A shadow line runs up the left edge and along the top; the next two calls draw
				// an inner light line and an outer highlight line along the bottom and right.
				graphics.DrawLines(
					new System.Drawing.Pen(
					System.Drawing.SystemColors.ButtonShadow),
					new System.Drawing.Point[] {
								new System.Drawing.Point(
								this.Bounds.Left,
									this.Bounds.Bottom-1),
								new System.Drawing.Point(
								this.Bounds.Left,
								this.Bounds.Top),
							new System.Drawing.Point(
									this.Bounds.Right -1,
								this.Bounds.Top)
							});

				graphics.DrawLines(
					new System.Drawing.Pen(
					System.Drawing.SystemColors.ControlLight),
					new System.Drawing.Point[] {
								new System.Drawing.Point(
								this.Bounds.Left,
									this.Bounds.Bottom-2),
							new System.Drawing.Point(
									this.Bounds.Right-2,
									this.Bounds.Bottom-2),
							new System.Drawing.Point(
									this.Bounds.Right -2,
								this.Bounds.Top -1)
							});

				graphics.DrawLines(
					new System.Drawing.Pen(
					System.Drawing.SystemColors.ButtonHighlight),
					new System.Drawing.Point[] {
								new System.Drawing.Point(
								this.Bounds.Left,
									this.Bounds.Bottom-1),
							new System.Drawing.Point(
									this.Bounds.Right-1,
									this.Bounds.Bottom-1),
							new System.Drawing.Point(
									this.Bounds.Right -1,
								this.Bounds.Top - 1)
							});
				borderPen.Dispose();
				graphics.ResetTransform();
			}

			// The value is drawn last so it sits above the button or form fill, at x 0 and
			// vertically centred.
			DrawString(graphics, _textColor);
			graphics.Dispose();
			e.Graphics.DrawImage(bitmap, 0, 0);
		}

		private void _TextBoxButton_Paint(object sender, PaintEventArgs e) {
		}

		private void _TextBoxButton_Click(object sender, EventArgs e) {
			this.ShowTextBox();
		}
		#endregion

		#region 属性
		/// <summary>
		/// 返回或设置最大值
		/// </summary>
		internal int MaxValue {
			get {
				return this.m_maxValue;
			}
			set {
				this.m_maxValue = value;
			}
		}

		/// <summary>
		/// 返回或设置最小值
		/// </summary>
		internal int MinValue {
			get {
				return this.m_minValue;
			}
			set {
				this.m_minValue = value;
			}
		}

		/// <summary>
		/// 返回或设置增量
		/// </summary>
		internal int Increment {
			get {
				return this.m_increment;
			}
			set {
				this.m_increment = value;
			}
		}

		/// <summary>
		/// 返回或设置值
		/// </summary>
		internal int Value {
			get {
				return this.m_value;
			}
			set {
				// A value is stored only when it differs from the current one and lies within
				// MinValue to MaxValue, bounds included; otherwise the control is only repainted.
				// With range 0 to 100 and value 5, setting 5 or 150 changes nothing and raises no
				// event.
				if (value != this.m_value && value <= this.m_maxValue && value >= this.m_minValue) {
					this.m_value = value;
					this.OnValueChanged();
				} else {
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 触发值改变事件
		/// </summary>
		private void OnValueChanged() {
			if (this.ValueChanged != null) {
				this.ValueChanged(this, new EventArgs());
			}
			this.Invalidate();
		}
		#endregion
	}
}
