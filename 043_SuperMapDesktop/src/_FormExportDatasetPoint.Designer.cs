namespace SuperMap.Desktop
{
    partial class _FormExportDatasetPoint
    {
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFieldAddHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxSeparator = new System.Windows.Forms.PictureBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxFieldAddHeight = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelViewAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRadius = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxViewRadius = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxStartAngle = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxViewAngle = new SuperMap.Desktop.UI.UITextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 8;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(114, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(208, 20);
            this.m_comboBoxDatasource.TabIndex = 0;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 9;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_labelFieldAddHeight
            // 
            this.m_labelFieldAddHeight.AutoSize = true;
            this.m_labelFieldAddHeight.Location = new System.Drawing.Point(12, 68);
            this.m_labelFieldAddHeight.Name = "m_labelFieldAddHeight";
            this.m_labelFieldAddHeight.Size = new System.Drawing.Size(83, 12);
            this.m_labelFieldAddHeight.TabIndex = 10;
            this.m_labelFieldAddHeight.Text = "附加高程字段:";
            // 
            // m_pictureBoxSeparator
            // 
            this.m_pictureBoxSeparator.BackColor = System.Drawing.SystemColors.ControlDark;
            this.m_pictureBoxSeparator.Location = new System.Drawing.Point(14, 173);
            this.m_pictureBoxSeparator.Name = "m_pictureBoxSeparator";
            this.m_pictureBoxSeparator.Size = new System.Drawing.Size(306, 1);
            this.m_pictureBoxSeparator.TabIndex = 10;
            this.m_pictureBoxSeparator.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Enabled = false;
            this.m_buttonOK.Location = new System.Drawing.Point(166, 180);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 6;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(247, 180);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 7;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(114, 38);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxDataset.TabIndex = 1;
            // 
            // m_textBoxFieldAddHeight
            // 
            this.m_textBoxFieldAddHeight.Location = new System.Drawing.Point(114, 65);
            this.m_textBoxFieldAddHeight.Name = "m_textBoxFieldAddHeight";
            this.m_textBoxFieldAddHeight.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxFieldAddHeight.TabIndex = 2;
            // 
            // m_labelViewAngle
            // 
            this.m_labelViewAngle.AutoSize = true;
            this.m_labelViewAngle.Location = new System.Drawing.Point(12, 149);
            this.m_labelViewAngle.Name = "m_labelViewAngle";
            this.m_labelViewAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelViewAngle.TabIndex = 13;
            this.m_labelViewAngle.Text = "观测角度字段:";
            // 
            // m_labelRadius
            // 
            this.m_labelRadius.AutoSize = true;
            this.m_labelRadius.Location = new System.Drawing.Point(12, 95);
            this.m_labelRadius.Name = "m_labelRadius";
            this.m_labelRadius.Size = new System.Drawing.Size(83, 12);
            this.m_labelRadius.TabIndex = 11;
            this.m_labelRadius.Text = "观测半径字段:";
            // 
            // m_labelStartAngle
            // 
            this.m_labelStartAngle.AutoSize = true;
            this.m_labelStartAngle.Location = new System.Drawing.Point(12, 122);
            this.m_labelStartAngle.Name = "m_labelStartAngle";
            this.m_labelStartAngle.Size = new System.Drawing.Size(83, 12);
            this.m_labelStartAngle.TabIndex = 12;
            this.m_labelStartAngle.Text = "起始角度字段:";
            // 
            // m_textBoxViewRadius
            // 
            this.m_textBoxViewRadius.Location = new System.Drawing.Point(114, 92);
            this.m_textBoxViewRadius.Name = "m_textBoxViewRadius";
            this.m_textBoxViewRadius.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxViewRadius.TabIndex = 3;
            // 
            // m_textBoxStartAngle
            // 
            this.m_textBoxStartAngle.Location = new System.Drawing.Point(114, 119);
            this.m_textBoxStartAngle.Name = "m_textBoxStartAngle";
            this.m_textBoxStartAngle.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxStartAngle.TabIndex = 4;
            // 
            // m_textBoxViewAngle
            // 
            this.m_textBoxViewAngle.Location = new System.Drawing.Point(114, 146);
            this.m_textBoxViewAngle.Name = "m_textBoxViewAngle";
            this.m_textBoxViewAngle.Size = new System.Drawing.Size(208, 21);
            this.m_textBoxViewAngle.TabIndex = 5;
            // 
            // _FormExportDatasetPoint
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(338, 217);
            this.Controls.Add(this.m_labelViewAngle);
            this.Controls.Add(this.m_labelRadius);
            this.Controls.Add(this.m_labelStartAngle);
            this.Controls.Add(this.m_textBoxViewAngle);
            this.Controls.Add(this.m_textBoxStartAngle);
            this.Controls.Add(this.m_textBoxViewRadius);
            this.Controls.Add(this.m_textBoxFieldAddHeight);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_pictureBoxSeparator);
            this.Controls.Add(this.m_labelFieldAddHeight);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormExportDatasetPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出点数据集";
            this.Load += new System.EventHandler(this._FormExportDatasetPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxSeparator)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelFieldAddHeight;
        private System.Windows.Forms.PictureBox m_pictureBoxSeparator;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDataset;
        private SuperMap.Desktop.UI.UITextBox m_textBoxFieldAddHeight;
        private SuperMap.Desktop.UI.UILabel m_labelViewAngle;
        private SuperMap.Desktop.UI.UILabel m_labelRadius;
        private SuperMap.Desktop.UI.UILabel m_labelStartAngle;
        private SuperMap.Desktop.UI.UITextBox m_textBoxViewRadius;
        private SuperMap.Desktop.UI.UITextBox m_textBoxStartAngle;
        private SuperMap.Desktop.UI.UITextBox m_textBoxViewAngle;

    }
}
