namespace SuperMap.Desktop
{
    partial class FormCenterExport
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxOutputDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_textBoxOutputDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelOutputDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOutputDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            //
            // m_buttonOK
            //
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(162, 100);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            //
            // m_buttonCancel
            //
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(243, 100);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            //
            // m_groupBoxResult
            //
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxOutputDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_textBoxOutputDataset);
            this.m_groupBoxResult.Controls.Add(this.m_labelOutputDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_labelOutputDataset);
            this.m_groupBoxResult.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(306, 78);
            this.m_groupBoxResult.TabIndex = 0;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "ResultData";
            //
            // m_comboBoxOutputDatasource
            //
            this.m_comboBoxOutputDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOutputDatasource.AutoDropDownHeight = false;
            this.m_comboBoxOutputDatasource.AutoDropDownWidth = false;
            this.m_comboBoxOutputDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxOutputDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxOutputDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOutputDatasource.FormattingEnabled = true;
            this.m_comboBoxOutputDatasource.IncludeReadOnly = false;
            this.m_comboBoxOutputDatasource.Information = "";
            this.m_comboBoxOutputDatasource.Location = new System.Drawing.Point(101, 20);
            this.m_comboBoxOutputDatasource.Name = "m_comboBoxOutputDatasource";
            this.m_comboBoxOutputDatasource.Size = new System.Drawing.Size(199, 22);
            this.m_comboBoxOutputDatasource.TabIndex = 1;
            this.m_comboBoxOutputDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxOutputDatasource_SelectedIndexChanged);
            //
            // m_textBoxOutputDataset
            //
            this.m_textBoxOutputDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxOutputDataset.ComboboxDatasource = null;
            this.m_textBoxOutputDataset.Datasoruce = null;
            this.m_textBoxOutputDataset.Location = new System.Drawing.Point(101, 48);
            this.m_textBoxOutputDataset.Name = "m_textBoxOutputDataset";
            this.m_textBoxOutputDataset.Size = new System.Drawing.Size(199, 21);
            this.m_textBoxOutputDataset.TabIndex = 3;
            //
            // m_labelOutputDatasource
            //
            this.m_labelOutputDatasource.AutoSize = true;
            this.m_labelOutputDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOutputDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelOutputDatasource.Name = "m_labelOutputDatasource";
            this.m_labelOutputDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelOutputDatasource.TabIndex = 0;
            this.m_labelOutputDatasource.Text = "datasource:";
            //
            // m_labelOutputDataset
            //
            this.m_labelOutputDataset.AutoSize = true;
            this.m_labelOutputDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOutputDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelOutputDataset.Name = "m_labelOutputDataset";
            this.m_labelOutputDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelOutputDataset.TabIndex = 2;
            this.m_labelOutputDataset.Text = "Result:";
            //
            // FormCenterExport
            //
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(330, 135);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCenterExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "FormCenterExport";
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxOutputDatasource;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxOutputDataset;
        private SuperMap.Desktop.UI.UILabel m_labelOutputDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelOutputDataset;
    }
}
