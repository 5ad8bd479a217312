/*
 * Combines a label and a precision text box into one control, with a 16-pixel lock icon panel
 * whose visibility follows the text box's Locked flag through its LockedChanged event. The public
 * properties forward to the text box or the label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;

namespace SuperMap.Desktop
{
	internal partial class _PrecisionEditorControl : UserControl
	{
		private PictureBox m_pictureBox;
		private Panel m_lockedPanel;
		// Summary:
		// 	重绘输入编辑控件。
		public _PrecisionEditorControl()
		{
			InitializeComponent();

			m_lockedPanel = new Panel();
			m_lockedPanel.Dock = DockStyle.Left;
			m_lockedPanel.Width = 16;
			// Initial visibility is copied from the text box, because the event fires only on
			// later changes.
			m_lockedPanel.Visible = m_precisionEditorTextBox.Locked;
			this.Controls.Add(m_lockedPanel);

			m_pictureBox = new PictureBox();
			m_pictureBox.BorderStyle = BorderStyle.None;
			m_pictureBox.Width = 16;
			m_pictureBox.Image = SuperMap.Desktop.Properties.CoreResources.Image_Drawing_Lock;
			m_pictureBox.BorderStyle = BorderStyle.None;
			m_lockedPanel.Controls.Add(m_pictureBox);
			// Offsets the icon 2 pixels down inside the panel.
			Point point = new Point(0, 2);
			m_pictureBox.Location = point;

			this.m_precisionEditorTextBox.LockedChanged += new EventHandler(m_precisionEditorTextBox_LockedChanged);
		}

		void m_precisionEditorTextBox_LockedChanged(object sender, EventArgs e)
		{
			m_lockedPanel.Visible = m_precisionEditorTextBox.Locked;
		}

		// Summary:
		// 	输入编辑对话框显示数据的类型。
		public ParamType ParamType
		{
			get
			{
				return m_precisionEditorTextBox.ParamType;
			}
			set
			{
				m_precisionEditorTextBox.ParamType = value;
			}
		}

		// Summary:
		// 	输入编辑对话框提示字符。
		public string Param
		{
			get
			{
				return m_param.Text;
			}
			set
			{
				m_param.Text = value;
			}
		}

		// Summary:
		// 	判断是否是输入状态。
		public bool IsInput
		{
			get
			{
				return m_precisionEditorTextBox.IsInput;
			}
			set
			{
				m_precisionEditorTextBox.IsInput = value;
			}
		}

		// Summary:
		// 	输入编辑对话框显示的文本。
		public override string Text
		{
			get
			{
				return m_precisionEditorTextBox.Text;
			}
			set
			{
				m_precisionEditorTextBox.Text = value;
			}
		}

		public bool Locked
		{
			get
			{
				return m_precisionEditorTextBox.Locked;
			}
			set
			{
				m_precisionEditorTextBox.Locked = value;
			}
		}

        /// <summary>
        /// Exposes the inner text box so callers can reach members this control does not forward,
        /// such as AutoLock.
        /// </summary>
        public _PrecisionEditorTextBox TextBox
        {
            get
            {
                return m_precisionEditorTextBox;
            }
        }
	}
}
