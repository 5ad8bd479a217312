using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    partial class _FormSQLQueryControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SQLQueryControl m_sqlQueryControl;
        private SuperMap.Desktop.UI.UIButton m_buttonQuery;
        private SuperMap.Desktop.UI.UIButton m_buttonClean;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIButton m_buttonLoad;
        private SuperMap.Desktop.UI.UIButton m_buttonSave;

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
            this.m_buttonQuery = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClean = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonLoad = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSave = new SuperMap.Desktop.UI.UIButton();
            this.m_sqlQueryControl = new SQLQueryControl();
            this.SuspendLayout();
            // 
            // m_buttonQuery
            // 
            this.m_buttonQuery.Location = new System.Drawing.Point(354, 455);
            this.m_buttonQuery.Name = "m_buttonQuery";
            this.m_buttonQuery.Size = new System.Drawing.Size(75, 23);
            this.m_buttonQuery.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonQuery.TabIndex = 3;
            this.m_buttonQuery.Text = "查询";
            this.m_buttonQuery.UseVisualStyleBackColor = true;
            this.m_buttonQuery.Click += new System.EventHandler(this.m_buttonQuery_Click);
            // 
            // m_buttonClean
            // 
            this.m_buttonClean.Location = new System.Drawing.Point(435, 455);
            this.m_buttonClean.Name = "m_buttonClean";
            this.m_buttonClean.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClean.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonClean.TabIndex = 4;
            this.m_buttonClean.Text = "清除";
            this.m_buttonClean.UseVisualStyleBackColor = true;
            this.m_buttonClean.Click += new System.EventHandler(this.m_buttonClean_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(516, 455);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonClose.TabIndex = 5;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_buttonLoad
            // 
            this.m_buttonLoad.Location = new System.Drawing.Point(12, 455);
            this.m_buttonLoad.Name = "m_buttonLoad";
            this.m_buttonLoad.Size = new System.Drawing.Size(75, 23);
            this.m_buttonLoad.TabIndex = 1;
            this.m_buttonLoad.Text = "导入...";
            this.m_buttonLoad.UseVisualStyleBackColor = true;
            this.m_buttonLoad.Click += new System.EventHandler(this.m_buttonLoad_Click);
            // 
            // m_buttonSave
            // 
            this.m_buttonSave.Location = new System.Drawing.Point(93, 455);
            this.m_buttonSave.Name = "m_buttonSave";
            this.m_buttonSave.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSave.TabIndex = 2;
            this.m_buttonSave.Text = "导出...";
            this.m_buttonSave.UseVisualStyleBackColor = true;
            this.m_buttonSave.Click += new System.EventHandler(this.m_buttonSave_Click);
            // 
            // m_sqlQueryControl
            // 
            this.m_sqlQueryControl.Location = new System.Drawing.Point(-1, 2);
            this.m_sqlQueryControl.Name = "m_sqlQueryControl";
            this.m_sqlQueryControl.Size = new System.Drawing.Size(603, 448);
            this.m_sqlQueryControl.TabIndex = 0;
            // 
            // _FormSQLQueryControl
            // 
            this.AcceptButton = this.m_buttonQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(605, 490);
            this.Controls.Add(this.m_buttonSave);
            this.Controls.Add(this.m_buttonLoad);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonClean);
            this.Controls.Add(this.m_buttonQuery);
            this.Controls.Add(this.m_sqlQueryControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSQLQueryControl";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL查询";
            this.Load += new System.EventHandler(this._FormSQLQueryControl_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
