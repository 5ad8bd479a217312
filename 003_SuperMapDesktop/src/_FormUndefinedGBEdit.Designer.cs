namespace SuperMap.Desktop
{
    partial class _FormUndefinedGBEdit
    {
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnGB;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataScale;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFeatureType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnFeatureName;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnFeatureClass;
        private System.Windows.Forms.DataGridViewImageColumn m_columnSymbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStripSymbol;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemEdit;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemImport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_columnGB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataScale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFeatureType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFeatureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFeatureClass = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnSymbol = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_contextMenuStripSymbol = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_contextMenuStripSymbol.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(585, 380);
            this.m_buttonCancel.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(68, 22);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(513, 380);
            this.m_buttonOK.Margin = new System.Windows.Forms.Padding(2);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(68, 22);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnGB,
            this.m_columnDataScale,
            this.m_columnFeatureType,
            this.m_columnFeatureName,
            this.m_columnFeatureClass,
            this.m_columnSymbol});
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(11, 12);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(641, 363);
            this.m_dataGridView.TabIndex = 6;
            // 
            // m_columnGB
            // 
            this.m_columnGB.HeaderText = "GB";
            this.m_columnGB.Name = "m_columnGB";
            this.m_columnGB.ReadOnly = true;
            // 
            // m_columnDataScale
            // 
            this.m_columnDataScale.HeaderText = "DataScale";
            this.m_columnDataScale.Name = "m_columnDataScale";
            this.m_columnDataScale.ReadOnly = true;
            // 
            // m_columnFeatureType
            // 
            this.m_columnFeatureType.HeaderText = "FeatureType";
            this.m_columnFeatureType.Name = "m_columnFeatureType";
            this.m_columnFeatureType.ReadOnly = true;
            this.m_columnFeatureType.Width = 80;
            // 
            // m_columnFeatureName
            // 
            this.m_columnFeatureName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnFeatureName.HeaderText = "FeatureName";
            this.m_columnFeatureName.Name = "m_columnFeatureName";
            // 
            // m_columnFeatureClass
            // 
            this.m_columnFeatureClass.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnFeatureClass.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnFeatureClass.HeaderText = "FeatureClass";
            this.m_columnFeatureClass.Name = "m_columnFeatureClass";
            this.m_columnFeatureClass.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnSymbol
            // 
            this.m_columnSymbol.HeaderText = "Symbol";
            this.m_columnSymbol.Name = "m_columnSymbol";
            this.m_columnSymbol.ReadOnly = true;
            this.m_columnSymbol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "GB";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "DataScale";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "FeatureType";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 80;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "FeatureName";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.Width = 120;
            // 
            // m_contextMenuStripSymbol
            // 
            this.m_contextMenuStripSymbol.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemEdit,
            this.m_toolStripMenuItemImport});
            this.m_contextMenuStripSymbol.Name = "m_contextMenuStripSymbol";
            this.m_contextMenuStripSymbol.Size = new System.Drawing.Size(101, 48);
            // 
            // m_toolStripMenuItemEdit
            // 
            this.m_toolStripMenuItemEdit.Name = "m_toolStripMenuItemEdit";
            this.m_toolStripMenuItemEdit.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemEdit.Text = "编辑";
            this.m_toolStripMenuItemEdit.Click += new System.EventHandler(this.m_toolStripMenuItemEdit_Click);
            // 
            // m_toolStripMenuItemImport
            // 
            this.m_toolStripMenuItemImport.Name = "m_toolStripMenuItemImport";
            this.m_toolStripMenuItemImport.Size = new System.Drawing.Size(152, 22);
            this.m_toolStripMenuItemImport.Text = "导入";
            this.m_toolStripMenuItemImport.Click += new System.EventHandler(this.m_toolStripMenuItemImport_Click);
            // 
            // _FormUndefinedGBEdit
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(664, 410);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormUndefinedGBEdit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormUndefinedGBEdit";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_contextMenuStripSymbol.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
