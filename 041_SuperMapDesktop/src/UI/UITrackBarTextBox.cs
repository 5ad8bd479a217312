/*
 * Combines an integer-only numeric text box with an arrow button that pops up a track bar below
 * it, both editing the same Value. Every text change is clamped to MinValue and MaxValue and then
 * re-raised as this control's own TextChanged event; losing focus clamps again and refills an
 * empty text or a lone "-". The popup bar writes back through Value, so bar moves take the same
 * clamping path. While clamping rewrites the text, the internal TextChanged handler is detached so
 * the write does not re-enter it. m_bar keeps the most recently opened bar for Focused and
 * IsBarVisible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// UITrackBarTextBox
	/// </summary>
	[ToolboxBitmap(typeof(UITrackBarTextBox), "Resources.Toolbox.UITrackBarTextBox.png")]
	public class UITrackBarTextBox : UIUserControl
	{
		#region Private members
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 文本框
		/// </summary>
		private TextBoxNumeric m_numericTextBox;
		/// <summary>
		/// 箭头按钮
		/// </summary>
		private UIButton m_arrowButton;
		/// <summary>
		/// 滑块
		/// </summary>
		private UITrackBar m_bar;
		/// <summary>
		/// 按钮点击的增量
		/// </summary>
		private int m_increment;
		#endregion

		/// <summary>
		/// 释放由 <see cref="T:System.Windows.Forms.ContainerControl"/> 使用的所有资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源和非托管资源，则为 true；如果仅应释放非托管资源，则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_arrowButton = new UIButton();
            this.m_numericTextBox = new TextBoxNumeric();
            this.SuspendLayout();
            // 
            // m_arrowButton
            // 
            this.m_arrowButton.Dock = DockStyle.Right;
            this.m_arrowButton.Image = Properties.ControlsResources.Image_Button_Triangle;
            this.m_arrowButton.Location = new Point(168, 0);
            this.m_arrowButton.Name = "m_arrowButton";
            this.m_arrowButton.Size = new Size(13, 21);
            this.m_arrowButton.TabIndex = 1;
            // 
            // m_numericTextBox
            // 
            this.m_numericTextBox.Dock = DockStyle.Fill;
            this.m_numericTextBox.Value = 0D;
            this.m_numericTextBox.Location = new Point(0, 0);
            this.m_numericTextBox.Name = "m_numericTextBox";
            this.m_numericTextBox.NeedLimitDecimalDigits = false;
            this.m_numericTextBox.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
            this.m_numericTextBox.ShowErrorTip = true;
            this.m_numericTextBox.Size = new Size(168, 21);
            this.m_numericTextBox.TabIndex = 0;
            this.m_numericTextBox.Text = "";
            this.m_numericTextBox.TextAlign = HorizontalAlignment.Left;
            // 
            // UITrackBarTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_numericTextBox);
            this.Controls.Add(this.m_arrowButton);
            this.Name = "UITrackBarTextBox";
            this.Size = new Size(181, 21);
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// 最大值
		/// </summary>
		public int MaxValue
		{
			set
			{
				this.m_numericTextBox.MaxValue = value;
			}
			get
            {
                int value = Int32.MaxValue;
                // The bounds only count once either one has been narrowed from the full Int32
                // range: after MaxValue = 100 this returns 100, while with no bounds set it
                // returns Int32.MaxValue.
                if (this.m_numericTextBox.MaxValue < Int32.MaxValue || this.m_numericTextBox.MinValue > Int32.MinValue)
                {
                    value = (int)m_numericTextBox.MaxValue;
                }
				return value;
			}
		}

		/// <summary>
		/// 最小值
		/// </summary>
		public int MinValue
		{
			set
			{
				this.m_numericTextBox.MinValue = value;
			}
			get
            {
                int value = Int32.MinValue;
                // Same rule as MaxValue: returns Int32.MinValue until a bound is narrowed,
                // otherwise the text box's minimum.
                if (this.m_numericTextBox.MaxValue < Int32.MaxValue || this.m_numericTextBox.MinValue > Int32.MinValue)
                {
                    value = (int)m_numericTextBox.MinValue;
                }
				return value;
			}
		}

		/// <summary>
		/// 滑块控件（UITrackBarTextBox）的值
		/// </summary>
		public int Value
		{
			get
			{
				int value = 0;
                if (this.m_numericTextBox.MaxValue <= Int32.MaxValue || this.m_numericTextBox.MinValue >= Int32.MinValue)
			    {
                    // The cast truncates any fractional part of the stored value.
                    value = (int)this.m_numericTextBox.Value;
			    }
				return value;
			}
			set
			{
				this.m_numericTextBox.Value = value;
			}
		}

		/// <summary>
		/// 滑块控件（UITrackBarTextBox）的 Text 属性
		/// </summary>
		public string Text
		{
			get
			{
				return this.m_numericTextBox.Text;
			}
			set
			{
				this.m_numericTextBox.Text = value;
			}
		}

		/// <summary>
		/// 移动增量
		/// </summary>
		public int Increment
		{
			set
			{
				// Read only when the popup opens, as the track bar's SmallChange; the constructor
				// sets it to 1.
				this.m_increment = value;
			}
			get
			{
				return this.m_increment;
			}
		}

		/// <summary>
		/// 控件只读时是否只显示文本
		/// </summary>
		public bool ReadOnly
		{
			set
			{
				this.m_numericTextBox.ReadOnly = value;
				// Read-only also disables the arrow, so the popup bar cannot change the value.
				this.m_arrowButton.Enabled = !value;
			}
			get
			{
				return this.m_numericTextBox.ReadOnly;
			}
		}

		/// <summary>
		/// 获取一个值，该值指示该控件或其子控件是否获得了输入焦点
		/// </summary>
		public override bool Focused
		{
			get
			{
				// Counts the popup bar too, so focus moving into the drop-down still reads as
				// focus on this control.
				bool boolvalue = base.Focused || this.m_numericTextBox.Focused;
				if (m_bar != null)
				{
					boolvalue = boolvalue || m_bar.Focused;
				}
				return boolvalue;
			}
		}

		/// <summary>
		/// 判断下拉框中的滑块是否可见
		/// </summary>
		internal bool IsBarVisible
		{
			get
			{
				bool value = false;
				// Stays false until the arrow has been clicked once, since m_bar is only assigned
				// there.
				if (this.m_bar != null)
				{
					value = this.m_bar.Visible;
				}
				return value;
			}
		}

		/// <summary>
		/// 文本框的文本是否允许为空。
		/// </summary>
		internal bool AllowTextEmpty
		{
			get
			{
				return this.m_numericTextBox.AllowTextEmpty;
			}
			set
			{
				this.m_numericTextBox.AllowTextEmpty = value;
			}
		}

		/// <summary>
		/// TextChanged
		/// </summary>
		public new event EventHandler TextChanged;

		#region UITrackBar

		/// <summary>
		/// UITrackBarTextBox
		/// </summary>
		public UITrackBarTextBox()
		{
			InitializeComponent();
			this.m_increment = 1;
			this.m_numericTextBox.ShowErrorTip = false;
			this.m_numericTextBox.TextChanged += new System.EventHandler(this.m_numericTextBox_TextChanged);
			this.m_arrowButton.Click += new System.EventHandler(this.m_arrowButton_Click);
			this.m_numericTextBox.LostFocus += new EventHandler(m_numericTextBox_LostFocus);
		}

		/// <summary>
		/// 文本框失去焦点时校正文本框的值
		/// </summary>
		private void m_numericTextBox_LostFocus(object sender, EventArgs e)
		{
			try
			{
				// Clamps again on leaving: with MinValue 5 and a value of 2, the value becomes 5.
				if (this.Value > MaxValue)
				{
					this.Value = MaxValue;
				}
				else if (this.Value < MinValue)
				{
					this.Value = MinValue;
				}
				// Empty text, whitespace or a lone minus sign is replaced with the text of Value;
				// the handler is detached so this rewrite raises no outside TextChanged.
				if (string.IsNullOrEmpty(this.Text.Trim()) || this.Text.Equals("-"))
				{
					this.m_numericTextBox.TextChanged -= new System.EventHandler(this.m_numericTextBox_TextChanged);
					this.Text = this.Value.ToString();
					this.m_numericTextBox.TextChanged += new System.EventHandler(this.m_numericTextBox_TextChanged);
				}
			}
			catch (Exception e1)
			{
				SuperMap.Desktop.Application.ActiveApplication.Output.Output(e1.StackTrace, InfoType.Exception);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			try
			{
				// 重绘 保证两边高度一致
				this.Height = this.m_numericTextBox.Height;
				// Runs on every paint, so whenever the text box height changes, the next paint
				// resizes both the control and the arrow.
				this.m_arrowButton.Height = this.m_numericTextBox.Height;
			}
			catch
			{
			}
		}

		private void m_numericTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// TryParse overwrites number with 0 on failure, so the stored numeric value is read again
			// below; text such as "-" or "" then clamps against that value.
			int number = (int)this.m_numericTextBox.Value;
			if (!int.TryParse(this.m_numericTextBox.Text, out number))
			{
				number = (int)this.m_numericTextBox.Value;
			}
			// With MaxValue 100, typing "150" gives number 150 and Value is set to 100; the
			// handler is detached for that write so it does not run again on the rewritten text.
			if (number > this.MaxValue)
			{
				this.m_numericTextBox.TextChanged -= new System.EventHandler(this.m_numericTextBox_TextChanged);
				this.Value = MaxValue;
				this.m_numericTextBox.TextChanged += new System.EventHandler(this.m_numericTextBox_TextChanged);
			}
			else if (number < this.MinValue)
			{
				this.m_numericTextBox.TextChanged -= new System.EventHandler(this.m_numericTextBox_TextChanged);
				this.Value = MinValue;
				this.m_numericTextBox.TextChanged += new System.EventHandler(this.m_numericTextBox_TextChanged);
			}
			// Raised for every change, including clamped ones, and only after clamping, so
			// subscribers read the bounded text.
			if (this.TextChanged != null)
			{
				this.TextChanged(this, e);
			}
		}

		/// <summary>
		/// 下拉按钮的单击事件
		/// </summary>
		private void m_arrowButton_Click(object sender, EventArgs e)
		{
			// Each click builds a new drop-down and bar; the bar takes its range from MaxValue and
			// MinValue and starts at Value, or at 0 when the text is empty.
			_CustomizeToolStripDropDown customizeDropDown = new _CustomizeToolStripDropDown();
			customizeDropDown.DropShadowEnabled = false;
			customizeDropDown.LayoutStyle = ToolStripLayoutStyle.Table;
			customizeDropDown.Padding = new Padding(0, 0, 0, -1);
			UITrackBar bar = new UITrackBar();
			bar.Size = new Size(this.Width, this.Height);
			bar.UseFormStyle = false;
			bar.Maximum = MaxValue;
			bar.Minimum = MinValue;
			if (this.Text != string.Empty)
				bar.Value = this.Value;
			else
				bar.Value = 0;
			bar.SmallChange = this.Increment;
			bar.ValueChanged += new EventHandler(bar_ValueChanged);

			ToolStripControlHost host;
			host = new ToolStripControlHost(bar);
			host.AutoSize = false;
			host.Size = bar.Size;
			host.Dock = DockStyle.Fill;
			host.Padding = new Padding(0);
			customizeDropDown.Items.Add(host);
			// Opens in screen coordinates just below the text box's bottom edge.
			customizeDropDown.Show(this.PointToScreen(new Point(0, m_numericTextBox.Bottom)));
			this.m_numericTextBox.Focus();
			host.Control.Focus();			
			// Replaces any earlier bar, so Focused and IsBarVisible follow the latest popup.
			m_bar = bar;
		}

		/// <summary>
		/// 滑块值改变时，改变button组件的Value
		/// </summary>
		private void bar_ValueChanged(object sender, EventArgs e)
		{
            try
            {
                // Assigning Value rewrites the text, which runs the TextChanged handler and so
                // clamps and re-raises as for typed input; any exception is ignored.
                this.Value = (sender as UITrackBar).Value;
            }
            catch
            { 
            }
		}

		#endregion
	}
}
