namespace SuperMap.Desktop
{
    partial class _FormTabularGoTo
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.m_labelCurrentRow = new UI.UILabel();
            this.m_textBoxCurrentRow = new UI.UITextBox();
            this.m_numericUpDownRelativeRow = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownAbsoluteRow = new System.Windows.Forms.NumericUpDown();
            this.m_textBoxFilter = new UI.UITextBox();
            this.m_buttonFilter = new UI.UIButton();
            this.m_buttonYes = new UI.UIButton();
            this.m_buttonCancel = new UI.UIButton();
            this.m_textBoxRelativeRow = new UI.UITextBox();
            this.m_textBoxAbsoluteRow = new UI.UITextBox();
            this.m_radioButtonRelativeRow = new UI.UIRadioButton();
            this.m_radioButtonAbsoluteRow = new UI.UIRadioButton();
            this.m_radioButtonFilter = new UI.UIRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRelativeRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAbsoluteRow)).BeginInit();
            this.SuspendLayout();

            // m_labelCurrentRow
            this.m_labelCurrentRow.AutoSize = true;
            this.m_labelCurrentRow.Location = new System.Drawing.Point(14, 8);
            this.m_labelCurrentRow.Name = "m_labelCurrentRow";
            this.m_labelCurrentRow.Size = new System.Drawing.Size(71, 12);
            this.m_labelCurrentRow.TabIndex = 0;
            this.m_labelCurrentRow.Text = "CurrentRow:";

            // m_textBoxCurrentRow
            this.m_textBoxCurrentRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxCurrentRow.Location = new System.Drawing.Point(121, 6);
            this.m_textBoxCurrentRow.Name = "m_textBoxCurrentRow";
            this.m_textBoxCurrentRow.ReadOnly = true;
            this.m_textBoxCurrentRow.Size = new System.Drawing.Size(285, 21);
            this.m_textBoxCurrentRow.TabIndex = 1;

            // m_numericUpDownRelativeRow
            this.m_numericUpDownRelativeRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRelativeRow.Location = new System.Drawing.Point(121, 30);
            this.m_numericUpDownRelativeRow.Name = "m_numericUpDownRelativeRow";
            this.m_numericUpDownRelativeRow.Size = new System.Drawing.Size(151, 21);
            this.m_numericUpDownRelativeRow.TabIndex = 3;

            // m_numericUpDownAbsoluteRow
            this.m_numericUpDownAbsoluteRow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
              | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownAbsoluteRow.Location = new System.Drawing.Point(121, 54);
            this.m_numericUpDownAbsoluteRow.Name = "m_numericUpDownAbsoluteRow";
            this.m_numericUpDownAbsoluteRow.Size = new System.Drawing.Size(151, 21);
            this.m_numericUpDownAbsoluteRow.TabIndex = 6;

            // m_textBoxFilter
            this.m_textBoxFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilter.Location = new System.Drawing.Point(121, 78);
            this.m_textBoxFilter.Name = "m_textBoxFilter";
            this.m_textBoxFilter.Size = new System.Drawing.Size(247, 21);
            this.m_textBoxFilter.TabIndex = 9;

            // m_buttonFilter
            this.m_buttonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFilter.Location = new System.Drawing.Point(374, 78);
            this.m_buttonFilter.Name = "m_buttonFilter";
            this.m_buttonFilter.Size = new System.Drawing.Size(32, 21);
            this.m_buttonFilter.TabIndex = 10;
            this.m_buttonFilter.Text = "...";
            this.m_buttonFilter.UseVisualStyleBackColor = true;
            this.m_buttonFilter.Click += new System.EventHandler(this.m_buttonFilter_Click);

            // m_buttonYes
            this.m_buttonYes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonYes.Location = new System.Drawing.Point(251, 107);
            this.m_buttonYes.Name = "m_buttonYes";
            this.m_buttonYes.Size = new System.Drawing.Size(75, 21);
            this.m_buttonYes.TabIndex = 11;
            this.m_buttonYes.Text = "GoTo";
            this.m_buttonYes.UseVisualStyleBackColor = true;
            this.m_buttonYes.Click += new System.EventHandler(this.m_buttonOK_Click);

            // m_buttonCancel
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(331, 107);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 21);
            this.m_buttonCancel.TabIndex = 12;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;

            // m_textBoxRelativeRow
            this.m_textBoxRelativeRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRelativeRow.Location = new System.Drawing.Point(278, 29);
            this.m_textBoxRelativeRow.Name = "m_textBoxRelativeRow";
            this.m_textBoxRelativeRow.ReadOnly = true;
            this.m_textBoxRelativeRow.Size = new System.Drawing.Size(128, 21);
            this.m_textBoxRelativeRow.TabIndex = 4;

            // m_textBoxAbsoluteRow
            this.m_textBoxAbsoluteRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAbsoluteRow.Location = new System.Drawing.Point(278, 54);
            this.m_textBoxAbsoluteRow.Name = "m_textBoxAbsoluteRow";
            this.m_textBoxAbsoluteRow.ReadOnly = true;
            this.m_textBoxAbsoluteRow.Size = new System.Drawing.Size(128, 21);
            this.m_textBoxAbsoluteRow.TabIndex = 7;

            // m_radioButtonRelativeRow
            this.m_radioButtonRelativeRow.AutoSize = true;
            this.m_radioButtonRelativeRow.Location = new System.Drawing.Point(12, 29);
            this.m_radioButtonRelativeRow.Name = "m_radioButtonRelativeRow";
            this.m_radioButtonRelativeRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_radioButtonRelativeRow.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonRelativeRow.TabIndex = 2;
            this.m_radioButtonRelativeRow.TabStop = true;
            this.m_radioButtonRelativeRow.Text = "RelativeRow";
            this.m_radioButtonRelativeRow.UseVisualStyleBackColor = true;
            this.m_radioButtonRelativeRow.CheckedChanged += new System.EventHandler(this.m_radioButtonRelativeRow_CheckedChanged);

            // m_radioButtonAbsoluteRow
            this.m_radioButtonAbsoluteRow.AutoSize = true;
            this.m_radioButtonAbsoluteRow.Location = new System.Drawing.Point(12, 54);
            this.m_radioButtonAbsoluteRow.Name = "m_radioButtonAbsoluteRow";
            this.m_radioButtonAbsoluteRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_radioButtonAbsoluteRow.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonAbsoluteRow.TabIndex = 5;
            this.m_radioButtonAbsoluteRow.TabStop = true;
            this.m_radioButtonAbsoluteRow.Text = "AbsoluteRow";
            this.m_radioButtonAbsoluteRow.UseVisualStyleBackColor = true;
            this.m_radioButtonAbsoluteRow.CheckedChanged += new System.EventHandler(this.m_radioButtonAbsoluteRow_CheckedChanged);

            // m_radioButtonFilter
            this.m_radioButtonFilter.AutoSize = true;
            this.m_radioButtonFilter.Location = new System.Drawing.Point(12, 78);
            this.m_radioButtonFilter.Name = "m_radioButtonFilter";
            this.m_radioButtonFilter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_radioButtonFilter.Size = new System.Drawing.Size(59, 16);
            this.m_radioButtonFilter.TabIndex = 8;
            this.m_radioButtonFilter.TabStop = true;
            this.m_radioButtonFilter.Text = "Filter";
            this.m_radioButtonFilter.UseVisualStyleBackColor = true;
            this.m_radioButtonFilter.CheckedChanged += new System.EventHandler(this.m_radioButtonFilter_CheckedChanged);

            // _FormTabularGoTo
            this.AcceptButton = this.m_buttonYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(418, 133);
            this.Controls.Add(this.m_radioButtonFilter);
            this.Controls.Add(this.m_radioButtonAbsoluteRow);
            this.Controls.Add(this.m_radioButtonRelativeRow);
            this.Controls.Add(this.m_textBoxAbsoluteRow);
            this.Controls.Add(this.m_textBoxRelativeRow);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonYes);
            this.Controls.Add(this.m_buttonFilter);
            this.Controls.Add(this.m_textBoxFilter);
            this.Controls.Add(this.m_numericUpDownAbsoluteRow);
            this.Controls.Add(this.m_numericUpDownRelativeRow);
            this.Controls.Add(this.m_textBoxCurrentRow);
            this.Controls.Add(this.m_labelCurrentRow);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(424, 165);
            this.Name = "_FormTabularGoTo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormTabularGoTo";
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRelativeRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownAbsoluteRow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private UI.UILabel m_labelCurrentRow;
        private UI.UITextBox m_textBoxCurrentRow;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRelativeRow;
        private System.Windows.Forms.NumericUpDown m_numericUpDownAbsoluteRow;
        private UI.UITextBox m_textBoxFilter;
        private UI.UIButton m_buttonFilter;
        private UI.UIButton m_buttonYes;
        private UI.UIButton m_buttonCancel;
        private UI.UITextBox m_textBoxRelativeRow;
        private UI.UITextBox m_textBoxAbsoluteRow;
        private UI.UIRadioButton m_radioButtonRelativeRow;
        private UI.UIRadioButton m_radioButtonAbsoluteRow;
        private UI.UIRadioButton m_radioButtonFilter;
    }
}
