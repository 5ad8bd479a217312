namespace SuperMap.Desktop.UI
{    
    partial class _FormWorkspaceOpenSQL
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_panel = new SuperMap.Desktop.UI.UIPanel();
            this.SuspendLayout();
            // 
            // m_cancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(360, 144);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_ok
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(279, 144);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 21);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "open";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_ok_Click);
            // 
            // m_panel
            // 
            this.m_panel.BackColor = System.Drawing.Color.Transparent;
            this.m_panel.Location = new System.Drawing.Point(12, 11);
            this.m_panel.Name = "m_panel";
            this.m_panel.Size = new System.Drawing.Size(423, 125);
            this.m_panel.TabIndex = 0;
            // 
            // _FormWorkspaceOpenSQL
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(447, 174);
            this.Controls.Add(this.m_panel);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormWorkspaceOpenSQL";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Open SQL Server Workspace";
            this.Load += new System.EventHandler(this._FormWorkspaceOpenSQL_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private UIButton m_buttonCancel;
        private UIButton m_buttonOK;
        private UIPanel m_panel;
    }
}
