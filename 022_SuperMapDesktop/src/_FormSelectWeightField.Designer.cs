namespace SuperMap.Desktop
{
    partial class _FormSelectWeightField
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_dataGridViewFieldList = new System.Windows.Forms.DataGridView();
            this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldList)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dataGridViewFieldList
            // 
            this.m_dataGridViewFieldList.AllowUserToAddRows = false;
            this.m_dataGridViewFieldList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewFieldList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewFieldList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNumber,
            this.m_columnField});
            this.m_dataGridViewFieldList.Location = new System.Drawing.Point(12, 12);
            this.m_dataGridViewFieldList.Name = "m_dataGridViewFieldList";
            this.m_dataGridViewFieldList.ReadOnly = true;
            this.m_dataGridViewFieldList.RowHeadersVisible = false;
            this.m_dataGridViewFieldList.RowTemplate.Height = 20;
            this.m_dataGridViewFieldList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewFieldList.Size = new System.Drawing.Size(250, 285);
            this.m_dataGridViewFieldList.TabIndex = 0;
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
            // m_columnField
            // 
            this.m_columnField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnField.HeaderText = "Field";
            this.m_columnField.Name = "m_columnField";
            this.m_columnField.ReadOnly = true;
            this.m_columnField.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(106, 303);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 1;
            this.m_buttonOk.Text = "Ok";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(187, 303);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 2;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormSelectWeightField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 329);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_dataGridViewFieldList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSelectWeightField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FieldInfo";
            this.Load += new System.EventHandler(this._FormSelectWeightField_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewFieldList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewFieldList;
        private UI.UIButton m_buttonOk;
        private UI.UIButton m_buttonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnField;
        private System.Collections.Generic.List<string> m_selFieldList;
        private System.Collections.Generic.List<string> m_fieldList;
    }
}
