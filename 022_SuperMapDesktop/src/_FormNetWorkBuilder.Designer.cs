namespace SuperMap.Desktop
{
    partial class _FormNetWorkBuilder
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormNetWorkBuilder));
            this.m_dataGridViewDatasetList = new System.Windows.Forms.DataGridView();
            this.m_columnNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnType = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnDatasource = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnTypeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_groupBoxNetWorkData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonSetFieldsInfo = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxDataSource = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelFieldsInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSetSplitMode = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSplitToleration = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxLinesSplit = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxPointLineSplit = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSplitToleration = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInvert = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_checkBoxAutoCloseDialog = new SuperMap.Desktop.UI.UICheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetList)).BeginInit();
            this.m_groupBoxNetWorkData.SuspendLayout();
            this.m_groupBoxSetSplitMode.SuspendLayout();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewDatasetList
            // 
            this.m_dataGridViewDatasetList.AllowUserToAddRows = false;
            this.m_dataGridViewDatasetList.AllowUserToResizeRows = false;
            this.m_dataGridViewDatasetList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewDatasetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewDatasetList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNumber,
            this.m_columnType,
            this.m_columnDatasource,
            this.m_columnDataset,
            this.m_ColumnTypeCode});
            this.m_dataGridViewDatasetList.GridColor = System.Drawing.SystemColors.Control;
            this.m_dataGridViewDatasetList.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridViewDatasetList.Name = "m_dataGridViewDatasetList";
            this.m_dataGridViewDatasetList.ReadOnly = true;
            this.m_dataGridViewDatasetList.RowHeadersVisible = false;
            this.m_dataGridViewDatasetList.RowTemplate.Height = 20;
            this.m_dataGridViewDatasetList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewDatasetList.Size = new System.Drawing.Size(526, 201);
            this.m_dataGridViewDatasetList.TabIndex = 1;
            this.m_dataGridViewDatasetList.Sorted += new System.EventHandler(this.m_dataGridViewDatasetList_Sorted);
            this.m_dataGridViewDatasetList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewDatasetList_ColumnHeaderMouseClick);
            this.m_dataGridViewDatasetList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDatasetList_MouseDoubleClick);
            this.m_dataGridViewDatasetList.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.m_dataGridViewDatasetList_UserDeletedRow);
            this.m_dataGridViewDatasetList.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridViewDatasetList_RowsAdded);
            this.m_dataGridViewDatasetList.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridViewDatasetList_RowsRemoved);
            this.m_dataGridViewDatasetList.SelectionChanged += new System.EventHandler(this.m_dataGridViewDatasetList_SelectionChanged);
            // 
            // m_columnNumber
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_columnNumber.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_columnNumber.HeaderText = "Number";
            this.m_columnNumber.MinimumWidth = 30;
            this.m_columnNumber.Name = "m_columnNumber";
            this.m_columnNumber.ReadOnly = true;
            this.m_columnNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnNumber.Width = 45;
            // 
            // m_columnType
            // 
            this.m_columnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_columnType.HeaderText = "Type";
            this.m_columnType.Name = "m_columnType";
            this.m_columnType.ReadOnly = true;
            this.m_columnType.Width = 35;
            // 
            // m_columnDatasource
            // 
            this.m_columnDatasource.HeaderText = "Datasource";
            this.m_columnDatasource.Name = "m_columnDatasource";
            this.m_columnDatasource.ReadOnly = true;
            this.m_columnDatasource.Width = 180;
            // 
            // m_columnDataset
            // 
            this.m_columnDataset.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDataset.HeaderText = "Dataset";
            this.m_columnDataset.Name = "m_columnDataset";
            this.m_columnDataset.ReadOnly = true;
            // 
            // m_ColumnTypeCode
            // 
            this.m_ColumnTypeCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_ColumnTypeCode.HeaderText = "ColumnTypeCode";
            this.m_ColumnTypeCode.Name = "m_ColumnTypeCode";
            this.m_ColumnTypeCode.ReadOnly = true;
            this.m_ColumnTypeCode.Visible = false;
            // 
            // m_groupBoxNetWorkData
            // 
            this.m_groupBoxNetWorkData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNetWorkData.Controls.Add(this.m_buttonSetFieldsInfo);
            this.m_groupBoxNetWorkData.Controls.Add(this.m_textBoxDataset);
            this.m_groupBoxNetWorkData.Controls.Add(this.m_comboBoxDataSource);
            this.m_groupBoxNetWorkData.Controls.Add(this.m_labelFieldsInfo);
            this.m_groupBoxNetWorkData.Controls.Add(this.m_labelDataset);
            this.m_groupBoxNetWorkData.Controls.Add(this.m_labelDataSource);
            this.m_groupBoxNetWorkData.Location = new System.Drawing.Point(12, 241);
            this.m_groupBoxNetWorkData.Name = "m_groupBoxNetWorkData";
            this.m_groupBoxNetWorkData.Size = new System.Drawing.Size(265, 102);
            this.m_groupBoxNetWorkData.TabIndex = 2;
            this.m_groupBoxNetWorkData.TabStop = false;
            this.m_groupBoxNetWorkData.Text = "NetWorkData";
            // 
            // m_buttonSetFieldsInfo
            // 
            this.m_buttonSetFieldsInfo.Location = new System.Drawing.Point(90, 73);
            this.m_buttonSetFieldsInfo.Name = "m_buttonSetFieldsInfo";
            this.m_buttonSetFieldsInfo.Size = new System.Drawing.Size(169, 23);
            this.m_buttonSetFieldsInfo.TabIndex = 5;
            this.m_buttonSetFieldsInfo.Text = "Set...";
            this.m_buttonSetFieldsInfo.UseVisualStyleBackColor = true;
            this.m_buttonSetFieldsInfo.Click += new System.EventHandler(this.m_buttonSetFieldsInfo_Click);
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(90, 46);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(169, 21);
            this.m_textBoxDataset.TabIndex = 3;
            // 
            // m_comboBoxDataSource
            // 
            this.m_comboBoxDataSource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataSource.FormattingEnabled = true;
            this.m_comboBoxDataSource.Location = new System.Drawing.Point(90, 20);
            this.m_comboBoxDataSource.Name = "m_comboBoxDataSource";
            this.m_comboBoxDataSource.Size = new System.Drawing.Size(169, 20);
            this.m_comboBoxDataSource.TabIndex = 1;
            this.m_comboBoxDataSource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataSource_SelectedIndexChanged);
            // 
            // m_labelFieldsInfo
            // 
            this.m_labelFieldsInfo.AutoSize = true;
            this.m_labelFieldsInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFieldsInfo.Location = new System.Drawing.Point(13, 78);
            this.m_labelFieldsInfo.Name = "m_labelFieldsInfo";
            this.m_labelFieldsInfo.Size = new System.Drawing.Size(71, 12);
            this.m_labelFieldsInfo.TabIndex = 4;
            this.m_labelFieldsInfo.Text = "FieldsInfo:";
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(13, 49);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_labelDataSource
            // 
            this.m_labelDataSource.AutoSize = true;
            this.m_labelDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataSource.Location = new System.Drawing.Point(13, 23);
            this.m_labelDataSource.Name = "m_labelDataSource";
            this.m_labelDataSource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDataSource.TabIndex = 0;
            this.m_labelDataSource.Text = "DataSource:";
            // 
            // m_groupBoxSetSplitMode
            // 
            this.m_groupBoxSetSplitMode.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSetSplitMode.Controls.Add(this.m_textBoxSplitToleration);
            this.m_groupBoxSetSplitMode.Controls.Add(this.m_checkBoxLinesSplit);
            this.m_groupBoxSetSplitMode.Controls.Add(this.m_checkBoxPointLineSplit);
            this.m_groupBoxSetSplitMode.Controls.Add(this.m_labelSplitToleration);
            this.m_groupBoxSetSplitMode.Location = new System.Drawing.Point(283, 241);
            this.m_groupBoxSetSplitMode.Name = "m_groupBoxSetSplitMode";
            this.m_groupBoxSetSplitMode.Size = new System.Drawing.Size(255, 102);
            this.m_groupBoxSetSplitMode.TabIndex = 3;
            this.m_groupBoxSetSplitMode.TabStop = false;
            this.m_groupBoxSetSplitMode.Text = "SetSplitMode";
            // 
            // m_textBoxSplitToleration
            // 
            this.m_textBoxSplitToleration.DecimalDigits = 15;
            this.m_textBoxSplitToleration.Value = 0D;
            this.m_textBoxSplitToleration.Location = new System.Drawing.Point(119, 75);
            this.m_textBoxSplitToleration.Name = "m_textBoxSplitToleration";
            this.m_textBoxSplitToleration.NeedLimitDecimalDigits = true;
            this.m_textBoxSplitToleration.ShowErrorTip = true;
            this.m_textBoxSplitToleration.Size = new System.Drawing.Size(130, 21);
            this.m_textBoxSplitToleration.TabIndex = 3;
            this.m_textBoxSplitToleration.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSplitToleration.TextChanged += new System.EventHandler(this.m_textBoxSplitToleration_TextChanged);
            // 
            // m_checkBoxLinesSplit
            // 
            this.m_checkBoxLinesSplit.AutoSize = true;
            this.m_checkBoxLinesSplit.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLinesSplit.Location = new System.Drawing.Point(14, 49);
            this.m_checkBoxLinesSplit.Name = "m_checkBoxLinesSplit";
            this.m_checkBoxLinesSplit.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxLinesSplit.TabIndex = 1;
            this.m_checkBoxLinesSplit.Text = "LinesAutoSplit";
            this.m_checkBoxLinesSplit.UseVisualStyleBackColor = true;
            this.m_checkBoxLinesSplit.CheckedChanged += new System.EventHandler(this.m_checkBoxLinesSplit_CheckedChanged);
            // 
            // m_checkBoxPointLineSplit
            // 
            this.m_checkBoxPointLineSplit.AutoSize = true;
            this.m_checkBoxPointLineSplit.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPointLineSplit.Location = new System.Drawing.Point(14, 21);
            this.m_checkBoxPointLineSplit.Name = "m_checkBoxPointLineSplit";
            this.m_checkBoxPointLineSplit.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxPointLineSplit.TabIndex = 0;
            this.m_checkBoxPointLineSplit.Text = "PointLineSplit";
            this.m_checkBoxPointLineSplit.UseVisualStyleBackColor = true;
            // 
            // m_labelSplitToleration
            // 
            this.m_labelSplitToleration.AutoSize = true;
            this.m_labelSplitToleration.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSplitToleration.Location = new System.Drawing.Point(12, 78);
            this.m_labelSplitToleration.Name = "m_labelSplitToleration";
            this.m_labelSplitToleration.Size = new System.Drawing.Size(101, 12);
            this.m_labelSplitToleration.TabIndex = 2;
            this.m_labelSplitToleration.Text = "SplitToleration:";
            // 
            // m_buttonOk
            // 
            this.m_buttonOk.Location = new System.Drawing.Point(382, 349);
            this.m_buttonOk.Name = "m_buttonOk";
            this.m_buttonOk.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOk.TabIndex = 4;
            this.m_buttonOk.Text = "OK";
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.m_buttonOk_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(463, 349);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInvert,
            this.m_toolStripButtonRemove});
            this.m_toolStrip.Location = new System.Drawing.Point(9, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(529, 31);
            this.m_toolStrip.TabIndex = 0;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdd.Text = "Add";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInvert
            // 
            this.m_toolStripButtonInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInvert.Image")));
            this.m_toolStripButtonInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInvert.Name = "m_toolStripButtonInvert";
            this.m_toolStripButtonInvert.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonInvert.Text = "SelectInvert";
            this.m_toolStripButtonInvert.Click += new System.EventHandler(this.m_toolStripButtonInvert_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_checkBoxAutoCloseDialog
            // 
            this.m_checkBoxAutoCloseDialog.AutoSize = true;
            this.m_checkBoxAutoCloseDialog.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAutoCloseDialog.Checked = true;
            this.m_checkBoxAutoCloseDialog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxAutoCloseDialog.Location = new System.Drawing.Point(12, 353);
            this.m_checkBoxAutoCloseDialog.Name = "m_checkBoxAutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.Size = new System.Drawing.Size(114, 16);
            this.m_checkBoxAutoCloseDialog.TabIndex = 0;
            this.m_checkBoxAutoCloseDialog.Text = "AutoCloseDialog";
            this.m_checkBoxAutoCloseDialog.UseVisualStyleBackColor = true;
            // 
            // _FormNetWorkBuilder
            // 
            this.AcceptButton = this.m_buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(550, 380);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_checkBoxAutoCloseDialog);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_groupBoxSetSplitMode);
            this.Controls.Add(this.m_groupBoxNetWorkData);
            this.Controls.Add(this.m_dataGridViewDatasetList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormNetWorkBuilder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NetWorkBuilder";
            this.Load += new System.EventHandler(this._FormNetWorkBuilder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDatasetList)).EndInit();
            this.m_groupBoxNetWorkData.ResumeLayout(false);
            this.m_groupBoxNetWorkData.PerformLayout();
            this.m_groupBoxSetSplitMode.ResumeLayout(false);
            this.m_groupBoxSetSplitMode.PerformLayout();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewDatasetList;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNetWorkData;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDataset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxDataSource;
        private SuperMap.Desktop.UI.UILabel m_labelFieldsInfo;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDataSource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSetSplitMode;
        private SuperMap.Desktop.UI.UIButton m_buttonSetFieldsInfo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSplitToleration;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLinesSplit;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPointLineSplit;
        private SuperMap.Desktop.UI.UILabel m_labelSplitToleration;
        private SuperMap.Desktop.UI.UIButton m_buttonOk;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInvert;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
        private System.Windows.Forms.DataGridViewImageColumn m_columnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDatasource;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDataset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTypeCode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAutoCloseDialog;
    }
}
