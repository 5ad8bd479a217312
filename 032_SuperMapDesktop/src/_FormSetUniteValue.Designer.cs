namespace SuperMap.Desktop
{
	partial class _FormSetUniteValue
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

			#region Windows 窗体设计器生成的代码

			/// <summary>
			/// 设计器支持所需的方法 - 不要
			/// 使用代码编辑器修改此方法的内容。
			/// </summary>
			private void InitializeComponent()
			{
                this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
                this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
                this.m_checkBoxNodeSnapTolerance = new SuperMap.Desktop.UI.UICheckBox();
                this.m_checkBoxPolygonAreaTolerance = new SuperMap.Desktop.UI.UICheckBox();
                this.m_textBoxNodeSnapTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
                this.m_textBoxPolygonAreaTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
                this.m_checkBoxDeleteSingleRegion = new SuperMap.Desktop.UI.UICheckBox();
                this.m_comboBoxDeleteSingleRegion = new SuperMap.Desktop.UI.UIComboBox();
                this.SuspendLayout();
                // 
                // m_buttonOK
                // 
                this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.m_buttonOK.Location = new System.Drawing.Point(139, 99);
                this.m_buttonOK.Name = "m_buttonOK";
                this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
                this.m_buttonOK.TabIndex = 8;
                this.m_buttonOK.Text = "OK";
                this.m_buttonOK.UseVisualStyleBackColor = true;
                // 
                // m_buttonCancel
                // 
                this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
                this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.m_buttonCancel.Location = new System.Drawing.Point(220, 99);
                this.m_buttonCancel.Name = "m_buttonCancel";
                this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
                this.m_buttonCancel.TabIndex = 9;
                this.m_buttonCancel.Text = "Cancel";
                this.m_buttonCancel.UseVisualStyleBackColor = true;
                // 
                // m_checkBoxNodeSnapTolerance
                // 
                this.m_checkBoxNodeSnapTolerance.AutoSize = true;
                this.m_checkBoxNodeSnapTolerance.BackColor = System.Drawing.Color.Transparent;
                this.m_checkBoxNodeSnapTolerance.Location = new System.Drawing.Point(12, 14);
                this.m_checkBoxNodeSnapTolerance.Name = "m_checkBoxNodeSnapTolerance";
                this.m_checkBoxNodeSnapTolerance.Size = new System.Drawing.Size(132, 16);
                this.m_checkBoxNodeSnapTolerance.TabIndex = 0;
                this.m_checkBoxNodeSnapTolerance.Text = "NodeSnapTolerance:";
                this.m_checkBoxNodeSnapTolerance.UseVisualStyleBackColor = true;
                // 
                // m_checkBoxPolygonAreaTolerance
                // 
                this.m_checkBoxPolygonAreaTolerance.AutoSize = true;
                this.m_checkBoxPolygonAreaTolerance.BackColor = System.Drawing.Color.Transparent;
                this.m_checkBoxPolygonAreaTolerance.Location = new System.Drawing.Point(12, 41);
                this.m_checkBoxPolygonAreaTolerance.Name = "m_checkBoxPolygonAreaTolerance";
                this.m_checkBoxPolygonAreaTolerance.Size = new System.Drawing.Size(150, 16);
                this.m_checkBoxPolygonAreaTolerance.TabIndex = 2;
                this.m_checkBoxPolygonAreaTolerance.Text = "PolygonAreaTolerance:";
                this.m_checkBoxPolygonAreaTolerance.UseVisualStyleBackColor = true;
                // 
                // m_textBoxNodeSnapTolerance
                // 
                this.m_textBoxNodeSnapTolerance.DecimalDigits = 22;
                this.m_textBoxNodeSnapTolerance.Location = new System.Drawing.Point(139, 12);
                this.m_textBoxNodeSnapTolerance.MinValue = 0;
                this.m_textBoxNodeSnapTolerance.Name = "m_textBoxNodeSnapTolerance";
                this.m_textBoxNodeSnapTolerance.Size = new System.Drawing.Size(156, 21);
                this.m_textBoxNodeSnapTolerance.TabIndex = 1;
                this.m_textBoxNodeSnapTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.m_textBoxNodeSnapTolerance.Value = 0D;
                // 
                // m_textBoxPolygonAreaTolerance
                // 
                this.m_textBoxPolygonAreaTolerance.DecimalDigits = 22;
                this.m_textBoxPolygonAreaTolerance.Location = new System.Drawing.Point(139, 39);
                this.m_textBoxPolygonAreaTolerance.MinValue = 0;
                this.m_textBoxPolygonAreaTolerance.Name = "m_textBoxPolygonAreaTolerance";
                this.m_textBoxPolygonAreaTolerance.Size = new System.Drawing.Size(156, 21);
                this.m_textBoxPolygonAreaTolerance.TabIndex = 3;
                this.m_textBoxPolygonAreaTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
                this.m_textBoxPolygonAreaTolerance.Value = 0D;
                // 
                // m_checkBoxDeleteSingleRegion
                // 
                this.m_checkBoxDeleteSingleRegion.AutoSize = true;
                this.m_checkBoxDeleteSingleRegion.BackColor = System.Drawing.Color.Transparent;
                this.m_checkBoxDeleteSingleRegion.Location = new System.Drawing.Point(12, 68);
                this.m_checkBoxDeleteSingleRegion.Name = "m_checkBoxDeleteSingleRegion";
                this.m_checkBoxDeleteSingleRegion.Size = new System.Drawing.Size(138, 16);
                this.m_checkBoxDeleteSingleRegion.TabIndex = 6;
                this.m_checkBoxDeleteSingleRegion.Text = "DeleteSingleRegion:";
                this.m_checkBoxDeleteSingleRegion.UseVisualStyleBackColor = true;
                // 
                // m_comboBoxDeleteSingleRegion
                // 
                this.m_comboBoxDeleteSingleRegion.BackColor = System.Drawing.SystemColors.Control;
                this.m_comboBoxDeleteSingleRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_comboBoxDeleteSingleRegion.FormattingEnabled = true;
                this.m_comboBoxDeleteSingleRegion.Location = new System.Drawing.Point(139, 66);
                this.m_comboBoxDeleteSingleRegion.Name = "m_comboBoxDeleteSingleRegion";
                this.m_comboBoxDeleteSingleRegion.Size = new System.Drawing.Size(156, 20);
                this.m_comboBoxDeleteSingleRegion.TabIndex = 7;
                // 
                // _FormSetUniteValue
                // 
                this.AcceptButton = this.m_buttonOK;
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.m_buttonCancel;
                this.ClientSize = new System.Drawing.Size(307, 132);
                this.Controls.Add(this.m_comboBoxDeleteSingleRegion);
                this.Controls.Add(this.m_textBoxPolygonAreaTolerance);
                this.Controls.Add(this.m_textBoxNodeSnapTolerance);
                this.Controls.Add(this.m_checkBoxDeleteSingleRegion);
                this.Controls.Add(this.m_checkBoxPolygonAreaTolerance);
                this.Controls.Add(this.m_checkBoxNodeSnapTolerance);
                this.Controls.Add(this.m_buttonCancel);
                this.Controls.Add(this.m_buttonOK);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "_FormSetUniteValue";
                this.ShowIcon = false;
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "_FormSetUniteValue";
                this.ResumeLayout(false);
                this.PerformLayout();

			}

			#endregion

			internal SuperMap.Desktop.UI.UICheckBox m_checkBoxNodeSnapTolerance;
			internal SuperMap.Desktop.UI.UICheckBox m_checkBoxPolygonAreaTolerance;
			internal SuperMap.Desktop.UI.UICheckBox m_checkBoxDeleteSingleRegion;
			#region Controls

			private SuperMap.Desktop.UI.UIButton m_buttonOK;
			private SuperMap.Desktop.UI.UIButton m_buttonCancel;
			private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNodeSnapTolerance;
			private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPolygonAreaTolerance;
			private SuperMap.Desktop.UI.UIComboBox m_comboBoxDeleteSingleRegion;

			#endregion
       
  }
}
