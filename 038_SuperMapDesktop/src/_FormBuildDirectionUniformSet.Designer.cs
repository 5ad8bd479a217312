namespace SuperMap.Desktop
{
    partial class _FormBuildDirectionUniformSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.m_labelNodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxNodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.SuspendLayout();
            //
            // m_labelNodeType
            //
            this.m_labelNodeType.AutoSize = true;
            this.m_labelNodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeType.Location = new System.Drawing.Point(12, 15);
            this.m_labelNodeType.Name = "m_labelNodeType";
            this.m_labelNodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelNodeType.TabIndex = 0;
            this.m_labelNodeType.Text = "NodeType:";
            //
            // m_comboBoxNodeType
            //
            this.m_comboBoxNodeType.AutoDropDownHeight = false;
            this.m_comboBoxNodeType.AutoDropDownWidth = false;
            this.m_comboBoxNodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNodeType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxNodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeType.FormattingEnabled = true;
            this.m_comboBoxNodeType.Information = "";
            this.m_comboBoxNodeType.Location = new System.Drawing.Point(107, 12);
            this.m_comboBoxNodeType.Name = "m_comboBoxNodeType";
            this.m_comboBoxNodeType.Size = new System.Drawing.Size(151, 22);
            this.m_comboBoxNodeType.TabIndex = 1;
            this.m_comboBoxNodeType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxNodeType_SelectedIndexChanged);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(183, 47);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(102, 47);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            //
            // _FormBuildDirectionUniformSet
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(270, 82);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_comboBoxNodeType);
            this.Controls.Add(this.m_labelNodeType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBuildDirectionUniformSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormUniformSet";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelNodeType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNodeType;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
    }
}
