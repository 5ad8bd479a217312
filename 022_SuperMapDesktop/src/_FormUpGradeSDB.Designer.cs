using SuperMap.Desktop.Properties;
namespace SuperMap.Desktop
{
    partial class _FormUpGradeSDB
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_buttonStart = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.uiPanel1 = new SuperMap.Desktop.UI.UIPanel();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_clmSDBFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmPassword = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmWorkspace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmUDBFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clmCharset = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_clmState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripMenuItemAddFile = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemAddDatasource = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemAddWorkspace = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSetDefault = new System.Windows.Forms.ToolStripButton();
            this.m_uiCheckBox = new SuperMap.Desktop.UI.UICheckBox();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonStart
            // 
            this.m_buttonStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonStart.Enabled = false;
            this.m_buttonStart.Location = new System.Drawing.Point(778, 420);
            this.m_buttonStart.Name = "m_buttonStart";
            this.m_buttonStart.Size = new System.Drawing.Size(75, 23);
            this.m_buttonStart.TabIndex = 5;
            this.m_buttonStart.Text = "Start";
            this.m_buttonStart.UseVisualStyleBackColor = true;
            this.m_buttonStart.Click += new System.EventHandler(this.m_buttonStart_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(859, 420);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 6;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // uiPanel1
            // 
            this.uiPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiPanel1.BackColor = System.Drawing.Color.Transparent;
            this.uiPanel1.Controls.Add(this.m_dataGridView);
            this.uiPanel1.Controls.Add(this.toolStrip1);
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(946, 403);
            this.uiPanel1.TabIndex = 7;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clmSDBFile,
            this.m_clmPassword,
            this.m_clmWorkspace,
            this.m_clmUDBFile,
            this.m_clmCharset,
            this.m_clmState});
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 31);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(946, 372);
            this.m_dataGridView.TabIndex = 3;
            this.m_dataGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellContentDoubleClick);
            this.m_dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.m_dataGridView_CellFormatting);
            this.m_dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.m_dataGridView_EditingControlShowing);
            this.m_dataGridView.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.m_dataGridView_RowsAdded);
            this.m_dataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.m_dataGridView_RowsRemoved);
            this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
            this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // m_clmSDBFile
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_clmSDBFile.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_clmSDBFile.HeaderText = "DatasourceSDB";
            this.m_clmSDBFile.MinimumWidth = 150;
            this.m_clmSDBFile.Name = "m_clmSDBFile";
            this.m_clmSDBFile.ReadOnly = true;
            this.m_clmSDBFile.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmSDBFile.Width = 250;
            // 
            // m_clmPassword
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_clmPassword.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_clmPassword.HeaderText = "sdbPassword";
            this.m_clmPassword.MinimumWidth = 50;
            this.m_clmPassword.Name = "m_clmPassword";
            this.m_clmPassword.Width = 70;
            // 
            // m_clmWorkspace
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_clmWorkspace.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_clmWorkspace.HeaderText = "Workspace";
            this.m_clmWorkspace.MinimumWidth = 100;
            this.m_clmWorkspace.Name = "m_clmWorkspace";
            this.m_clmWorkspace.ReadOnly = true;
            this.m_clmWorkspace.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_clmWorkspace.Width = 150;
            // 
            // m_clmUDBFile
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.m_clmUDBFile.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_clmUDBFile.HeaderText = "DatasourceUDB";
            this.m_clmUDBFile.MinimumWidth = 150;
            this.m_clmUDBFile.Name = "m_clmUDBFile";
            this.m_clmUDBFile.ReadOnly = true;
            this.m_clmUDBFile.Width = 250;
            // 
            // m_clmCharset
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmCharset.DefaultCellStyle = dataGridViewCellStyle6;
            this.m_clmCharset.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_clmCharset.HeaderText = "Charset";
            this.m_clmCharset.MinimumWidth = 50;
            this.m_clmCharset.Name = "m_clmCharset";
            this.m_clmCharset.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_clmCharset.Width = 90;
            // 
            // m_clmState
            // 
            this.m_clmState.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_clmState.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_clmState.HeaderText = "State";
            this.m_clmState.MinimumWidth = 100;
            this.m_clmState.Name = "m_clmState";
            this.m_clmState.ReadOnly = true;
            this.m_clmState.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_clmState.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemAddFile,
            this.toolStripSeparator1,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.toolStripSeparator2,
            this.m_toolStripButtonDelete,
            this.toolStripSeparator3,
            this.m_toolStripButtonSetDefault});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(946, 31);
            this.toolStrip1.TabIndex = 2;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripMenuItemAddFile
            // 
            this.m_toolStripMenuItemAddFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripMenuItemAddFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemAddDatasource,
            this.m_toolStripMenuItemAddWorkspace});
            this.m_toolStripMenuItemAddFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripMenuItemAddFile.Name = "m_toolStripMenuItemAddFile";
            this.m_toolStripMenuItemAddFile.Size = new System.Drawing.Size(16, 28);
            this.m_toolStripMenuItemAddFile.Text = "Add";
            this.m_toolStripMenuItemAddFile.ButtonClick += new System.EventHandler(this.m_toolStripMenuItemAddFile_ButtonClick);
            // 
            // m_toolStripMenuItemAddDatasource
            // 
            this.m_toolStripMenuItemAddDatasource.Name = "m_toolStripMenuItemAddDatasource";
            this.m_toolStripMenuItemAddDatasource.Size = new System.Drawing.Size(175, 22);
            this.m_toolStripMenuItemAddDatasource.Text = "AddDatasource...";
            this.m_toolStripMenuItemAddDatasource.Click += new System.EventHandler(this.m_toolStripMenuItemAddDatasource_Click);
            // 
            // m_toolStripMenuItemAddWorkspace
            // 
            this.m_toolStripMenuItemAddWorkspace.Name = "m_toolStripMenuItemAddWorkspace";
            this.m_toolStripMenuItemAddWorkspace.Size = new System.Drawing.Size(175, 22);
            this.m_toolStripMenuItemAddWorkspace.Text = "AddWorkspace...";
            this.m_toolStripMenuItemAddWorkspace.Click += new System.EventHandler(this.m_toolStripMenuItemAddWorkspace_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Enabled = false;
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Enabled = false;
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSelectInverse.Text = "SelectRevert";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Enabled = false;
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonDelete.Text = "Remove";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonSetDefault
            // 
            this.m_toolStripButtonSetDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSetDefault.Enabled = false;
            this.m_toolStripButtonSetDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSetDefault.Name = "m_toolStripButtonSetDefault";
            this.m_toolStripButtonSetDefault.Size = new System.Drawing.Size(23, 28);
            this.m_toolStripButtonSetDefault.Text = "toolStripButton1";
            this.m_toolStripButtonSetDefault.Click += new System.EventHandler(this.m_toolStripButtonSetDefault_Click);
            // 
            // m_uiCheckBox
            // 
            this.m_uiCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_uiCheckBox.AutoSize = true;
            this.m_uiCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.m_uiCheckBox.Checked = true;
            this.m_uiCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_uiCheckBox.Location = new System.Drawing.Point(12, 424);
            this.m_uiCheckBox.Name = "m_uiCheckBox";
            this.m_uiCheckBox.Size = new System.Drawing.Size(90, 16);
            this.m_uiCheckBox.TabIndex = 8;
            this.m_uiCheckBox.Text = "uiCheckBox1";
            this.m_uiCheckBox.UseVisualStyleBackColor = false;
            // 
            // _FormUpGradeSDB
            // 
            this.AcceptButton = this.m_buttonStart;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(946, 453);
            this.Controls.Add(this.m_uiCheckBox);
            this.Controls.Add(this.uiPanel1);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "_FormUpGradeSDB";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UpGradeSDB";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._FormUpGradeSDB_FormClosing);
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonStart;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIPanel uiPanel1;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripMenuItemAddFile;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddDatasource;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemAddWorkspace;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmSDBFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmPassword;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmWorkspace;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmUDBFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_clmCharset;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clmState;
        private SuperMap.Desktop.UI.UICheckBox m_uiCheckBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSetDefault;

    }
}
