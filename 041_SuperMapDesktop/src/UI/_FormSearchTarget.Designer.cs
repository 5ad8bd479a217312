namespace SuperMap.Desktop.UI
{
    internal partial class _FormSearchTarget
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UILabel m_labelTarget;
        private UITextBox m_textBoxSearchTarget;
        private UIButton m_buttonSearch;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxAllPatch;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.m_labelTarget = new UILabel();
            this.m_textBoxSearchTarget = new UITextBox();
            this.m_buttonSearch = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_checkBoxAllPatch = new UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelTarget
            // 
            this.m_labelTarget.AutoSize = true;
            this.m_labelTarget.Location = new System.Drawing.Point(12, 9);
            this.m_labelTarget.Name = "m_labelTarget";
            this.m_labelTarget.Size = new System.Drawing.Size(47, 12);
            this.m_labelTarget.TabIndex = 0;
            this.m_labelTarget.Text = "Target:";
            // 
            // m_textBoxSearchTarget
            // 
            this.m_textBoxSearchTarget.Location = new System.Drawing.Point(77, 6);
            this.m_textBoxSearchTarget.Name = "m_textBoxSearchTarget";
            this.m_textBoxSearchTarget.Size = new System.Drawing.Size(150, 21);
            this.m_textBoxSearchTarget.TabIndex = 1;
            // 
            // m_buttonSearch
            // 
            this.m_buttonSearch.Location = new System.Drawing.Point(233, 4);
            this.m_buttonSearch.Name = "m_buttonSearch";
            this.m_buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSearch.TabIndex = 2;
            this.m_buttonSearch.Text = "search";
            this.m_buttonSearch.UseVisualStyleBackColor = true;
            this.m_buttonSearch.Click += new System.EventHandler(this.m_buttonSearch_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(233, 33);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxAllPatch
            // 
            this.m_checkBoxAllPatch.AutoSize = true;
            this.m_checkBoxAllPatch.Location = new System.Drawing.Point(14, 37);
            this.m_checkBoxAllPatch.Name = "m_checkBoxAllPatch";
            this.m_checkBoxAllPatch.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxAllPatch.TabIndex = 3;
            this.m_checkBoxAllPatch.Text = "AllPatch";
            this.m_checkBoxAllPatch.UseVisualStyleBackColor = true;
            // 
            // _FormSearchTarget
            // 
            this.AcceptButton = this.m_buttonSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(314, 60);
            this.Controls.Add(this.m_checkBoxAllPatch);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonSearch);
            this.Controls.Add(this.m_textBoxSearchTarget);
            this.Controls.Add(this.m_labelTarget);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 92);
            this.Name = "_FormSearchTarget";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SearchTarget";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
