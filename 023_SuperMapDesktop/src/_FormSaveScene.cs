/*
 * Modal Yes/No/Cancel prompt about saving a scene, with a check box for also saving 3D layer KML.
 * Show sets the message text and whether the check box can be used, opens the dialog modally and
 * returns the chosen result. Each button stores its result and closes the form, and callers read
 * SaveLayer3DKML after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	public class _FormSaveScene :SuperMap.Desktop.UI.UIForm
	{
		#region 窗口部件
		private System.ComponentModel.IContainer components;
		private SuperMap.Desktop.UI.UIButton m_buttonYes;
		private SuperMap.Desktop.UI.UIButton m_buttonNo;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxSaveLayerKML;
		/// <summary>
		/// A read-only, borderless, multiline text box serves as the message area.
		/// </summary>
		private TextBoxBackgroundTransparent m_labelMessage;
		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗口设计器生成的代码

		private void InitializeComponent()
		{
			this.m_buttonYes = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonNo = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_checkBoxSaveLayerKML = new SuperMap.Desktop.UI.UICheckBox();
			this.m_labelMessage = new SuperMap.Desktop.UI.TextBoxBackgroundTransparent();
			this.SuspendLayout();
			// 
			// m_buttonYes
			// 
			this.m_buttonYes.Location = new System.Drawing.Point(95, 104);
			this.m_buttonYes.Name = "m_buttonYes";
			this.m_buttonYes.Size = new System.Drawing.Size(75, 23);
			this.m_buttonYes.TabIndex = 2;
			this.m_buttonYes.Text = "Yes";
			this.m_buttonYes.UseVisualStyleBackColor = true;
			this.m_buttonYes.Click += new System.EventHandler(this.m_buttonYes_Click);
			// 
			// m_buttonNo
			// 
			this.m_buttonNo.Location = new System.Drawing.Point(176, 104);
			this.m_buttonNo.Name = "m_buttonNo";
			this.m_buttonNo.Size = new System.Drawing.Size(75, 23);
			this.m_buttonNo.TabIndex = 3;
			this.m_buttonNo.Text = "No";
			this.m_buttonNo.UseVisualStyleBackColor = true;
			this.m_buttonNo.Click += new System.EventHandler(this.m_buttonNo_Click);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(257, 104);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_checkBoxSaveLayerKML
			// 
			this.m_checkBoxSaveLayerKML.AutoSize = true;
			this.m_checkBoxSaveLayerKML.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxSaveLayerKML.Checked = true;
			this.m_checkBoxSaveLayerKML.CheckState = System.Windows.Forms.CheckState.Checked;
			this.m_checkBoxSaveLayerKML.Location = new System.Drawing.Point(14, 66);
			this.m_checkBoxSaveLayerKML.Name = "m_checkBoxSaveLayerKML";
			this.m_checkBoxSaveLayerKML.Size = new System.Drawing.Size(96, 16);
			this.m_checkBoxSaveLayerKML.TabIndex = 1;
			this.m_checkBoxSaveLayerKML.Text = "SaveLayerKML";
			this.m_checkBoxSaveLayerKML.UseVisualStyleBackColor = true;
			// 
			// m_labelMessage
			// 
			this.m_labelMessage.BackColor = System.Drawing.SystemColors.Control;
			this.m_labelMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_labelMessage.Location = new System.Drawing.Point(14, 12);
			this.m_labelMessage.Margin = new System.Windows.Forms.Padding(0);
			this.m_labelMessage.Multiline = true;
			this.m_labelMessage.Name = "m_labelMessage";
			this.m_labelMessage.ReadOnly = true;
			this.m_labelMessage.Size = new System.Drawing.Size(318, 48);
			this.m_labelMessage.TabIndex = 5;
			// 
			// _FormSaveScene
			// 
			this.AcceptButton = this.m_buttonYes;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(344, 139);
			this.Controls.Add(this.m_labelMessage);
			this.Controls.Add(this.m_checkBoxSaveLayerKML);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonNo);
			this.Controls.Add(this.m_buttonYes);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormSaveScene";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "_FormSaveScene";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	

		#region 构造函数
		public _FormSaveScene()
		{
			InitializeComponent();
			this.InitializeResources();
		}

		private void InitializeResources()
		{
			try
			{
				// The window title comes from the shared message-box title, and any error while
				// loading resources leaves the designer texts in place.
				this.Text = SuperMap.Desktop.UI.CommonToolkit.GetMessageBoxTitle();
				this.m_checkBoxSaveLayerKML.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_FormSaveScene_SaveLayer3DKML;
				this.m_buttonYes.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Button_Yes_Y;
				this.m_buttonNo.Text = SuperMap.Desktop.Properties.RealspaceViewResources.String_Button_No_N;
				this.m_buttonCancel.Text = SuperMap.Desktop.Properties.Resources.String_Button_Cancel;
				
			}
			catch
			{}
			
		}

		#endregion


		#region
        private void m_buttonYes_Click(object sender, EventArgs e)
        {
            // Enter triggers this handler because Yes is the AcceptButton.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }


        private void m_buttonNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }


        private void m_buttonCancel_Click(object sender, EventArgs e)
        {
            // Escape also ends here because this button is the CancelButton.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
		#endregion


		#region 属性
		public bool SaveLayer3DKML
		{
			get
			{
				// The box starts checked, so callers get true unless the user clears it.
				return this.m_checkBoxSaveLayerKML.Checked;
			}
		}

        public string Message
        {
            set
            {
                this.m_labelMessage.Text = value;
            }
        }

		public bool SaveLayer3DKMLEnable
		{
			set
			{
				this.m_checkBoxSaveLayerKML.Enabled = value;
			}
		}
		#endregion

		#region 方法
		/// <summary>
		/// Exceptions are swallowed, so if showing fails the return value is whatever DialogResult
		/// the form already held.
		/// </summary>
		public DialogResult Show(string strMsg, bool saveKML3DEnable)
		{
			try
			{
				this.m_labelMessage.Text = strMsg;
				this.m_checkBoxSaveLayerKML.Enabled = saveKML3DEnable;
                this.ShowDialog();
			}
			catch
			{}
			return this.DialogResult;
		}
		#endregion
	}
}
