namespace SuperMap.Desktop
{
    partial class _FormMapSnapDetailsSetting
    {
        private System.ComponentModel.IContainer components;

        private MapSnapSettingUserControl m_mapSnapSettingUserControl;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancle;
        private SuperMap.Desktop.UI.UIPanel panel1;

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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancle = new SuperMap.Desktop.UI.UIButton();
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(267, 294);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(348, 294);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 1;
            this.m_buttonCancle.Text = "cancel";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(422, 284);
            this.panel1.TabIndex = 2;
            // 
            // _FormMapSnapDetailsSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(424, 321);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapSnapDetailsSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MapSnapDetailsSetting";
            this.ResumeLayout(false);
        }
    }
}
