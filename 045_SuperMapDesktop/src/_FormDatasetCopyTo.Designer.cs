namespace SuperMap.Desktop
{
    partial class _FormDatasetCopyTo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_datasetCopyToControl = new _ControlCopyTo();
            this.m_checkBoxAutoClose = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCopy = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonPreStep = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_datasetCopyToControl
            // 
            this.m_datasetCopyToControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.m_datasetCopyToControl.Location = new System.Drawing.Point(3, 2);
            this.m_datasetCopyToControl.MinimumSize = new System.Drawing.Size(440, 180);
            this.m_datasetCopyToControl.Name = "m_datasetCopyToControl";
            this.m_datasetCopyToControl.Size = new System.Drawing.Size(649, 248);
            this.m_datasetCopyToControl.TabIndex = 0;
            // 
            // m_checkBoxAutoClose
            // 
            this.m_checkBoxAutoClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxAutoClose.AutoSize = true;
            this.m_checkBoxAutoClose.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoClose.Location = new System.Drawing.Point(12, 256);
            this.m_checkBoxAutoClose.Name = "m_checkBoxAutoClose";
            this.m_checkBoxAutoClose.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxAutoClose.TabIndex = 1;
            this.m_checkBoxAutoClose.Text = "AutoClose";
            this.m_checkBoxAutoClose.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(566, 256);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Close";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonCopy
            // 
            this.m_buttonCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCopy.Location = new System.Drawing.Point(485, 256);
            this.m_buttonCopy.Name = "m_buttonCopy";
            this.m_buttonCopy.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCopy.TabIndex = 3;
            this.m_buttonCopy.Text = "Copy";
            this.m_buttonCopy.UseVisualStyleBackColor = true;
            this.m_buttonCopy.Click += new System.EventHandler(this.m_buttonCopy_Click);
            // 
            // m_buttonPreStep
            // 
            this.m_buttonPreStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonPreStep.Location = new System.Drawing.Point(404, 256);
            this.m_buttonPreStep.Name = "m_buttonPreStep";
            this.m_buttonPreStep.Size = new System.Drawing.Size(75, 23);
            this.m_buttonPreStep.TabIndex = 2;
            this.m_buttonPreStep.Text = "PreStep";
            this.m_buttonPreStep.UseVisualStyleBackColor = true;
            this.m_buttonPreStep.Visible = false;
            this.m_buttonPreStep.Click += new System.EventHandler(this.m_buttonPreStep_Click);
            // 
            // _FormDatasetCopyTo
            // 
            this.AcceptButton = this.m_buttonCopy;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(653, 291);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Controls.Add(this.m_buttonPreStep);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCopy);
            this.Controls.Add(this.m_datasetCopyToControl);
            this.Controls.Add(this.m_checkBoxAutoClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(577, 316);
            this.Name = "_FormDatasetCopyTo";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CopyDataset";
            this.Load += new System.EventHandler(this._FormDatasetCopyTo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoClose;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonCopy;
        private _ControlCopyTo m_datasetCopyToControl;
        private SuperMap.Desktop.UI.UIButton m_buttonPreStep;
    }
}
