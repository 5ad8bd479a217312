namespace SuperMap.Desktop.UI
{
    partial class _FormViewBookmarkManager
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormViewBookmarkManager));
            this.m_dataGridViewBookmark = new System.Windows.Forms.DataGridView();
            this.m_ColumnTypeIcon = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonCancel = new UIButton();
            this.groupBox1 = new UIGroupBox();
            this.m_buttonOK = new UIButton();
            this.m_imageList = new System.Windows.Forms.ImageList(this.components);
            this.m_toolStrip = new UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_buttonApply = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewBookmark)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewBookmark
            // 
            this.m_dataGridViewBookmark.AllowUserToAddRows = false;
            this.m_dataGridViewBookmark.AllowUserToDeleteRows = false;
            this.m_dataGridViewBookmark.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewBookmark.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewBookmark.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewBookmark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewBookmark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnTypeIcon,
            this.m_ColumnName,
            this.m_ColumnType,
            this.m_ColumnTime});
            this.m_dataGridViewBookmark.Location = new System.Drawing.Point(9, 40);
            this.m_dataGridViewBookmark.Name = "m_dataGridViewBookmark";
            this.m_dataGridViewBookmark.RowHeadersVisible = false;
            this.m_dataGridViewBookmark.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_dataGridViewBookmark.RowTemplate.Height = 23;
            this.m_dataGridViewBookmark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewBookmark.Size = new System.Drawing.Size(483, 207);
            this.m_dataGridViewBookmark.TabIndex = 1;
            this.m_dataGridViewBookmark.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewBookmark_CellEndEdit);
            // 
            // m_ColumnTypeIcon
            // 
            this.m_ColumnTypeIcon.HeaderText = "";
            this.m_ColumnTypeIcon.Name = "m_ColumnTypeIcon";
            this.m_ColumnTypeIcon.ReadOnly = true;
            this.m_ColumnTypeIcon.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_ColumnTypeIcon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_ColumnTypeIcon.Width = 20;
            // 
            // m_ColumnName
            // 
            this.m_ColumnName.HeaderText = "m_ColumnName";
            this.m_ColumnName.Name = "m_ColumnName";
            this.m_ColumnName.Width = 240;
            // 
            // m_ColumnType
            // 
            this.m_ColumnType.HeaderText = "m_ColumnType";
            this.m_ColumnType.Name = "m_ColumnType";
            this.m_ColumnType.ReadOnly = true;
            this.m_ColumnType.Width = 80;
            // 
            // m_ColumnTime
            // 
            this.m_ColumnTime.HeaderText = "m_ColumnTime";
            this.m_ColumnTime.Name = "m_ColumnTime";
            this.m_ColumnTime.ReadOnly = true;
            this.m_ColumnTime.Width = 140;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(417, 263);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(9, 253);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(483, 2);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(336, 263);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_imageList
            // 
            this.m_imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.m_imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.m_toolStripButtonRemove});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(499, 31);
            this.m_toolStrip.TabIndex = 0;
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(88, 28);
            this.m_toolStripButtonSelectAll.Text = "Select All";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonSelectInvert
            // 
            this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
            this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
            this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(107, 28);
            this.m_toolStripButtonSelectInvert.Text = "Select Invert";
            this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
            // 
            // m_toolStripButtonRemove
            // 
            this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
            this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
            this.m_toolStripButtonRemove.Size = new System.Drawing.Size(83, 28);
            this.m_toolStripButtonRemove.Text = "Remove";
            this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(250, 263);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 4;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // _FormViewBookmarkManager
            // 
            this.AcceptButton = this.m_buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(499, 294);
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_dataGridViewBookmark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormViewBookmarkManager";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PyramidManager";
            this.Load += new System.EventHandler(this._FormViewBookmarkManager_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewBookmark)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView m_dataGridViewBookmark;
        private UIButton m_buttonCancel;
        private UIGroupBox groupBox1;
        private UIButton m_buttonOK;
        private System.Windows.Forms.ImageList m_imageList;
        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
        private UIButton m_buttonApply;
        private System.Windows.Forms.DataGridViewImageColumn m_ColumnTypeIcon;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnTime;
    }
}
