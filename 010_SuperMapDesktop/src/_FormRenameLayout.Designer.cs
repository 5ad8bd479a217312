namespace SuperMap.Desktop
{
    partial class _FormRenameLayout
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelLayoutName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLayoutName = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelLayoutName
            // 
            this.m_labelLayoutName.AutoSize = true;
            this.m_labelLayoutName.Location = new System.Drawing.Point(19, 7);
            this.m_labelLayoutName.Name = "m_labelLayoutName";
            this.m_labelLayoutName.Size = new System.Drawing.Size(149, 12);
            this.m_labelLayoutName.TabIndex = 0;
            this.m_labelLayoutName.Text = "PleaseInputNewLayoutName";
            // 
            // m_textBoxLayoutName
            // 
            this.m_textBoxLayoutName.Location = new System.Drawing.Point(19, 24);
            this.m_textBoxLayoutName.Name = "m_textBoxLayoutName";
            this.m_textBoxLayoutName.Size = new System.Drawing.Size(311, 21);
            this.m_textBoxLayoutName.TabIndex = 1;
            this.m_textBoxLayoutName.TextChanged += new System.EventHandler(this.m_textBoxLayoutName_TextChanged);
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Location = new System.Drawing.Point(191, 53);
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.Size = new System.Drawing.Size(70, 22);
            this.m_buttonCertain.TabIndex = 2;
            this.m_buttonCertain.Text = "ok";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            this.m_buttonCertain.Click += new System.EventHandler(this.m_buttonCertain_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 53);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormRenameLayout
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(341, 82);
            this.Controls.Add(this.m_labelLayoutName);
            this.Controls.Add(this.m_textBoxLayoutName);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 107);
            this.Name = "_FormRenameLayout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RenameLayout";
            this.Load += new System.EventHandler(this._FormSaveAsLayout_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelLayoutName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLayoutName;
        private SuperMap.Desktop.UI.UIButton m_buttonCertain;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
