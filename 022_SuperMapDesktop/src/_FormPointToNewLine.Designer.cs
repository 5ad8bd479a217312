namespace SuperMap.Desktop
{
	partial class _FormPointToNewLine
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.dataConversionCommonControl1 = new DataConversionCommonControl();
			this.m_groupBoxparam = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_checkBoxsmooth = new SuperMap.Desktop.UI.UICheckBox();
			this.m_textBoxSmooth = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelsmoothness = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxfield = new SuperMap.Desktop.UI.UIComboBox();
			this.m_labelfield = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxparam.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataConversionCommonControl1
			// 
			this.dataConversionCommonControl1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.dataConversionCommonControl1.Location = new System.Drawing.Point(0, 0);
			this.dataConversionCommonControl1.Name = "dataConversionCommonControl1";
			this.dataConversionCommonControl1.Size = new System.Drawing.Size(550, 288);
			this.dataConversionCommonControl1.TabIndex = 0;
			// 
			// m_groupBoxparam
			// 
			this.m_groupBoxparam.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxparam.Controls.Add(this.m_checkBoxsmooth);
			this.m_groupBoxparam.Controls.Add(this.m_textBoxSmooth);
			this.m_groupBoxparam.Controls.Add(this.m_labelsmoothness);
			this.m_groupBoxparam.Controls.Add(this.m_comboBoxfield);
			this.m_groupBoxparam.Controls.Add(this.m_labelfield);
			this.m_groupBoxparam.Location = new System.Drawing.Point(322, 301);
			this.m_groupBoxparam.Name = "m_groupBoxparam";
			this.m_groupBoxparam.Size = new System.Drawing.Size(23, 13);
			this.m_groupBoxparam.TabIndex = 6;
			this.m_groupBoxparam.TabStop = false;
			this.m_groupBoxparam.Text = "param";
			this.m_groupBoxparam.Visible = false;
			// 
			// m_checkBoxsmooth
			// 
			this.m_checkBoxsmooth.AutoSize = true;
			this.m_checkBoxsmooth.BackColor = System.Drawing.Color.Transparent;
			this.m_checkBoxsmooth.Location = new System.Drawing.Point(245, 18);
			this.m_checkBoxsmooth.Name = "m_checkBoxsmooth";
			this.m_checkBoxsmooth.Size = new System.Drawing.Size(102, 16);
			this.m_checkBoxsmooth.TabIndex = 5;
			this.m_checkBoxsmooth.Text = "Ischecksmooth";
			this.m_checkBoxsmooth.UseVisualStyleBackColor = false;
			// 
			// m_textBoxSmooth
			// 
			this.m_textBoxSmooth.DecimalDigits = 22;
			this.m_textBoxSmooth.Location = new System.Drawing.Point(418, 16);
			this.m_textBoxSmooth.MaxValue = 5D;
			this.m_textBoxSmooth.MinValue = 2D;
			this.m_textBoxSmooth.Name = "m_textBoxSmooth";
			this.m_textBoxSmooth.Size = new System.Drawing.Size(120, 21);
			this.m_textBoxSmooth.TabIndex = 4;
			this.m_textBoxSmooth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSmooth.Value = 0D;
			this.m_textBoxSmooth.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Double;
			// 
			// m_labelsmoothness
			// 
			this.m_labelsmoothness.AutoSize = true;
			this.m_labelsmoothness.BackColor = System.Drawing.Color.Transparent;
			this.m_labelsmoothness.Location = new System.Drawing.Point(331, 19);
			this.m_labelsmoothness.Name = "m_labelsmoothness";
			this.m_labelsmoothness.Size = new System.Drawing.Size(65, 12);
			this.m_labelsmoothness.TabIndex = 3;
			this.m_labelsmoothness.Text = "smoothness";
			// 
			// m_comboBoxfield
			// 
			this.m_comboBoxfield.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxfield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxfield.FormattingEnabled = true;
			this.m_comboBoxfield.Location = new System.Drawing.Point(76, 16);
			this.m_comboBoxfield.Name = "m_comboBoxfield";
			this.m_comboBoxfield.Size = new System.Drawing.Size(122, 20);
			this.m_comboBoxfield.TabIndex = 2;
			// 
			// m_labelfield
			// 
			this.m_labelfield.AutoSize = true;
			this.m_labelfield.BackColor = System.Drawing.Color.Transparent;
			this.m_labelfield.Location = new System.Drawing.Point(6, 19);
			this.m_labelfield.Name = "m_labelfield";
			this.m_labelfield.Size = new System.Drawing.Size(35, 12);
			this.m_labelfield.TabIndex = 0;
			this.m_labelfield.Text = "Field";
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(382, 294);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 7;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.Location = new System.Drawing.Point(463, 294);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 8;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			// 
			// _FormPointToNewLine
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(550, 326);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_groupBoxparam);
			this.Controls.Add(this.dataConversionCommonControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormPointToNewLine";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "_FormPointToNewLine";
			this.Load += new System.EventHandler(this._FormPointToNewLine_Load);
			this.m_groupBoxparam.ResumeLayout(false);
			this.m_groupBoxparam.PerformLayout();
			this.ResumeLayout(false);
		}

		private DataConversionCommonControl dataConversionCommonControl1;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxparam;
		private SuperMap.Desktop.UI.UICheckBox m_checkBoxsmooth;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSmooth;
		private SuperMap.Desktop.UI.UILabel m_labelsmoothness;
		private SuperMap.Desktop.UI.UIComboBox m_comboBoxfield;
		private SuperMap.Desktop.UI.UILabel m_labelfield;
		private SuperMap.Desktop.UI.UIButton m_buttonOK;
		private SuperMap.Desktop.UI.UIButton m_buttonCancel;
	}
}
