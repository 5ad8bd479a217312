namespace SuperMap.Desktop
{
    partial class _ControlVisibleScales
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlVisibleScales));
            this.m_DataGridView = new System.Windows.Forms.DataGridView();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripDropDownButtonAddscale = new System.Windows.Forms.ToolStripSplitButton();
            this.m_toolStripMenuItemaddScale = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemaddCurrentScale = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonAddCurrent = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAddDefault = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelectInverse = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonImportXML = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonExportXML = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDefault = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).BeginInit();
            this.m_toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_DataGridView
            // 
            this.m_DataGridView.AllowUserToAddRows = false;
            this.m_DataGridView.AllowUserToDeleteRows = false;
            this.m_DataGridView.AllowUserToResizeColumns = false;
            this.m_DataGridView.AllowUserToResizeRows = false;
            this.m_DataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_DataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_DataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_DataGridView.BackgroundColor = System.Drawing.Color.White;
            this.m_DataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_DataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridView.Location = new System.Drawing.Point(0, 36);
            this.m_DataGridView.Name = "m_DataGridView";
            this.m_DataGridView.RowHeadersVisible = false;
            this.m_DataGridView.RowTemplate.Height = 23;
            this.m_DataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridView.Size = new System.Drawing.Size(317, 233);
            this.m_DataGridView.TabIndex = 0;
            this.m_DataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_DataGridView_CellBeginEdit);
            this.m_DataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridView_CellEndEdit);
            this.m_DataGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_DataGridView_ColumnHeaderMouseClick);
            this.m_DataGridView.SelectionChanged += new System.EventHandler(this.m_DataGridView_SelectionChanged);
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripDropDownButtonAddscale,
            this.m_toolStripButtonAddCurrent,
            this.m_toolStripButtonAddDefault,
            this.toolStripSeparator2,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInverse,
            this.m_toolStripButtonDelete,
            this.toolStripSeparator1,
            this.m_toolStripButtonImportXML,
            this.m_toolStripButtonExportXML,
            this.m_toolStripButtonDefault});
            this.m_toolStrip.Location = new System.Drawing.Point(0, 2);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Size = new System.Drawing.Size(317, 31);
            this.m_toolStrip.TabIndex = 19;
            this.m_toolStrip.Text = "toolStrip1";
            // 
            // m_toolStripDropDownButtonAddscale
            // 
            this.m_toolStripDropDownButtonAddscale.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripDropDownButtonAddscale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemaddScale,
            this.m_toolStripMenuItemaddCurrentScale});
            this.m_toolStripDropDownButtonAddscale.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripDropDownButtonAddscale.Image")));
            this.m_toolStripDropDownButtonAddscale.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripDropDownButtonAddscale.Name = "m_toolStripDropDownButtonAddscale";
            this.m_toolStripDropDownButtonAddscale.Size = new System.Drawing.Size(40, 28);
            this.m_toolStripDropDownButtonAddscale.Text = "AddDefaultScale";
            this.m_toolStripDropDownButtonAddscale.ButtonClick += new System.EventHandler(this.m_toolStripDropDownButtonAddscale_ButtonClick);
            // 
            // m_toolStripMenuItemaddScale
            // 
            this.m_toolStripMenuItemaddScale.Name = "m_toolStripMenuItemaddScale";
            this.m_toolStripMenuItemaddScale.Size = new System.Drawing.Size(173, 22);
            this.m_toolStripMenuItemaddScale.Text = "AddScale";
            this.m_toolStripMenuItemaddScale.Click += new System.EventHandler(this.m_toolStripMenuItemaddScale_Click);
            // 
            // m_toolStripMenuItemaddCurrentScale
            // 
            this.m_toolStripMenuItemaddCurrentScale.Name = "m_toolStripMenuItemaddCurrentScale";
            this.m_toolStripMenuItemaddCurrentScale.Size = new System.Drawing.Size(173, 22);
            this.m_toolStripMenuItemaddCurrentScale.Text = "AddCurrentScale";
            this.m_toolStripMenuItemaddCurrentScale.Click += new System.EventHandler(this.m_toolStripMenuItemaddCurrentScale_Click);
            // 
            // m_toolStripButtonAddCurrent
            // 
            this.m_toolStripButtonAddCurrent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddCurrent.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddCurrent.Image")));
            this.m_toolStripButtonAddCurrent.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddCurrent.Name = "m_toolStripButtonAddCurrent";
            this.m_toolStripButtonAddCurrent.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddCurrent.Text = "AddCurrent";
            this.m_toolStripButtonAddCurrent.ToolTipText = "AddCurrent";
            this.m_toolStripButtonAddCurrent.Visible = false;
            this.m_toolStripButtonAddCurrent.Click += new System.EventHandler(this.m_toolStripButtonAddCurrent_Click);
            // 
            // m_toolStripButtonAddDefault
            // 
            this.m_toolStripButtonAddDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddDefault.Image")));
            this.m_toolStripButtonAddDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDefault.Name = "m_toolStripButtonAddDefault";
            this.m_toolStripButtonAddDefault.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddDefault.Text = "AddDefault";
            this.m_toolStripButtonAddDefault.Visible = false;
            this.m_toolStripButtonAddDefault.Click += new System.EventHandler(this.m_toolStripButtonAddDefault_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 31);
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
            // m_toolStripButtonSelectInverse
            // 
            this.m_toolStripButtonSelectInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInverse.Image")));
            this.m_toolStripButtonSelectInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectInverse.Name = "m_toolStripButtonSelectInverse";
            this.m_toolStripButtonSelectInverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelectInverse.Text = "CounterSel";
            this.m_toolStripButtonSelectInverse.Click += new System.EventHandler(this.m_toolStripButtonSelectInverse_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDelete.Image")));
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_toolStripButtonImportXML
            // 
            this.m_toolStripButtonImportXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonImportXML.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonImportXML.Image")));
            this.m_toolStripButtonImportXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonImportXML.Name = "m_toolStripButtonImportXML";
            this.m_toolStripButtonImportXML.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonImportXML.Text = "Import";
            this.m_toolStripButtonImportXML.Click += new System.EventHandler(this.m_toolStripButtonImportXML_Click);
            // 
            // m_toolStripButtonExportXML
            // 
            this.m_toolStripButtonExportXML.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonExportXML.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonExportXML.Image")));
            this.m_toolStripButtonExportXML.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonExportXML.Name = "m_toolStripButtonExportXML";
            this.m_toolStripButtonExportXML.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonExportXML.Text = "Export";
            this.m_toolStripButtonExportXML.Click += new System.EventHandler(this.m_toolStripButtonExportXML_Click);
            // 
            // m_toolStripButtonDefault
            // 
            this.m_toolStripButtonDefault.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDefault.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonDefault.Image")));
            this.m_toolStripButtonDefault.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDefault.Name = "m_toolStripButtonDefault";
            this.m_toolStripButtonDefault.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonDefault.Text = "Default";
            this.m_toolStripButtonDefault.ToolTipText = "Default";
            this.m_toolStripButtonDefault.Visible = false;
            this.m_toolStripButtonDefault.Click += new System.EventHandler(this.m_toolStripButtonDefault_Click);
            // 
            // _ControlVisibleScales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolStrip);
            this.Controls.Add(this.m_DataGridView);
            this.Name = "_ControlVisibleScales";
            this.Size = new System.Drawing.Size(321, 272);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridView)).EndInit();
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_DataGridView;
        private SuperMap.Desktop.UI.UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDefault;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddCurrent;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInverse;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonImportXML;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonExportXML;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDefault;
        private System.Windows.Forms.ToolStripSplitButton m_toolStripDropDownButtonAddscale;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemaddScale;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemaddCurrentScale;
    }
}
