namespace SuperMap.Desktop
{
    partial class _FormVersionReconcileSetting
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
            this.m_labelTargetVersion = new System.Windows.Forms.Label();
            this.m_comboBoxTargetVersion = new System.Windows.Forms.ComboBox();
            this.m_groupBoxConflictOption = new System.Windows.Forms.GroupBox();
            this.m_radioButtonCommon = new System.Windows.Forms.RadioButton();
            this.m_radioButtonCurrent = new System.Windows.Forms.RadioButton();
            this.m_radioButtonTarget = new System.Windows.Forms.RadioButton();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancle = new System.Windows.Forms.Button();
            this.m_groupBoxConflictOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelTargetVersion
            // 
            this.m_labelTargetVersion.AutoSize = true;
            this.m_labelTargetVersion.Location = new System.Drawing.Point(12, 9);
            this.m_labelTargetVersion.Name = "m_labelTargetVersion";
            this.m_labelTargetVersion.Size = new System.Drawing.Size(59, 12);
            this.m_labelTargetVersion.TabIndex = 0;
            this.m_labelTargetVersion.Text = "目标版本:";
            // 
            // m_comboBoxTargetVersion
            // 
            this.m_comboBoxTargetVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetVersion.FormattingEnabled = true;
            this.m_comboBoxTargetVersion.Location = new System.Drawing.Point(77, 6);
            this.m_comboBoxTargetVersion.Name = "m_comboBoxTargetVersion";
            this.m_comboBoxTargetVersion.Size = new System.Drawing.Size(149, 20);
            this.m_comboBoxTargetVersion.TabIndex = 1;
            // 
            // m_groupBoxConflictOption
            // 
            this.m_groupBoxConflictOption.Controls.Add(this.m_radioButtonCommon);
            this.m_groupBoxConflictOption.Controls.Add(this.m_radioButtonCurrent);
            this.m_groupBoxConflictOption.Controls.Add(this.m_radioButtonTarget);
            this.m_groupBoxConflictOption.Location = new System.Drawing.Point(14, 32);
            this.m_groupBoxConflictOption.Name = "m_groupBoxConflictOption";
            this.m_groupBoxConflictOption.Size = new System.Drawing.Size(212, 87);
            this.m_groupBoxConflictOption.TabIndex = 2;
            this.m_groupBoxConflictOption.TabStop = false;
            this.m_groupBoxConflictOption.Text = "冲突处理方式";
            // 
            // m_radioButtonCommon
            // 
            this.m_radioButtonCommon.AutoSize = true;
            this.m_radioButtonCommon.Location = new System.Drawing.Point(17, 64);
            this.m_radioButtonCommon.Name = "m_radioButtonCommon";
            this.m_radioButtonCommon.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonCommon.TabIndex = 0;
            this.m_radioButtonCommon.TabStop = true;
            this.m_radioButtonCommon.Text = "以原始版本为准";
            this.m_radioButtonCommon.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonCurrent
            // 
            this.m_radioButtonCurrent.AutoSize = true;
            this.m_radioButtonCurrent.Location = new System.Drawing.Point(17, 42);
            this.m_radioButtonCurrent.Name = "m_radioButtonCurrent";
            this.m_radioButtonCurrent.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonCurrent.TabIndex = 0;
            this.m_radioButtonCurrent.TabStop = true;
            this.m_radioButtonCurrent.Text = "以当前版本为准";
            this.m_radioButtonCurrent.UseVisualStyleBackColor = true;
            // 
            // m_radioButtonTarget
            // 
            this.m_radioButtonTarget.AutoSize = true;
            this.m_radioButtonTarget.Location = new System.Drawing.Point(17, 20);
            this.m_radioButtonTarget.Name = "m_radioButtonTarget";
            this.m_radioButtonTarget.Size = new System.Drawing.Size(107, 16);
            this.m_radioButtonTarget.TabIndex = 0;
            this.m_radioButtonTarget.TabStop = true;
            this.m_radioButtonTarget.Text = "以目标版本为准";
            this.m_radioButtonTarget.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(70, 125);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancle
            // 
            this.m_buttonCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancle.Location = new System.Drawing.Point(151, 125);
            this.m_buttonCancle.Name = "m_buttonCancle";
            this.m_buttonCancle.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancle.TabIndex = 3;
            this.m_buttonCancle.Text = "取消";
            this.m_buttonCancle.UseVisualStyleBackColor = true;
            this.m_buttonCancle.Click += new System.EventHandler(this.m_buttonCancle_Click);
            // 
            // _FormVersionReconcileSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancle;
            this.ClientSize = new System.Drawing.Size(238, 153);
            this.Controls.Add(this.m_buttonCancle);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxConflictOption);
            this.Controls.Add(this.m_comboBoxTargetVersion);
            this.Controls.Add(this.m_labelTargetVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormVersionReconcileSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "版本协调设置";
            this.Load += new System.EventHandler(this._FormVersionReconcileSetting_Load);
            this.m_groupBoxConflictOption.ResumeLayout(false);
            this.m_groupBoxConflictOption.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_labelTargetVersion;
        private System.Windows.Forms.ComboBox m_comboBoxTargetVersion;
        private System.Windows.Forms.GroupBox m_groupBoxConflictOption;
        private System.Windows.Forms.RadioButton m_radioButtonCommon;
        private System.Windows.Forms.RadioButton m_radioButtonCurrent;
        private System.Windows.Forms.RadioButton m_radioButtonTarget;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancle;
    }
}
