namespace SuperMap.Desktop
{
    partial class _ControlCopyTo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAddDataset;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonRemoveDataset;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelReverse;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdvanced;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_ControlCopyTo));
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAddDataset = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonRemoveDataset = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonSelReverse = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonAdvanced = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCellsExceptHeaders;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 31);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(445, 197);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellValueChanged);
            this.m_dataGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridView_MouseDoubleClick);
            this.m_dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridView_KeyDown);
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAddDataset,
            this.m_toolStripButtonRemoveDataset,
            this.m_toolStripButtonSelAll,
            this.m_toolStripButtonSelReverse,
            this.m_toolStripButtonAdvanced});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(445, 31);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // m_toolStripButtonAddDataset
            // 
            this.m_toolStripButtonAddDataset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAddDataset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAddDataset.Image")));
            this.m_toolStripButtonAddDataset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAddDataset.Name = "m_toolStripButtonAddDataset";
            this.m_toolStripButtonAddDataset.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAddDataset.Text = "toolStripButton1";
            this.m_toolStripButtonAddDataset.Click += new System.EventHandler(this.m_btnAddDataset_Click);
            // 
            // m_toolStripButtonRemoveDataset
            // 
            this.m_toolStripButtonRemoveDataset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonRemoveDataset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemoveDataset.Image")));
            this.m_toolStripButtonRemoveDataset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonRemoveDataset.Name = "m_toolStripButtonRemoveDataset";
            this.m_toolStripButtonRemoveDataset.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonRemoveDataset.Text = "toolStripButton2";
            this.m_toolStripButtonRemoveDataset.Click += new System.EventHandler(this.m_btnDelDataset_Click);
            // 
            // m_toolStripButtonSelAll
            // 
            this.m_toolStripButtonSelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelAll.Image")));
            this.m_toolStripButtonSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelAll.Name = "m_toolStripButtonSelAll";
            this.m_toolStripButtonSelAll.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelAll.Text = "toolStripButton3";
            this.m_toolStripButtonSelAll.Click += new System.EventHandler(this.m_btnSelAll_Click);
            // 
            // m_toolStripButtonSelReverse
            // 
            this.m_toolStripButtonSelReverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelReverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelReverse.Image")));
            this.m_toolStripButtonSelReverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelReverse.Name = "m_toolStripButtonSelReverse";
            this.m_toolStripButtonSelReverse.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonSelReverse.Text = "toolStripButton4";
            this.m_toolStripButtonSelReverse.Click += new System.EventHandler(this.m_btnSelReverse_Click);
            // 
            // m_toolStripButtonAdvanced
            // 
            this.m_toolStripButtonAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdvanced.Image")));
            this.m_toolStripButtonAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdvanced.Name = "m_toolStripButtonAdvanced";
            this.m_toolStripButtonAdvanced.Size = new System.Drawing.Size(28, 28);
            this.m_toolStripButtonAdvanced.Text = "toolStripButton5";
            this.m_toolStripButtonAdvanced.Click += new System.EventHandler(this.m_buttonAdvanced_Click);
            // 
            // _ControlCopyTo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "_ControlCopyTo";
            this.Size = new System.Drawing.Size(445, 228);
            this.Load += new System.EventHandler(this._ControlCopyTo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridView;


    }
}
