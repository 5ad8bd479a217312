/*
 * A composite integer input: a _TextBoxButton fills the first column and a 14-pixel _ArrowButton
 * the second. The constructor links the arrow button to the text box, so its drop-down track bar
 * edits the same value. Maximum, Minimum, Value and Increment all read and write the text box,
 * while Font and ForeColor are pushed to every child. The text box's value changes are re-raised
 * as ValueChanged, except inside Initialize, which raises the m_initializing flag while it sets
 * the range and value. Clicks on the text box are forwarded as this control's Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	/// <summary>
	/// 整数上下按钮控件类之一
	/// </summary>
	internal class _IntegerUpDownControl : UserControl, IUpDownControl
	{
		/// <summary>
		/// 必需的容器
		/// </summary>
		private System.ComponentModel.IContainer components;
		private _TextBoxButton m_valueUpDown;
		private System.Windows.Forms.TableLayoutPanel m_tableLayoutPanel;
		private _ArrowButton m_splitButton;
		/// <summary>
		/// True only while Initialize runs; it suppresses ValueChanged.
		/// </summary>
		private bool m_initializing = false;
		private System.EventHandler m_valueChangedHandler;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// 设计器支持，应用程序不能修改该方法包含的内容
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.m_valueUpDown = new SuperMap.Desktop.UI._TextBoxButton();
			this.m_splitButton = new SuperMap.Desktop.UI._ArrowButton();
			this.m_tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tableLayoutPanel
			// 
			this.m_tableLayoutPanel.ColumnCount = 2;
			this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.m_tableLayoutPanel.Controls.Add(this.m_valueUpDown, 0, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_splitButton, 1, 0);
			this.m_tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.m_tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
			this.m_tableLayoutPanel.RowCount = 1;
			this.m_tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.m_tableLayoutPanel.Size = new System.Drawing.Size(285, 20);
			this.m_tableLayoutPanel.TabIndex = 1;
			// 
			// m_valueUpDown
			// 
			this.m_valueUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_valueUpDown.Location = new System.Drawing.Point(0, 0);
			this.m_valueUpDown.Margin = new System.Windows.Forms.Padding(0);
			this.m_valueUpDown.MaxValue = 0;
			this.m_valueUpDown.MinValue = 0;
			this.m_valueUpDown.Name = "m_valueUpDown";
			this.m_valueUpDown.Size = new System.Drawing.Size(271, 20);
			this.m_valueUpDown.TabIndex = 0;
			this.m_valueUpDown.Value = 0;
			// 
			// m_splitButton
			// 
			this.m_splitButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_splitButton.Location = new System.Drawing.Point(271, 0);
			this.m_splitButton.Margin = new System.Windows.Forms.Padding(0);
			this.m_splitButton.Name = "m_splitButton";
			this.m_splitButton.Size = new System.Drawing.Size(14, 20);
			this.m_splitButton.TabIndex = 1;
			// 
			// _IntegerUpDownControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.m_tableLayoutPanel);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "_IntegerUpDownControl";
			this.Size = new System.Drawing.Size(285, 20);
			this.m_tableLayoutPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}


		public _IntegerUpDownControl()
		{
			this.m_initializing = false;

			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			m_valueUpDown.IsInHost = true;
			m_splitButton.IsInHost = true;
			// The arrow button reads this reference on every click, so the link must exist before
			// the control is shown.
			m_splitButton.m_textBoxButton = m_valueUpDown;

			this.m_valueUpDown.Click += new System.EventHandler(this.m_valueUpDown_Click);
			this.m_valueUpDown.ValueChanged += new System.EventHandler(this.m_valueUpDown_ValueChanged);

			// 默认步长为 1
			this.m_valueUpDown.Increment = 1;
		}

		public override Font Font
		{
			get
			{
				return base.Font;
			}
			set
			{
					base.Font = value;
					// The children are null until InitializeComponent runs, so these checks cover
					// any call that arrives before then.
					if (this.m_valueUpDown != null)
					{
						this.m_valueUpDown.Font = value;
					}
					if (this.m_tableLayoutPanel != null)
					{
						this.m_tableLayoutPanel.Font = value;
					}
					if (this.m_splitButton != null)
					{
						this.m_splitButton.Font = value;;
					}
			}
		}

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
				if (this.m_valueUpDown != null)
				{
					this.m_valueUpDown.ForeColor = value;
				}
				if (this.m_tableLayoutPanel != null)
				{
					this.m_tableLayoutPanel.ForeColor = value;
				}
				if (this.m_splitButton != null)
				{
					this.m_splitButton.ForeColor = value;
				}
			}
		}

		#region 属性
		//
		// 传出 m_valueUpDown 的 Click 事件
		// 
		private void m_valueUpDown_Click(object sender, EventArgs e)
		{
			this.OnClick(e);
		}
		private void m_valueUpDown_ValueChanged(object sender, EventArgs e)
		{
			// Changes made during Initialize are not reported.
			if (!this.m_initializing)
			{
				// 默认调用者不会附加处理代码，this.ValueChanged 可能为空引用的异常
				if (this.m_valueChangedHandler != null)
				{
					m_valueChangedHandler(this,e);
				}
			}
		}

		public bool IsInitialize
		{
			get
			{
				return this.m_initializing;
			}
		}

        /// <summary>
        /// Maximum is set before Minimum, and each setter clamps the current value. From range 0..0
        /// with value 0, Initialize(10,100,50) leaves the value at 0 when the maximum becomes 100.
        /// Setting the minimum to 10 raises the value to 10, and the last step sets it to 50.
        /// </summary>
        public void Initialize(int minValue, int maxValue, int value)
		{
			this.m_initializing = true;
            this.Maximum = maxValue;
            this.Minimum = minValue;
            this.Value = value;
			this.m_initializing = false;
		}

		/// <summary>
		/// Adding and removing use a compare-exchange loop. If another thread replaced the delegate
		/// between the read and the exchange, the loop retries with the newer delegate, so no
		/// subscription is lost.
		/// </summary>
		public event EventHandler ValueChanged
		{
			add
			{
				EventHandler EventHandler2;
				EventHandler eventHandler1 = this.m_valueChangedHandler;
				do
				{
					EventHandler2 = eventHandler1;
					EventHandler EventHandler3 = (EventHandler) System.Delegate.Combine(EventHandler2, value);
					eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.m_valueChangedHandler, EventHandler3, EventHandler2);
				}
				while (eventHandler1 != EventHandler2);
			}
			remove
			{
				EventHandler EventHandler2;
				EventHandler eventHandler1 = this.m_valueChangedHandler;
				do
				{
					EventHandler2 = eventHandler1;
					EventHandler EventHandler3 = (EventHandler) System.Delegate.Remove(EventHandler2, value);
					eventHandler1 = Interlocked.CompareExchange<EventHandler>(ref this.m_valueChangedHandler, EventHandler3, EventHandler2);
				}
				while (eventHandler1 != EventHandler2);
			}
		}


		public int Maximum
		{
			get
			{
				return m_valueUpDown.MaxValue;
			}
			set
			{
				// The value is clamped before the bound changes: with Value 80, setting Maximum to
				// 50 first sets Value to 50.
				if (this.Value > value)
				{
					this.Value=value;
				}
				m_valueUpDown.MaxValue = value;
			}
		}

		[DefaultValue((int)(1))]
		public int Increment
		{
			get
			{
				return m_valueUpDown.Increment;
			}
			set
			{
				m_valueUpDown.Increment = value;
			}
		}


		public int Minimum
		{
			get
			{
				return m_valueUpDown.MinValue;
			}
			set
			{
				// Mirrors the Maximum setter: with Value 3, setting Minimum to 10 first raises
				// Value to 10.
				if (this.Value < value)
				{
					this.Value = value;
				}
				m_valueUpDown.MinValue = value;
			}
		}

		public int Value
		{
			get
			{
				return this.m_valueUpDown.Value;
			}
			set
			{
				m_valueUpDown.Value = value;
			}
		}

		internal Control ValueUpDown
		{
			get
			{
				return this.m_valueUpDown;
			}
		}

		public bool UseFormStyle
		{
			get
			{
				return this.m_splitButton.UseFormStyle;
			}
			set
			{
				this.m_splitButton.UseFormStyle = value;
				// Both children are switched together so the text box and arrow button share one
				// drawing style.
				m_valueUpDown.UseFormStyle = value;
			}
		}

		#endregion

		#region 事件
		/// <summary>
		/// The interface event maps onto Control.Click, which m_valueUpDown_Click raises through
		/// OnClick.
		/// </summary>
		event EventHandler IUpDownControl.Click
		{
			add
			{
				this.Click += value;
			}
			remove
			{
				this.Click -= value;
			}

		}

		#endregion

	}
}
