namespace SuperMap.Desktop
{
    partial class _FormNetStyle3DSetting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_panelCurrentInstanceStyle = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonBarInstance = new SuperMap.Desktop.UI._ButtonBar();
            this.SuspendLayout();
            // 
            // m_panelCurrentInstanceStyle
            // 
            this.m_panelCurrentInstanceStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelCurrentInstanceStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_panelCurrentInstanceStyle.Location = new System.Drawing.Point(156, 4);
            this.m_panelCurrentInstanceStyle.Name = "m_panelCurrentInstanceStyle";
            this.m_panelCurrentInstanceStyle.Size = new System.Drawing.Size(457, 236);
            this.m_panelCurrentInstanceStyle.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(452, 249);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(533, 249);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonBarInstance
            // 
            this.m_buttonBarInstance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonBarInstance.Location = new System.Drawing.Point(0, -1);
            this.m_buttonBarInstance.Name = "m_buttonBarInstance";
            this.m_buttonBarInstance.Size = new System.Drawing.Size(153, 281);
            this.m_buttonBarInstance.TabIndex = 0;
            // 
            // _FormNetStyle3DSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(619, 280);
            this.Controls.Add(this.m_panelCurrentInstanceStyle);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonBarInstance);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNetStyleSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormInstanceStyleSetting";
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIPanel m_panelCurrentInstanceStyle;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI._ButtonBar m_buttonBarInstance;
        private System.Windows.Forms.ImageList m_imageList;
    }
}
