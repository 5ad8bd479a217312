namespace SuperMap.Desktop
{
    partial class _FormSetFieldInfo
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewFieldsList = new System.Windows.Forms.DataGridView();
            this.m_buttonSelectAll = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonInvert = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_columnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldsList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewFieldsList
            // 
            this.m_dataGridViewFieldsList.AllowUserToAddRows = false;
            this.m_dataGridViewFieldsList.AllowUserToDeleteRows = false;
            this.m_dataGridViewFieldsList.AllowUserToResizeRows = false;
            this.m_dataGridViewFieldsList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewFieldsList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFieldsList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnCheck,
            this.m_columnNumber,
            this.m_columnDataset,
            this.m_columnField});
            this.m_dataGridViewFieldsList.GridColor = System.Drawing.SystemColors.Control;
            this.m_dataGridViewFieldsList.Location = new System.Drawing.Point(12, 12);
            this.m_dataGridViewFieldsList.Name = "m_dataGridViewFieldsList";
            this.m_dataGridViewFieldsList.RowHeadersVisible = false;
            this.m_dataGridViewFieldsList.RowTemplate.Height = 20;
            this.m_dataGridViewFieldsList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFieldsList.Size = new System.Drawing.Size(384, 444);
            this.m_dataGridViewFieldsList.TabIndex = 0;
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(12, 462);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 1;
            this.m_buttonSelectAll.Text = "SelectAll";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_buttonInvert
            // 
            this.m_buttonInvert.Location = new System.Drawing.Point(93, 462);
            this.m_buttonInvert.Name = "m_buttonInvert";
            this.m_buttonInvert.Size = new System.Drawing.Size(75, 23);
            this.m_buttonInvert.TabIndex = 2;
            this.m_buttonInvert.Text = "Invert";
            this.m_buttonInvert.UseVisualStyleBackColor = true;
            this.m_buttonInvert.Click += new System.EventHandler(this.m_buttonInvert_Click);
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(240, 462);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 3;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(321, 462);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_columnCheck
            // 
            this.m_columnCheck.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnCheck.HeaderText = "";
            this.m_columnCheck.Name = "m_columnCheck";
            this.m_columnCheck.Width = 5;
            // 
            // m_columnNumber
            // 
            this.m_columnNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnNumber.HeaderText = "Number";
            this.m_columnNumber.Name = "m_columnNumber";
            this.m_columnNumber.ReadOnly = true;
            this.m_columnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnNumber.Width = 47;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            this.m_columnDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDataset.Width = 150;
            // 
            // m_columnField
            // 
            this.m_columnField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnField.HeaderText = "Field";
            this.m_columnField.Name = "m_columnField";
            this.m_columnField.ReadOnly = true;
            this.m_columnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _FormSetFieldInfo
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(408, 497);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_buttonInvert);
            this.Controls.Add(this.m_buttonSelectAll);
            this.Controls.Add(this.m_dataGridViewFieldsList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSetFieldInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FieldsInfo";
            this.Load += new System.EventHandler(this._FormSetFieldInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldsList)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView m_dataGridViewFieldsList;
        private SuperMap.Desktop.UI.UIButton m_buttonSelectAll;
        private SuperMap.Desktop.UI.UIButton m_buttonInvert;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnField;
    }
}
