namespace SuperMap.Desktop
{
    partial class _FormLayer3DGridColorTable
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_buttonReverseSelect = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonDelete = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonInsert = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAddRange = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonAdd = new SuperMap.Desktop.UI.UIButton();
            this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_buttonDefault = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxColorScheme = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonReset = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonReverseSelect
            // 
            this.m_buttonReverseSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonReverseSelect.Location = new System.Drawing.Point(321, 234);
            this.m_buttonReverseSelect.Name = "m_buttonReverseSelect";
            this.m_buttonReverseSelect.Size = new System.Drawing.Size(75, 23);
            this.m_buttonReverseSelect.TabIndex = 8;
            this.m_buttonReverseSelect.Text = "Reverse";
            this.m_buttonReverseSelect.UseVisualStyleBackColor = true;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSelectAll.Location = new System.Drawing.Point(321, 205);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 7;
            this.m_buttonSelectAll.Text = "All";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDelete.Location = new System.Drawing.Point(321, 129);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDelete.TabIndex = 6;
            this.m_buttonDelete.Text = "Delete";
            this.m_buttonDelete.UseVisualStyleBackColor = true;
            // 
            // m_buttonInsert
            // 
            this.m_buttonInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonInsert.Location = new System.Drawing.Point(321, 100);
            this.m_buttonInsert.Name = "m_buttonInsert";
            this.m_buttonInsert.Size = new System.Drawing.Size(75, 23);
            this.m_buttonInsert.TabIndex = 5;
            this.m_buttonInsert.Text = "Insert";
            this.m_buttonInsert.UseVisualStyleBackColor = true;
            // 
            // m_buttonAddRange
            // 
            this.m_buttonAddRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonAddRange.Location = new System.Drawing.Point(321, 71);
            this.m_buttonAddRange.Name = "m_buttonAddRange";
            this.m_buttonAddRange.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAddRange.TabIndex = 4;
            this.m_buttonAddRange.Text = "AddRange";
            this.m_buttonAddRange.UseVisualStyleBackColor = true;
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonAdd.Location = new System.Drawing.Point(321, 42);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAdd.TabIndex = 3;
            this.m_buttonAdd.Text = "Add";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            // 
            // m_labelColorScheme
            // 
            this.m_labelColorScheme.AutoSize = true;
            this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorScheme.Location = new System.Drawing.Point(12, 13);
            this.m_labelColorScheme.Name = "m_labelColorScheme";
            this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
            this.m_labelColorScheme.TabIndex = 0;
            this.m_labelColorScheme.Text = "ColorScheme:";
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeColumns = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.Location = new System.Drawing.Point(12, 42);
            this.m_dataGridView.Name = "m_dataGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(291, 323);
            this.m_dataGridView.TabIndex = 13;
            this.m_dataGridView.TabStop = false;
            // 
            // m_buttonDefault
            // 
            this.m_buttonDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDefault.Location = new System.Drawing.Point(321, 9);
            this.m_buttonDefault.Name = "m_buttonDefault";
            this.m_buttonDefault.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDefault.TabIndex = 2;
            this.m_buttonDefault.Text = "Default";
            this.m_buttonDefault.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxColorScheme
            // 
            this.m_comboBoxColorScheme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorScheme.AutoDropDownHeight = false;
            this.m_comboBoxColorScheme.AutoDropDownWidth = false;
            this.m_comboBoxColorScheme.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxColorScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxColorScheme.DropDownHeight = 200;
            this.m_comboBoxColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorScheme.FormattingEnabled = true;
            this.m_comboBoxColorScheme.Information = "";
            this.m_comboBoxColorScheme.IntegralHeight = false;
            this.m_comboBoxColorScheme.Location = new System.Drawing.Point(100, 9);
            this.m_comboBoxColorScheme.Name = "m_comboBoxColorScheme";
            this.m_comboBoxColorScheme.SelectedColorScheme = null;
            this.m_comboBoxColorScheme.Size = new System.Drawing.Size(203, 22);
            this.m_comboBoxColorScheme.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(321, 312);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 7;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(321, 341);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonReset
            // 
            this.m_buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonReset.Location = new System.Drawing.Point(321, 158);
            this.m_buttonReset.Name = "m_buttonReset";
            this.m_buttonReset.Size = new System.Drawing.Size(75, 23);
            this.m_buttonReset.TabIndex = 14;
            this.m_buttonReset.Text = "Reset";
            this.m_buttonReset.UseVisualStyleBackColor = true;
            this.m_buttonReset.Click += new System.EventHandler(this.m_buttonReset_Click);
            // 
            // _FormLayer3DGridColorTable
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(409, 376);
            this.Controls.Add(this.m_buttonReset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonReverseSelect);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_buttonDelete);
            this.Controls.Add(this.m_buttonInsert);
            this.Controls.Add(this.m_buttonAddRange);
            this.Controls.Add(this.m_buttonAdd);
            this.Controls.Add(this.m_labelColorScheme);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_buttonDefault);
            this.Controls.Add(this.m_comboBoxColorScheme);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormLayer3DGridColorTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormLayer3DGridColorTable";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonReverseSelect;
        private SuperMap.Desktop.UI.UIButton m_buttonSelectAll;
        private SuperMap.Desktop.UI.UIButton m_buttonDelete;
        private SuperMap.Desktop.UI.UIButton m_buttonInsert;
        private SuperMap.Desktop.UI.UIButton m_buttonAddRange;
        private SuperMap.Desktop.UI.UIButton m_buttonAdd;
        private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIButton m_buttonDefault;
        private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorScheme;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonReset;
    }
}
