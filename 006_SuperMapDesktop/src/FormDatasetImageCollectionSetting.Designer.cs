namespace SuperMap.Desktop
{
    partial class FormDatasetImageCollectionSetting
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
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_controlDatasetImageCollectionSetting = new ControlDatasetImageCollectionSetting();
            this.SuspendLayout();
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonOK.Location = new System.Drawing.Point(496, 390);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 1;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(577, 390);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 2;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_controlDatasetImageCollectionSetting
            // 
            this.m_controlDatasetImageCollectionSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_controlDatasetImageCollectionSetting.Dataset = null;
            this.m_controlDatasetImageCollectionSetting.Location = new System.Drawing.Point(6, 3);
            this.m_controlDatasetImageCollectionSetting.Name = "m_controlDatasetImageCollectionSetting";
            this.m_controlDatasetImageCollectionSetting.Size = new System.Drawing.Size(651, 381);
            this.m_controlDatasetImageCollectionSetting.TabIndex = 0;
            // 
            // FormDatasetImageCollectionSetting
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(662, 420);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.Controls.Add(this.m_controlDatasetImageCollectionSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(645, 448);
            this.Name = "FormDatasetImageCollectionSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormDatasetImageCollectionSetting";
            this.ResumeLayout(false);
        }

        #endregion

        private ControlDatasetImageCollectionSetting m_controlDatasetImageCollectionSetting;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
    }
}
