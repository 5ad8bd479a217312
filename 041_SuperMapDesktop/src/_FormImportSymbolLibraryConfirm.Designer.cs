namespace SuperMap.Desktop
{
    internal partial class _FormImportSymbolLibraryConfirm
    {
        private System.ComponentModel.IContainer components;
        private SuperMap.Desktop.UI.UIButton m_buttonNo;
        private SuperMap.Desktop.UI.UIButton m_buttonYes;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxOverrideImport;
        private SuperMap.Desktop.UI.UILabel m_label;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_buttonNo = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonYes = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxOverrideImport = new SuperMap.Desktop.UI.UICheckBox();
            this.m_label = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_buttonNo
            // 
            this.m_buttonNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonNo.Location = new System.Drawing.Point(290, 83);
            this.m_buttonNo.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonNo.Name = "m_buttonNo";
            this.m_buttonNo.Size = new System.Drawing.Size(68, 22);
            this.m_buttonNo.TabIndex = 3;
            this.m_buttonNo.Text = "No";
            this.m_buttonNo.UseVisualStyleBackColor = true;
            // 
            // m_buttonYes
            // 
            this.m_buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonYes.Location = new System.Drawing.Point(218, 83);
            this.m_buttonYes.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonYes.Name = "m_buttonYes";
            this.m_buttonYes.Size = new System.Drawing.Size(68, 22);
            this.m_buttonYes.TabIndex = 2;
            this.m_buttonYes.Text = "Yes";
            this.m_buttonYes.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxOverrideImport
            // 
            this.m_checkBoxOverrideImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxOverrideImport.AutoSize = true;
            this.m_checkBoxOverrideImport.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxOverrideImport.Location = new System.Drawing.Point(12, 85);
            this.m_checkBoxOverrideImport.Name = "m_checkBoxOverrideImport";
            this.m_checkBoxOverrideImport.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxOverrideImport.TabIndex = 1;
            this.m_checkBoxOverrideImport.Text = "OverrideImport";
            this.m_checkBoxOverrideImport.UseVisualStyleBackColor = false;
            // 
            // m_label
            // 
            this.m_label.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_label.BackColor = System.Drawing.Color.Transparent;
            this.m_label.Location = new System.Drawing.Point(16, 20);
            this.m_label.Name = "m_label";
            this.m_label.Size = new System.Drawing.Size(335, 46);
            this.m_label.TabIndex = 0;
            this.m_label.Text = "message";
            this.m_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _FormImportSymbolLibraryConfirm
            // 
            this.AcceptButton = this.m_buttonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 113);
            this.Controls.Add(this.m_label);
            this.Controls.Add(this.m_checkBoxOverrideImport);
            this.Controls.Add(this.m_buttonNo);
            this.Controls.Add(this.m_buttonYes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormConfirmImportSymbolLibrary";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormConfirmImportSymbolLibrary";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
