namespace SuperMap.Desktop
{
    /// <summary>
    /// <see cref="SuperMap.Desktop._FormPipeAnalystSetting"/>的Designer。
    /// </summary>
    public partial class _FormPipeAnalystSetting
    {
        #region Windows 窗体设计器生成的创建代码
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
        #endregion
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxIsValve = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelAnalystType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelValveID = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxFindCriticalValve = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTraceDownFromStop = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTraceDownFromValve = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSetting
            // 
            this.m_groupBoxSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxTraceDownFromValve);
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxTraceDownFromStop);
            this.m_groupBoxSetting.Controls.Add(this.m_checkBoxFindCriticalValve);
            this.m_groupBoxSetting.Controls.Add(this.m_comboBoxIsValve);
            this.m_groupBoxSetting.Controls.Add(this.m_labelAnalystType);
            this.m_groupBoxSetting.Controls.Add(this.m_labelValveID);
            this.m_groupBoxSetting.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSetting.Name = "m_groupBoxSetting";
            this.m_groupBoxSetting.Size = new System.Drawing.Size(278, 121);
            this.m_groupBoxSetting.TabIndex = 0;
            this.m_groupBoxSetting.TabStop = false;
            this.m_groupBoxSetting.Text = "Setting";
            // 
            // m_comboBoxIsValve
            // 
            this.m_comboBoxIsValve.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxIsValve.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxIsValve.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxIsValve.FormattingEnabled = true;
            this.m_comboBoxIsValve.Location = new System.Drawing.Point(92, 91);
            this.m_comboBoxIsValve.Name = "m_comboBoxIsValve";
            this.m_comboBoxIsValve.Size = new System.Drawing.Size(180, 20);
            this.m_comboBoxIsValve.TabIndex = 6;
            // 
            // m_labelAnalystType
            // 
            this.m_labelAnalystType.AutoSize = true;
            this.m_labelAnalystType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnalystType.Location = new System.Drawing.Point(9, 24);
            this.m_labelAnalystType.Name = "m_labelAnalystType";
            this.m_labelAnalystType.Size = new System.Drawing.Size(77, 12);
            this.m_labelAnalystType.TabIndex = 1;
            this.m_labelAnalystType.Text = "AnalystType:";
            // 
            // m_labelValveID
            // 
            this.m_labelValveID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelValveID.AutoSize = true;
            this.m_labelValveID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelValveID.Location = new System.Drawing.Point(9, 95);
            this.m_labelValveID.Name = "m_labelValveID";
            this.m_labelValveID.Size = new System.Drawing.Size(53, 12);
            this.m_labelValveID.TabIndex = 5;
            this.m_labelValveID.Text = "IsValve:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(134, 140);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK ";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(215, 140);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxFindCriticalValve
            // 
            this.m_checkBoxFindCriticalValve.AutoSize = true;
            this.m_checkBoxFindCriticalValve.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFindCriticalValve.Location = new System.Drawing.Point(92, 24);
            this.m_checkBoxFindCriticalValve.Name = "m_checkBoxFindCriticalValve";
            this.m_checkBoxFindCriticalValve.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxFindCriticalValve.TabIndex = 2;
            this.m_checkBoxFindCriticalValve.Text = "FindCriticalValve";
            this.m_checkBoxFindCriticalValve.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTraceDownFromStop
            // 
            this.m_checkBoxTraceDownFromStop.AutoSize = true;
            this.m_checkBoxTraceDownFromStop.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTraceDownFromStop.Location = new System.Drawing.Point(92, 46);
            this.m_checkBoxTraceDownFromStop.Name = "m_checkBoxTraceDownFromStop";
            this.m_checkBoxTraceDownFromStop.Size = new System.Drawing.Size(126, 16);
            this.m_checkBoxTraceDownFromStop.TabIndex = 3;
            this.m_checkBoxTraceDownFromStop.Text = "TraceDownFromStop";
            this.m_checkBoxTraceDownFromStop.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxTraceDownFromValve
            // 
            this.m_checkBoxTraceDownFromValve.AutoSize = true;
            this.m_checkBoxTraceDownFromValve.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTraceDownFromValve.Location = new System.Drawing.Point(92, 68);
            this.m_checkBoxTraceDownFromValve.Name = "m_checkBoxTraceDownFromValve";
            this.m_checkBoxTraceDownFromValve.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxTraceDownFromValve.TabIndex = 4;
            this.m_checkBoxTraceDownFromValve.Text = "TraceDownFromValve";
            this.m_checkBoxTraceDownFromValve.UseVisualStyleBackColor = true;
            // 
            // _FormPipeAnalystSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(302, 173);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxSetting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormPipeAnalystSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormPipeAnalystSetting";
            this.Load += new System.EventHandler(this._FormTraceSingle_Load);
            this.m_groupBoxSetting.ResumeLayout(false);
            this.m_groupBoxSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #region 控件定义
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetting;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UILabel m_labelValveID;
        private SuperMap.Desktop.UI.UILabel m_labelAnalystType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxIsValve;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTraceDownFromValve;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTraceDownFromStop;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFindCriticalValve;
        #endregion 控件定义
    }
}
