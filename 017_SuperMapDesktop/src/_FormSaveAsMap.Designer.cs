namespace SuperMap.Desktop
{
    partial class _FormSaveAsMap
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelMapName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMapName;
        private SuperMap.Desktop.UI.UIButton m_buttonCertain;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;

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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonCertain = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.Location = new System.Drawing.Point(12, 9);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(47, 12);
            this.m_labelMapName.TabIndex = 0;
            this.m_labelMapName.Text = "MapName";
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Location = new System.Drawing.Point(12, 24);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.Size = new System.Drawing.Size(317, 21);
            this.m_textBoxMapName.TabIndex = 1;
            this.m_textBoxMapName.TextChanged += new System.EventHandler(this.m_textBoxMapName_TextChanged);
            // 
            // m_buttonCertain
            // 
            this.m_buttonCertain.Location = new System.Drawing.Point(190, 51);
            this.m_buttonCertain.Name = "m_buttonCertain";
            this.m_buttonCertain.Size = new System.Drawing.Size(70, 22);
            this.m_buttonCertain.TabIndex = 2;
            this.m_buttonCertain.Text = "OK";
            this.m_buttonCertain.UseVisualStyleBackColor = true;
            this.m_buttonCertain.Click += new System.EventHandler(this.m_buttonCertain_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(266, 51);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(63, 22);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormSaveAsMap
            // 
            this.AcceptButton = this.m_buttonCertain;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(341, 80);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonCertain);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_labelMapName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(347, 108);
            this.Name = "_FormSaveAsMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormSaveAsMap";
            this.Load += new System.EventHandler(this._FormSaveAsMap_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
