namespace SuperMap.Desktop
{
    partial class _FormLoadDatasourceStruct
    {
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelObjectDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxObjectDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxKeepDSProjection = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCopyStructOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonMode = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxAdvance = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonSelectInvert = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewDataset = new System.Windows.Forms.DataGridView();
            this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_ColumnSequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnState = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_ColumnSourceDT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnObjectDT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxAdvance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelObjectDatasource
            // 
            this.m_labelObjectDatasource.AutoSize = true;
            this.m_labelObjectDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelObjectDatasource.Location = new System.Drawing.Point(12, 40);
            this.m_labelObjectDatasource.Name = "m_labelObjectDatasource";
            this.m_labelObjectDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelObjectDatasource.TabIndex = 2;
            this.m_labelObjectDatasource.Text = "DataSource:";
            // 
            // m_comboBoxObjectDatasource
            // 
            this.m_comboBoxObjectDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxObjectDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxObjectDatasource.FormattingEnabled = true;
            this.m_comboBoxObjectDatasource.IncludeReadOnly = false;
            this.m_comboBoxObjectDatasource.Location = new System.Drawing.Point(116, 37);
            this.m_comboBoxObjectDatasource.Name = "m_comboBoxObjectDatasource";
            this.m_comboBoxObjectDatasource.Size = new System.Drawing.Size(298, 22);
            this.m_comboBoxObjectDatasource.TabIndex = 3;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonOK.Location = new System.Drawing.Point(254, 313);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "ok";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(335, 313);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxKeepDSProjection
            // 
            this.m_checkBoxKeepDSProjection.AutoSize = true;
            this.m_checkBoxKeepDSProjection.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxKeepDSProjection.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Prompt;
            this.m_checkBoxKeepDSProjection.InformationText = "";
            this.m_checkBoxKeepDSProjection.Location = new System.Drawing.Point(14, 71);
            this.m_checkBoxKeepDSProjection.Name = "m_checkBoxKeepDSProjection";
            this.m_checkBoxKeepDSProjection.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxKeepDSProjection.TabIndex = 4;
            this.m_checkBoxKeepDSProjection.Text = "Keep Object DS Projection";
            this.m_checkBoxKeepDSProjection.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCopyStructOnly
            // 
            this.m_checkBoxCopyStructOnly.AutoSize = true;
            this.m_checkBoxCopyStructOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCopyStructOnly.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Prompt;
            this.m_checkBoxCopyStructOnly.InformationText = "";
            this.m_checkBoxCopyStructOnly.Location = new System.Drawing.Point(14, 93);
            this.m_checkBoxCopyStructOnly.Name = "m_checkBoxCopyStructOnly";
            this.m_checkBoxCopyStructOnly.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxCopyStructOnly.TabIndex = 5;
            this.m_checkBoxCopyStructOnly.Text = "Copy Data";
            this.m_checkBoxCopyStructOnly.UseVisualStyleBackColor = true;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(12, 14);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "DataSource:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(116, 11);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(298, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_buttonMode
            // 
            this.m_buttonMode.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_buttonMode.Location = new System.Drawing.Point(14, 313);
            this.m_buttonMode.Name = "m_buttonMode";
            this.m_buttonMode.Size = new System.Drawing.Size(75, 23);
            this.m_buttonMode.TabIndex = 7;
            this.m_buttonMode.Text = "Advance >>";
            this.m_buttonMode.UseVisualStyleBackColor = true;
            this.m_buttonMode.Click += new System.EventHandler(this.m_buttonMode_Click);
            // 
            // m_groupBoxAdvance
            // 
            this.m_groupBoxAdvance.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAdvance.Controls.Add(this.m_buttonSelectInvert);
            this.m_groupBoxAdvance.Controls.Add(this.m_dataGridViewDataset);
            this.m_groupBoxAdvance.Controls.Add(this.m_buttonSelectAll);
            this.m_groupBoxAdvance.Location = new System.Drawing.Point(10, 115);
            this.m_groupBoxAdvance.Name = "m_groupBoxAdvance";
            this.m_groupBoxAdvance.Size = new System.Drawing.Size(404, 189);
            this.m_groupBoxAdvance.TabIndex = 6;
            this.m_groupBoxAdvance.TabStop = false;
            this.m_groupBoxAdvance.Text = "Advance";
            // 
            // m_buttonSelectInvert
            // 
            this.m_buttonSelectInvert.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonSelectInvert.Location = new System.Drawing.Point(325, 49);
            this.m_buttonSelectInvert.Name = "m_buttonSelectInvert";
            this.m_buttonSelectInvert.Size = new System.Drawing.Size(67, 23);
            this.m_buttonSelectInvert.TabIndex = 2;
            this.m_buttonSelectInvert.Text = "SelectInvert";
            this.m_buttonSelectInvert.UseVisualStyleBackColor = true;
            this.m_buttonSelectInvert.Click += new System.EventHandler(this.m_buttonSelectInvert_Click);
            // 
            // m_dataGridViewDataset
            // 
            this.m_dataGridViewDataset.AllowUserToAddRows = false;
            this.m_dataGridViewDataset.AllowUserToDeleteRows = false;
            this.m_dataGridViewDataset.AllowUserToOrderColumns = true;
            this.m_dataGridViewDataset.AllowUserToResizeRows = false;
            this.m_dataGridViewDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewDataset.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDataset.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDataset.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDataset.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnSequence,
            this.m_ColumnState,
            this.m_ColumnSourceDT,
            this.m_ColumnObjectDT});
            this.m_dataGridViewDataset.Location = new System.Drawing.Point(6, 20);
            this.m_dataGridViewDataset.Name = "m_dataGridViewDataset";
            this.m_dataGridViewDataset.RowHeadersVisible = false;
            this.m_dataGridViewDataset.RowTemplate.Height = 23;
            this.m_dataGridViewDataset.Size = new System.Drawing.Size(313, 163);
            this.m_dataGridViewDataset.TabIndex = 0;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonSelectAll.Location = new System.Drawing.Point(325, 20);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(67, 23);
            this.m_buttonSelectAll.TabIndex = 1;
            this.m_buttonSelectAll.Text = "SelectALL";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_ColumnSequence
            // 
            this.m_ColumnSequence.HeaderText = "Sequence";
            this.m_ColumnSequence.Name = "m_ColumnSequence";
            this.m_ColumnSequence.ReadOnly = true;
            this.m_ColumnSequence.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnSequence.Width = 45;
            // 
            // m_ColumnState
            // 
            this.m_ColumnState.HeaderText = "State";
            this.m_ColumnState.Name = "m_ColumnState";
            this.m_ColumnState.Width = 45;
            // 
            // m_ColumnSourceDT
            // 
            this.m_ColumnSourceDT.HeaderText = "SourceDT";
            this.m_ColumnSourceDT.Name = "m_ColumnSourceDT";
            this.m_ColumnSourceDT.ReadOnly = true;
            this.m_ColumnSourceDT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnSourceDT.Width = 105;
            // 
            // m_ColumnObjectDT
            // 
            this.m_ColumnObjectDT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnObjectDT.HeaderText = "ObjectDT";
            this.m_ColumnObjectDT.Name = "m_ColumnObjectDT";
            this.m_ColumnObjectDT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormLoadDatasourceStruct
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(426, 348);
            this.Controls.Add(this.m_groupBoxAdvance);
            this.Controls.Add(this.m_buttonMode);
            this.Controls.Add(this.m_checkBoxCopyStructOnly);
            this.Controls.Add(this.m_checkBoxKeepDSProjection);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxSourceDatasource);
            this.Controls.Add(this.m_comboBoxObjectDatasource);
            this.Controls.Add(this.m_labelSourceDatasource);
            this.Controls.Add(this.m_labelObjectDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLoadDatasourceStruct";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormCopyDatasource";
            this.Load += new System.EventHandler(this._FormLoadDatasourceStruct_Load);
            this.m_groupBoxAdvance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDataset)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }




        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelObjectDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxObjectDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxKeepDSProjection;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxCopyStructOnly;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UIButton m_buttonMode;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAdvance;
        private SuperMap.Desktop.UI.UIButton m_buttonSelectInvert;
        private System.Windows.Forms.DataGridView m_dataGridViewDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonSelectAll;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSequence;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_ColumnState;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnSourceDT;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnObjectDT;
    }
}
