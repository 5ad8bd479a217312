/*
 * Dialog asking for a whole-number count, starting at 2 with a minimum of 1, that closes with OK
 * only for a positive value.
 */
using System;
using SuperMap.Desktop.UI;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
	/// <summary>
	/// 临时，用来批量添加子对象对话框
	/// </summary>
	internal partial class _FormMoreColorItemsTemp : UIForm
	{
		public _FormMoreColorItemsTemp()
		{
			this.InitializeComponent();
			this.m_textBoxCount.ValueType = UI.TextBoxNumeric.NumericType.Integer;
			this.m_textBoxCount.MinValue = 1;
			this.m_textBoxCount.Value = 2;
		}

		public int Count
		{
			get
			{
				// The cast to int truncates any fractional part toward zero.
				return (int)this.m_textBoxCount.Value;
			}
		}

		private void m_buttonOk_Click(object sender, EventArgs e)
		{
			if (this.m_textBoxCount.Value > 0)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
