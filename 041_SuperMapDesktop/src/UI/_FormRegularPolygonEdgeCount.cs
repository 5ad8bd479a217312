using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop
{
	/// <summary>
	/// Asks for the edge count of a regular polygon before the regular polygon tools of the drawing
	/// plugins start drawing (its strings are the String_FormEdgeCount_... entries of
	/// ControlsResources). OK closes only on a whole number; the caller reads EdgeCount.
	/// </summary>
	internal class _FormRegularPolygonEdgeCount : UIForm
	{
		private UILabel m_labelTips;

		private UITextBox m_textBoxEdgeCount;

		private UIButton m_buttonOK;

		private UIButton m_buttonCancel;

		private int m_edgeCount = 0;

		public int EdgeCount
		{
			get
			{
				return this.m_edgeCount;
			}
		}

		public _FormRegularPolygonEdgeCount()
		{
			this.m_labelTips = new UILabel();
			this.m_textBoxEdgeCount = new UITextBox();
			this.m_buttonOK = new UIButton();
			this.m_buttonCancel = new UIButton();
			this.SuspendLayout();
			this.m_labelTips.AutoSize = true;
			this.m_labelTips.Location = new System.Drawing.Point(12, 15);
			this.m_labelTips.Text = ControlsResources.String_FormEdgeCount_Tips;
			this.m_textBoxEdgeCount.Location = new System.Drawing.Point(12, 38);
			this.m_textBoxEdgeCount.Size = new System.Drawing.Size(236, 21);
			this.m_textBoxEdgeCount.Text = "6";
			this.m_buttonOK.Location = new System.Drawing.Point(92, 72);
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.Text = SuperMap.Desktop.Properties.Resources.String_Button_OK;
			this.m_buttonOK.Click += new EventHandler(this.m_buttonOK_Click);
			this.m_buttonCancel.DialogResult = DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(173, 72);
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
			this.AcceptButton = this.m_buttonOK;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(260, 107);
			this.Controls.Add(this.m_labelTips);
			this.Controls.Add(this.m_textBoxEdgeCount);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.Text = ControlsResources.String_FormEdgeCount_Text;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void m_buttonOK_Click(object sender, EventArgs e)
		{
			int edgeCount = 0;
			if (int.TryParse(this.m_textBoxEdgeCount.Text.Trim(), out edgeCount))
			{
				this.m_edgeCount = edgeCount;
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(ControlsResources.String_FormEdgeCount_Error, SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.m_textBoxEdgeCount.Focus();
			}
		}
	}
}
