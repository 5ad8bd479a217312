namespace SuperMap.Desktop
{
    partial class _FormFieldIndexManager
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
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_groupBoxData = new System.Windows.Forms.GroupBox();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelDataset = new System.Windows.Forms.Label();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDatasource = new System.Windows.Forms.Label();
            this.m_tabControlFieldIndex = new System.Windows.Forms.TabControl();
            this.tabPageCreate = new System.Windows.Forms.TabPage();
            this.m_buttonCreate = new System.Windows.Forms.Button();
            this.m_buttonRemove = new System.Windows.Forms.Button();
            this.m_buttonSelectPreF = new System.Windows.Forms.Button();
            this.m_buttonSelectAllF = new System.Windows.Forms.Button();
            this.m_buttonAdd = new System.Windows.Forms.Button();
            this.m_dataGridViewCreateIndex = new System.Windows.Forms.DataGridView();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnIndexName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnFieldsName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageDrop = new System.Windows.Forms.TabPage();
            this.m_buttonDropIndex = new System.Windows.Forms.Button();
            this.m_buttonSelectPrivsion = new System.Windows.Forms.Button();
            this.m_buttonSelectAll = new System.Windows.Forms.Button();
            this.m_dataGridViewDropIndex = new System.Windows.Forms.DataGridView();
            this.m_ColumnCheckSate = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.m_groupBoxData.SuspendLayout();
            this.m_tabControlFieldIndex.SuspendLayout();
            this.tabPageCreate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCreateIndex)).BeginInit();
            this.tabPageDrop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDropIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Location = new System.Drawing.Point(359, 299);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 0;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(8, 292);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(443, 1);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // m_groupBoxData
            // 
            this.m_groupBoxData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxData.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxData.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxData.Location = new System.Drawing.Point(6, 2);
            this.m_groupBoxData.Name = "m_groupBoxData";
            this.m_groupBoxData.Size = new System.Drawing.Size(438, 58);
            this.m_groupBoxData.TabIndex = 3;
            this.m_groupBoxData.TabStop = false;
            this.m_groupBoxData.Text = "数据来源";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(283, 24);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.SelectedDataset = null;
            this.m_comboBoxDataset.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxDataset.TabIndex = 1;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(230, 27);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(47, 12);
            this.m_labelDataset.TabIndex = 0;
            this.m_labelDataset.Text = "数据集:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(62, 24);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.SelectedDatasource = null;
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 27);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "数据源:";
            // 
            // m_tabControlFieldIndex
            // 
            this.m_tabControlFieldIndex.Controls.Add(this.tabPageCreate);
            this.m_tabControlFieldIndex.Controls.Add(this.tabPageDrop);
            this.m_tabControlFieldIndex.Location = new System.Drawing.Point(6, 66);
            this.m_tabControlFieldIndex.Name = "m_tabControlFieldIndex";
            this.m_tabControlFieldIndex.SelectedIndex = 0;
            this.m_tabControlFieldIndex.Size = new System.Drawing.Size(438, 222);
            this.m_tabControlFieldIndex.TabIndex = 4;
            // 
            // tabPageCreate
            // 
            this.tabPageCreate.Controls.Add(this.m_buttonCreate);
            this.tabPageCreate.Controls.Add(this.m_buttonRemove);
            this.tabPageCreate.Controls.Add(this.m_buttonSelectPreF);
            this.tabPageCreate.Controls.Add(this.m_buttonSelectAllF);
            this.tabPageCreate.Controls.Add(this.m_buttonAdd);
            this.tabPageCreate.Controls.Add(this.m_dataGridViewCreateIndex);
            this.tabPageCreate.Location = new System.Drawing.Point(4, 21);
            this.tabPageCreate.Name = "tabPageCreate";
            this.tabPageCreate.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageCreate.Size = new System.Drawing.Size(430, 197);
            this.tabPageCreate.TabIndex = 0;
            this.tabPageCreate.Text = "新建字段索引";
            this.tabPageCreate.UseVisualStyleBackColor = true;
            // 
            // m_buttonCreate
            // 
            this.m_buttonCreate.Location = new System.Drawing.Point(349, 168);
            this.m_buttonCreate.Name = "m_buttonCreate";
            this.m_buttonCreate.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCreate.TabIndex = 2;
            this.m_buttonCreate.Text = "创建";
            this.m_buttonCreate.UseVisualStyleBackColor = true;
            this.m_buttonCreate.Click += new System.EventHandler(this.m_buttonCreate_Click);
            // 
            // m_buttonRemove
            // 
            this.m_buttonRemove.Location = new System.Drawing.Point(348, 93);
            this.m_buttonRemove.Name = "m_buttonRemove";
            this.m_buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.m_buttonRemove.TabIndex = 2;
            this.m_buttonRemove.Text = "移除";
            this.m_buttonRemove.UseVisualStyleBackColor = true;
            this.m_buttonRemove.Click += new System.EventHandler(this.m_buttonRemove_Click);
            // 
            // m_buttonSelectPreF
            // 
            this.m_buttonSelectPreF.Location = new System.Drawing.Point(349, 64);
            this.m_buttonSelectPreF.Name = "m_buttonSelectPreF";
            this.m_buttonSelectPreF.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectPreF.TabIndex = 1;
            this.m_buttonSelectPreF.Text = "反选";
            this.m_buttonSelectPreF.UseVisualStyleBackColor = true;
            this.m_buttonSelectPreF.Click += new System.EventHandler(this.m_buttonSelectPreF_Click);
            // 
            // m_buttonSelectAllF
            // 
            this.m_buttonSelectAllF.Location = new System.Drawing.Point(349, 35);
            this.m_buttonSelectAllF.Name = "m_buttonSelectAllF";
            this.m_buttonSelectAllF.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAllF.TabIndex = 2;
            this.m_buttonSelectAllF.Text = "全选";
            this.m_buttonSelectAllF.UseVisualStyleBackColor = true;
            this.m_buttonSelectAllF.Click += new System.EventHandler(this.m_buttonSelectAllF_Click);
            // 
            // m_buttonAdd
            // 
            this.m_buttonAdd.Location = new System.Drawing.Point(349, 6);
            this.m_buttonAdd.Name = "m_buttonAdd";
            this.m_buttonAdd.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAdd.TabIndex = 1;
            this.m_buttonAdd.Text = "添加";
            this.m_buttonAdd.UseVisualStyleBackColor = true;
            this.m_buttonAdd.Click += new System.EventHandler(this.m_buttonAdd_Click);
            // 
            // m_dataGridViewCreateIndex
            // 
            this.m_dataGridViewCreateIndex.AllowUserToAddRows = false;
            this.m_dataGridViewCreateIndex.AllowUserToDeleteRows = false;
            this.m_dataGridViewCreateIndex.AllowUserToResizeRows = false;
            this.m_dataGridViewCreateIndex.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewCreateIndex.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewCreateIndex.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewCreateIndex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewCreateIndex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewCreateIndex.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.ColumnIndexName,
            this.ColumnFieldsName});
            this.m_dataGridViewCreateIndex.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewCreateIndex.Name = "m_dataGridViewCreateIndex";
            this.m_dataGridViewCreateIndex.RowHeadersVisible = false;
            this.m_dataGridViewCreateIndex.RowTemplate.Height = 23;
            this.m_dataGridViewCreateIndex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewCreateIndex.Size = new System.Drawing.Size(344, 197);
            this.m_dataGridViewCreateIndex.TabIndex = 0;
            this.m_dataGridViewCreateIndex.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewCreateIndex_MouseDoubleClick);
            this.m_dataGridViewCreateIndex.SelectionChanged += new System.EventHandler(this.m_dataGridViewCreateIndex_SelectionChanged);
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_ColumnIndex.FillWeight = 60.9137F;
            this.m_ColumnIndex.HeaderText = "序号";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_ColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnIndex.Width = 40;
            // 
            // ColumnIndexName
            // 
            this.ColumnIndexName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.ColumnIndexName.FillWeight = 119.5432F;
            this.ColumnIndexName.HeaderText = "字段索引名";
            this.ColumnIndexName.Name = "ColumnIndexName";
            this.ColumnIndexName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnFieldsName
            // 
            this.ColumnFieldsName.FillWeight = 119.5432F;
            this.ColumnFieldsName.HeaderText = "所包含的字段";
            this.ColumnFieldsName.Name = "ColumnFieldsName";
            this.ColumnFieldsName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabPageDrop
            // 
            this.tabPageDrop.Controls.Add(this.m_buttonDropIndex);
            this.tabPageDrop.Controls.Add(this.m_buttonSelectPrivsion);
            this.tabPageDrop.Controls.Add(this.m_buttonSelectAll);
            this.tabPageDrop.Controls.Add(this.m_dataGridViewDropIndex);
            this.tabPageDrop.Location = new System.Drawing.Point(4, 21);
            this.tabPageDrop.Name = "tabPageDrop";
            this.tabPageDrop.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDrop.Size = new System.Drawing.Size(430, 197);
            this.tabPageDrop.TabIndex = 1;
            this.tabPageDrop.Text = "已建字段索引";
            this.tabPageDrop.UseVisualStyleBackColor = true;
            // 
            // m_buttonDropIndex
            // 
            this.m_buttonDropIndex.Location = new System.Drawing.Point(349, 168);
            this.m_buttonDropIndex.Name = "m_buttonDropIndex";
            this.m_buttonDropIndex.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDropIndex.TabIndex = 5;
            this.m_buttonDropIndex.Text = "删除";
            this.m_buttonDropIndex.UseVisualStyleBackColor = true;
            this.m_buttonDropIndex.Click += new System.EventHandler(this.m_buttonDropIndex_Click);
            // 
            // m_buttonSelectPrivsion
            // 
            this.m_buttonSelectPrivsion.Location = new System.Drawing.Point(349, 35);
            this.m_buttonSelectPrivsion.Name = "m_buttonSelectPrivsion";
            this.m_buttonSelectPrivsion.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectPrivsion.TabIndex = 3;
            this.m_buttonSelectPrivsion.Text = "反选";
            this.m_buttonSelectPrivsion.UseVisualStyleBackColor = true;
            this.m_buttonSelectPrivsion.Click += new System.EventHandler(this.m_buttonSelectPrivsion_Click);
            // 
            // m_buttonSelectAll
            // 
            this.m_buttonSelectAll.Location = new System.Drawing.Point(349, 6);
            this.m_buttonSelectAll.Name = "m_buttonSelectAll";
            this.m_buttonSelectAll.Size = new System.Drawing.Size(75, 23);
            this.m_buttonSelectAll.TabIndex = 4;
            this.m_buttonSelectAll.Text = "全选";
            this.m_buttonSelectAll.UseVisualStyleBackColor = true;
            this.m_buttonSelectAll.Click += new System.EventHandler(this.m_buttonSelectAll_Click);
            // 
            // m_dataGridViewDropIndex
            // 
            this.m_dataGridViewDropIndex.AllowUserToAddRows = false;
            this.m_dataGridViewDropIndex.AllowUserToDeleteRows = false;
            this.m_dataGridViewDropIndex.AllowUserToResizeRows = false;
            this.m_dataGridViewDropIndex.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewDropIndex.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDropIndex.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewDropIndex.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDropIndex.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnCheckSate,
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.m_dataGridViewDropIndex.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridViewDropIndex.Name = "m_dataGridViewDropIndex";
            this.m_dataGridViewDropIndex.RowHeadersVisible = false;
            this.m_dataGridViewDropIndex.RowTemplate.Height = 23;
            this.m_dataGridViewDropIndex.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDropIndex.Size = new System.Drawing.Size(344, 197);
            this.m_dataGridViewDropIndex.TabIndex = 1;
            // 
            // m_ColumnCheckSate
            // 
            this.m_ColumnCheckSate.HeaderText = "";
            this.m_ColumnCheckSate.Name = "m_ColumnCheckSate";
            this.m_ColumnCheckSate.Width = 30;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "序号";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "字段索引名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 80;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "所包含的字段";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 190;
            // 
            // _FormFieldIndexManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 326);
            this.Controls.Add(this.m_tabControlFieldIndex);
            this.Controls.Add(this.m_groupBoxData);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormFieldIndexManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据集字段索引";
            this.Load += new System.EventHandler(this._FormFieldIndexManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.m_groupBoxData.ResumeLayout(false);
            this.m_groupBoxData.PerformLayout();
            this.m_tabControlFieldIndex.ResumeLayout(false);
            this.tabPageCreate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewCreateIndex)).EndInit();
            this.tabPageDrop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDropIndex)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button m_buttonClose;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox m_groupBoxData;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private System.Windows.Forms.Label m_labelDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private System.Windows.Forms.Label m_labelDatasource;
        private System.Windows.Forms.TabControl m_tabControlFieldIndex;
        private System.Windows.Forms.TabPage tabPageCreate;
        private System.Windows.Forms.Button m_buttonCreate;
        private System.Windows.Forms.Button m_buttonRemove;
        private System.Windows.Forms.Button m_buttonSelectPreF;
        private System.Windows.Forms.Button m_buttonSelectAllF;
        private System.Windows.Forms.Button m_buttonAdd;
        private System.Windows.Forms.DataGridView m_dataGridViewCreateIndex;
        private System.Windows.Forms.TabPage tabPageDrop;
        private System.Windows.Forms.Button m_buttonDropIndex;
        private System.Windows.Forms.Button m_buttonSelectPrivsion;
        private System.Windows.Forms.Button m_buttonSelectAll;
        private System.Windows.Forms.DataGridView m_dataGridViewDropIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnIndexName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnFieldsName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_ColumnCheckSate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    }
}
