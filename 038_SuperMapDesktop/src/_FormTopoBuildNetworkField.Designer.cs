namespace SuperMap.Desktop
{
    partial class _FormTopoBuildNetworkField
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
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridViewSelectFields = new System.Windows.Forms.DataGridView();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_ColumnID = new SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn();
            this.m_ColumnDataSource = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_ColumnDataset = new SuperMap.Desktop.UI.DataGridViewImageAndTextColumn();
            this.m_ColumnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnFieldType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSelectFields)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(376, 296);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 1;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_dataGridViewSelectFields
            // 
            this.m_dataGridViewSelectFields.AllowUserToAddRows = false;
            this.m_dataGridViewSelectFields.AllowUserToDeleteRows = false;
            this.m_dataGridViewSelectFields.AllowUserToResizeRows = false;
            this.m_dataGridViewSelectFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewSelectFields.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewSelectFields.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewSelectFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewSelectFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnID,
            this.m_ColumnDataSource,
            this.m_ColumnDataset,
            this.m_ColumnField,
            this.m_ColumnFieldType});
            this.m_dataGridViewSelectFields.Location = new System.Drawing.Point(12, 12);
            this.m_dataGridViewSelectFields.Name = "m_dataGridViewSelectFields";
            this.m_dataGridViewSelectFields.RowHeadersVisible = false;
            this.m_dataGridViewSelectFields.RowTemplate.Height = 23;
            this.m_dataGridViewSelectFields.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewSelectFields.Size = new System.Drawing.Size(520, 275);
            this.m_dataGridViewSelectFields.TabIndex = 0;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(457, 296);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_ColumnID
            // 
            this.m_ColumnID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnID.HaveHeaderCheckBox = false;
            this.m_ColumnID.HeaderText = "";
            this.m_ColumnID.Name = "m_ColumnID";
            this.m_ColumnID.ReadOnly = true;
            // 
            // m_ColumnDataSource
            // 
            this.m_ColumnDataSource.HeaderText = "DataSource";
            this.m_ColumnDataSource.Name = "m_ColumnDataSource";
            this.m_ColumnDataSource.ReadOnly = true;
            // 
            // m_ColumnDataset
            // 
            this.m_ColumnDataset.HeaderText = "Dataset";
            this.m_ColumnDataset.Name = "m_ColumnDataset";
            this.m_ColumnDataset.ReadOnly = true;
            this.m_ColumnDataset.Width = 150;
            // 
            // m_ColumnField
            // 
            this.m_ColumnField.HeaderText = "Field";
            this.m_ColumnField.Name = "m_ColumnField";
            this.m_ColumnField.ReadOnly = true;
            this.m_ColumnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_ColumnFieldType
            // 
            this.m_ColumnFieldType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnFieldType.HeaderText = "FieldType";
            this.m_ColumnFieldType.Name = "m_ColumnFieldType";
            this.m_ColumnFieldType.ReadOnly = true;
            this.m_ColumnFieldType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormTopoBuildNetworkField
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(544, 331);
            this.Controls.Add(this.m_dataGridViewSelectFields);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTopoBuildNetworkField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormTopoBuildNetwork";
            this.Load += new System.EventHandler(this._FormTopoBuildNetworkField_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewSelectFields)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private System.Windows.Forms.DataGridView m_dataGridViewSelectFields;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.DataGridViewCheckBoxImageAndTextColumn m_ColumnID;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_ColumnDataSource;
        private SuperMap.Desktop.UI.DataGridViewImageAndTextColumn m_ColumnDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnField;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnFieldType;
    }
}
