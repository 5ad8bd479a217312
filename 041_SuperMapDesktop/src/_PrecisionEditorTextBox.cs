/*
 * A right-aligned text box that keeps only numeric-looking text, clamps angles to 0–360, and sets
 * a Locked flag when the user types or pastes digits. TextChanged reverts rejected text to the
 * last accepted value. Key presses mark the box as in input and may lock it. The Locked setter
 * raises LockedChanged on each real change.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	// Summary:
	// 	精度编辑文本框
	internal class _PrecisionEditorTextBox : TextBox
	{
		private bool m_isInput;
		private ParamType m_paramType;
		// Summary:
		// 	_PrecisionEditorTextBox的默认构造函数
		internal _PrecisionEditorTextBox()
		{
			try
			{
				TextAlign = HorizontalAlignment.Right;

				this.TextChanged += new EventHandler(_PrecisionEditorTextBox_TextChanged);
				this.GotFocus += new EventHandler(_PrecisionEditorTextBox_GotFocus);
				// m_locked already starts false, so this raises no LockedChanged.
				Locked = false;
				m_autoLock = true;
			}
			catch (Exception ex)
			{
				Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
			}
			
			
		}

		private bool m_autoLock;
		internal bool AutoLock
		{
			get
			{
				return m_autoLock;
			}
			set
			{
				m_autoLock = value;
			}
		}

		void _PrecisionEditorTextBox_GotFocus(object sender, EventArgs e)
		{
			this.SelectAll();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);

			this.Select(0, 0);
		}

		private string m_beforeText;
		private void _PrecisionEditorTextBox_TextChanged(object sender, EventArgs e)
		{
		    try {
		        double parseValue = 0;
		        // Accepted text is "-", empty text or anything Double.TryParse reads; anything
		        // else restores the last accepted text, which raises TextChanged again with a
		        // valid value.
		        if (Text == "-") {
		            m_beforeText = Text;
		        } else if (Double.TryParse(Text, out parseValue)) {
		            m_beforeText = Text;
		        } else if (Text == "") {
		            m_beforeText = Text;
		        } else {
		            Text = m_beforeText;
		        }
				// 失去焦点时全选，如果不执行以下条件下的内容，会导致退出焦点时全部被选中。
				if (this.Focused && !IsInput) {
					this.SelectAll();
				}
		        if (this.ParamType == ParamType.Angle) {
		            if (Convert.ToDouble(Text) > 360) {
		                Text = "360";

		                this.SelectAll();
		            }

		            if (Convert.ToDouble(Text) < 0) {
		                Text = "0";

		                this.SelectAll();
		            }
		        }
		    } catch {
		    }
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			m_isInput = true;
			//当输入数字并且输入数字被小键盘拦截，则锁住。
			int intKeyCode = Convert.ToInt32(e.KeyCode);
			// Key codes 48–57 are top-row digits, 96–105 are keypad digits and Ctrl+86 is Ctrl+V,
			// so typing or pasting digits locks the box when AutoLock is on.
			if ((AutoLock) && ((intKeyCode >= 96 && intKeyCode <= 105)||(intKeyCode >= 48 && intKeyCode <= 57) || (e.Control && intKeyCode == 86)))
			{
				Locked = true;
			}
			base.OnKeyDown(e);
		}
        
		// Summary:
		// 	输入编辑文本框显示数据类型。
		internal ParamType ParamType
		{
			get
			{
				return m_paramType;
			}
			set
			{
				m_paramType = value;
			}
		}

		// Summary:
		// 	输入编辑文本框是否在输入状态。
		internal bool IsInput
		{
			get
			{
				return m_isInput;
			}
			set
			{
				m_isInput = value;
			}
		}

		// Summary:
		// 	编辑文本框显示的文本数据。
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}

		private bool m_locked;
		internal bool Locked
		{
			get
			{
				return m_locked;
			}
			set
			{
				EventArgs eventArgs = null;
				// LockedChanged fires only when the value actually changes.
				if (m_locked!=value)
				{
					eventArgs = new EventArgs();
				}
				m_locked = value;

				if (eventArgs!=null)
				{
					this.OnLockedChanged(this, eventArgs);
				}

			}
		}
		public event EventHandler LockedChanged;
		protected virtual void OnLockedChanged(object sender, EventArgs e)
		{
			if (LockedChanged != null)
			{
				LockedChanged(sender, e);
			}	
		}
	}
}
