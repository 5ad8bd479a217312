namespace SuperMap.Desktop
{
    partial class ControlFunctionTask
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelName = new System.Windows.Forms.Label();
            this.m_labelMessage = new System.Windows.Forms.Label();
            this.m_buttonPause = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_progressBar = new Janus.Windows.EditControls.UIProgressBar();
            this.SuspendLayout();
            // 
            // m_labelName
            // 
            this.m_labelName.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_labelName.Location = new System.Drawing.Point(0, 0);
            this.m_labelName.Name = "m_labelName";
            this.m_labelName.Size = new System.Drawing.Size(123, 51);
            this.m_labelName.TabIndex = 0;
            this.m_labelName.Text = "name";
            this.m_labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelMessage
            // 
            this.m_labelMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelMessage.Location = new System.Drawing.Point(127, 29);
            this.m_labelMessage.Name = "m_labelMessage";
            this.m_labelMessage.Size = new System.Drawing.Size(207, 19);
            this.m_labelMessage.TabIndex = 2;
            this.m_labelMessage.Text = "message";
            // 
            // m_buttonPause
            // 
            this.m_buttonPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonPause.Location = new System.Drawing.Point(342, 3);
            this.m_buttonPause.Name = "m_buttonPause";
            this.m_buttonPause.Size = new System.Drawing.Size(75, 23);
            this.m_buttonPause.TabIndex = 3;
            this.m_buttonPause.Text = "开始";
            this.m_buttonPause.UseVisualStyleBackColor = true;
            this.m_buttonPause.Click += new System.EventHandler(this.m_buttonPause_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(342, 27);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_progressBar.Location = new System.Drawing.Point(129, 3);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.ShowPercentage = true;
            this.m_progressBar.Size = new System.Drawing.Size(209, 23);
            this.m_progressBar.TabIndex = 5;
            this.m_progressBar.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // ControlFunctionTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.m_progressBar);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonPause);
            this.Controls.Add(this.m_labelMessage);
            this.Controls.Add(this.m_labelName);
            this.Name = "ControlFunctionTask";
            this.Size = new System.Drawing.Size(420, 51);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_labelName;
        private System.Windows.Forms.Label m_labelMessage;
        private System.Windows.Forms.Button m_buttonPause;
        private System.Windows.Forms.Button m_buttonCancel;
        private Janus.Windows.EditControls.UIProgressBar m_progressBar;
    }
}
