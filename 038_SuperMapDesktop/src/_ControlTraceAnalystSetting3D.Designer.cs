namespace SuperMap.Desktop
{
    partial class _ControlTraceAnalystSetting3D
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UILabel m_labelFactorType;
        private SuperMap.Desktop.UI.UILabel m_labelAnalystType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFactorType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAnalystType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFactorID;
        private SuperMap.Desktop.UI.UILabel m_labelFactorID;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxDirectionValid;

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
            this.m_labelFactorType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelAnalystType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxFactorType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxAnalystType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxFactorID = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFactorID = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxDirectionValid = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelFactorType
            // 
            this.m_labelFactorType.AutoSize = true;
            this.m_labelFactorType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFactorType.Location = new System.Drawing.Point(4, 4);
            this.m_labelFactorType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelFactorType.Name = "m_labelFactorType";
            this.m_labelFactorType.Size = new System.Drawing.Size(55, 15);
            this.m_labelFactorType.TabIndex = 0;
            this.m_labelFactorType.Text = "Factor";
            // 
            // m_labelAnalystType
            // 
            this.m_labelAnalystType.AutoSize = true;
            this.m_labelAnalystType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelAnalystType.Location = new System.Drawing.Point(4, 70);
            this.m_labelAnalystType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelAnalystType.Name = "m_labelAnalystType";
            this.m_labelAnalystType.Size = new System.Drawing.Size(95, 15);
            this.m_labelAnalystType.TabIndex = 2;
            this.m_labelAnalystType.Text = "AnalystType";
            // 
            // m_comboBoxFactorType
            // 
            this.m_comboBoxFactorType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxFactorType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFactorType.FormattingEnabled = true;
            this.m_comboBoxFactorType.Location = new System.Drawing.Point(119, 0);
            this.m_comboBoxFactorType.Margin = new System.Windows.Forms.Padding(4);
            this.m_comboBoxFactorType.Name = "m_comboBoxFactorType";
            this.m_comboBoxFactorType.Size = new System.Drawing.Size(228, 23);
            this.m_comboBoxFactorType.TabIndex = 3;
            this.m_comboBoxFactorType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFactorType_SelectedIndexChanged);
            // 
            // m_comboBoxAnalystType
            // 
            this.m_comboBoxAnalystType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAnalystType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAnalystType.FormattingEnabled = true;
            this.m_comboBoxAnalystType.Location = new System.Drawing.Point(119, 66);
            this.m_comboBoxAnalystType.Margin = new System.Windows.Forms.Padding(4);
            this.m_comboBoxAnalystType.Name = "m_comboBoxAnalystType";
            this.m_comboBoxAnalystType.Size = new System.Drawing.Size(228, 23);
            this.m_comboBoxAnalystType.TabIndex = 4;
            this.m_comboBoxAnalystType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAnalystType_SelectedIndexChanged);
            // 
            // m_textBoxFactorID
            // 
            this.m_textBoxFactorID.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxFactorID.DecimalDigits = 22;
            this.m_textBoxFactorID.Enabled = false;
            this.m_textBoxFactorID.Location = new System.Drawing.Point(119, 32);
            this.m_textBoxFactorID.Margin = new System.Windows.Forms.Padding(4);
            this.m_textBoxFactorID.Name = "m_textBoxFactorID";
            this.m_textBoxFactorID.Size = new System.Drawing.Size(228, 25);
            this.m_textBoxFactorID.TabIndex = 6;
            this.m_textBoxFactorID.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFactorID.Value = 0D;
            // 
            // m_labelFactorID
            // 
            this.m_labelFactorID.AutoSize = true;
            this.m_labelFactorID.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFactorID.Location = new System.Drawing.Point(4, 36);
            this.m_labelFactorID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_labelFactorID.Name = "m_labelFactorID";
            this.m_labelFactorID.Size = new System.Drawing.Size(71, 15);
            this.m_labelFactorID.TabIndex = 7;
            this.m_labelFactorID.Text = "FactorID";
            // 
            // m_checkBoxDirectionValid
            // 
            this.m_checkBoxDirectionValid.AutoSize = true;
            this.m_checkBoxDirectionValid.Visible = true;
            this.m_checkBoxDirectionValid.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDirectionValid.Location = new System.Drawing.Point(7, 108);
            this.m_checkBoxDirectionValid.Name = "m_checkBoxDirectionValid";
            this.m_checkBoxDirectionValid.Size = new System.Drawing.Size(229, 19);
            this.m_checkBoxDirectionValid.TabIndex = 8;
            this.m_checkBoxDirectionValid.Text = "isUncertainDirectionValid";
            this.m_checkBoxDirectionValid.UseVisualStyleBackColor = false;
            this.m_checkBoxDirectionValid.CheckedChanged += new System.EventHandler(this.m_checkBoxDirectionValid_CheckedChanged);
            // 
            // _ControlTraceAnalystSetting3D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_checkBoxDirectionValid);
            this.Controls.Add(this.m_labelFactorID);
            this.Controls.Add(this.m_textBoxFactorID);
            this.Controls.Add(this.m_comboBoxAnalystType);
            this.Controls.Add(this.m_comboBoxFactorType);
            this.Controls.Add(this.m_labelAnalystType);
            this.Controls.Add(this.m_labelFactorType);
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "_ControlTraceAnalystSetting3D";
            this.Size = new System.Drawing.Size(359, 130);
            this.Load += new System.EventHandler(this._ControlTraceAnalystSetting3D_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
