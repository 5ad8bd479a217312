namespace SuperMap.Desktop
{
    partial class _ThemeGraphItemManager
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemModifyStyle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMoveFirst;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMoveUp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMoveDown;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMoveLast;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRemove;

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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemModifyStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemMoveFirst = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMoveLast = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowDrop = true;
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dataGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersWidth = 30;
            this.m_dataGridView.RowTemplate.Height = 32;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.ShowCellErrors = false;
            this.m_dataGridView.ShowRowErrors = false;
            this.m_dataGridView.Size = new System.Drawing.Size(262, 348);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridView_CellMouseClick);
            this.m_dataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridView_CellMouseDoubleClick);
            this.m_dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridView_CellMouseDown);
            this.m_dataGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellMouseEnter);
            this.m_dataGridView.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridView_CellMouseLeave);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            this.m_dataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridView_Scroll);
            this.m_dataGridView.SelectionChanged += new System.EventHandler(this.m_dataGridView_SelectionChanged);
            this.m_dataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dataGridView_DragDrop);
            this.m_dataGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dataGridView_DragEnter);
            this.m_dataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.m_dataGridView_DragOver);
            this.m_dataGridView.DragLeave += new System.EventHandler(this.m_dataGridView_DragLeave);
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemModifyStyle,
            this.m_ToolStripMenuItemRemove,
            this.toolStripSeparator1,
            this.m_ToolStripMenuItemMoveFirst,
            this.m_ToolStripMenuItemMoveUp,
            this.m_ToolStripMenuItemMoveDown,
            this.m_ToolStripMenuItemMoveLast});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(176, 164);
            // 
            // m_ToolStripMenuItemModifyStyle
            // 
            this.m_ToolStripMenuItemModifyStyle.Name = "m_ToolStripMenuItemModifyStyle";
            this.m_ToolStripMenuItemModifyStyle.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemModifyStyle.Text = "Modify Style";
            this.m_ToolStripMenuItemModifyStyle.Click += new System.EventHandler(this.m_ToolStripMenuItemModifyStyle_Click);
            // 
            // m_ToolStripMenuItemRemove
            // 
            this.m_ToolStripMenuItemRemove.Name = "m_ToolStripMenuItemRemove";
            this.m_ToolStripMenuItemRemove.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemRemove.Text = "Remove";
            this.m_ToolStripMenuItemRemove.Click += new System.EventHandler(this.m_ToolStripMenuItemRemove_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(172, 6);
            // 
            // m_ToolStripMenuItemMoveFirst
            // 
            this.m_ToolStripMenuItemMoveFirst.Name = "m_ToolStripMenuItemMoveFirst";
            this.m_ToolStripMenuItemMoveFirst.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemMoveFirst.Text = "Move To Top";
            this.m_ToolStripMenuItemMoveFirst.Click += new System.EventHandler(this.m_ToolStripMenuItemMoveFirst_Click);
            // 
            // m_ToolStripMenuItemMoveUp
            // 
            this.m_ToolStripMenuItemMoveUp.Name = "m_ToolStripMenuItemMoveUp";
            this.m_ToolStripMenuItemMoveUp.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemMoveUp.Text = "Move Up";
            this.m_ToolStripMenuItemMoveUp.Click += new System.EventHandler(this.m_ToolStripMenuItemMoveUp_Click);
            // 
            // m_ToolStripMenuItemMoveDown
            // 
            this.m_ToolStripMenuItemMoveDown.Name = "m_ToolStripMenuItemMoveDown";
            this.m_ToolStripMenuItemMoveDown.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemMoveDown.Text = "Move Down";
            this.m_ToolStripMenuItemMoveDown.Click += new System.EventHandler(this.m_ToolStripMenuItemMoveDown_Click);
            // 
            // m_ToolStripMenuItemMoveLast
            // 
            this.m_ToolStripMenuItemMoveLast.Name = "m_ToolStripMenuItemMoveLast";
            this.m_ToolStripMenuItemMoveLast.Size = new System.Drawing.Size(175, 22);
            this.m_ToolStripMenuItemMoveLast.Text = "Move To Bottom";
            this.m_ToolStripMenuItemMoveLast.Click += new System.EventHandler(this.m_ToolStripMenuItemMoveLast_Click);
            // 
            // _ThemeGraphItemManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_dataGridView);
            this.Name = "_ThemeGraphItemManager";
            this.Size = new System.Drawing.Size(262, 348);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
