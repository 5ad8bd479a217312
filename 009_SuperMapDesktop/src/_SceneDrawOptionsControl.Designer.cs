namespace SuperMap.Desktop
{
    partial class _SceneDrawOptionsControl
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_checkBoxKeyBoardParameterInput = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxEditSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxEditSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxKeyBoardParameterInput
            // 
            this.m_checkBoxKeyBoardParameterInput.AutoSize = true;
            this.m_checkBoxKeyBoardParameterInput.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeyBoardParameterInput.Location = new System.Drawing.Point(12, 20);
            this.m_checkBoxKeyBoardParameterInput.Name = "m_checkBoxKeyBoardParameterInput";
            this.m_checkBoxKeyBoardParameterInput.Size = new System.Drawing.Size(156, 16);
            this.m_checkBoxKeyBoardParameterInput.TabIndex = 5;
            this.m_checkBoxKeyBoardParameterInput.Text = "ParameterEdit(Shift+P)";
            this.m_checkBoxKeyBoardParameterInput.UseVisualStyleBackColor = true;
            this.m_checkBoxKeyBoardParameterInput.CheckedChanged += new System.EventHandler(this.m_checkBoxKeyBoardParameterInput_CheckedChanged);
            // 
            // m_groupBoxEditSetting
            // 
            this.m_groupBoxEditSetting.Controls.Add(this.m_checkBoxKeyBoardParameterInput);
            this.m_groupBoxEditSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxEditSetting.Name = "m_groupBoxEditSetting";
            this.m_groupBoxEditSetting.Size = new System.Drawing.Size(170, 43);
            this.m_groupBoxEditSetting.TabIndex = 6;
            this.m_groupBoxEditSetting.TabStop = false;
            this.m_groupBoxEditSetting.Text = "EditSetting";
            // 
            // _SceneDrawOptionsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxEditSetting);
            this.Name = "_SceneDrawOptionsControl";
            this.Size = new System.Drawing.Size(176, 48);
            this.m_groupBoxEditSetting.ResumeLayout(false);
            this.m_groupBoxEditSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeyBoardParameterInput;
        private UI.UIGroupBox m_groupBoxEditSetting;
    }
}
