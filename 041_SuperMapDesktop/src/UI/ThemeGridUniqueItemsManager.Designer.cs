namespace SuperMap.Desktop.UI
{
    partial class ThemeGridUniqueItemsManager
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
            this.m_dataGridViewThemeItems = new System.Windows.Forms.DataGridView();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemModifyStyle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripButtonVisible = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonColor = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_toolStripOperation = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.m_textBoxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).BeginInit();
            this.m_contextMenuStrip.SuspendLayout();
            this.m_toolStripOperation.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewThemeItems
            // 
            this.m_dataGridViewThemeItems.AllowUserToAddRows = false;
            this.m_dataGridViewThemeItems.AllowUserToDeleteRows = false;
            this.m_dataGridViewThemeItems.AllowUserToResizeRows = false;
            this.m_dataGridViewThemeItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewThemeItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewThemeItems.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridViewThemeItems.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewThemeItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewThemeItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewThemeItems.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_dataGridViewThemeItems.Location = new System.Drawing.Point(0, 57);
            this.m_dataGridViewThemeItems.Name = "m_dataGridViewThemeItems";
            this.m_dataGridViewThemeItems.RowHeadersVisible = false;
            this.m_dataGridViewThemeItems.RowTemplate.Height = 23;
            this.m_dataGridViewThemeItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewThemeItems.Size = new System.Drawing.Size(211, 248);
            this.m_dataGridViewThemeItems.TabIndex = 6;
            this.m_dataGridViewThemeItems.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridViewThemeItems_CellBeginEdit);
            this.m_dataGridViewThemeItems.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellClick);
            this.m_dataGridViewThemeItems.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellDoubleClick);
            this.m_dataGridViewThemeItems.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dataGridViewThemeItems_CellValueChanged);
            this.m_dataGridViewThemeItems.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridViewThemeItems_Scroll);
            this.m_dataGridViewThemeItems.SelectionChanged += new System.EventHandler(this.m_dataGridViewThemeItems_SelectionChanged);
            this.m_dataGridViewThemeItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dataGridViewThemeItems_KeyDown);
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemModifyStyle,
            this.m_ToolStripMenuItemRemove});
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(145, 48);
            // 
            // m_ToolStripMenuItemModifyStyle
            // 
            this.m_ToolStripMenuItemModifyStyle.Name = "m_ToolStripMenuItemModifyStyle";
            this.m_ToolStripMenuItemModifyStyle.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemModifyStyle.Text = "ModifyStyle";
            this.m_ToolStripMenuItemModifyStyle.Click += new System.EventHandler(this.m_toolStripButtonColor_Click);
            // 
            // m_ToolStripMenuItemRemove
            // 
            this.m_ToolStripMenuItemRemove.Name = "m_ToolStripMenuItemRemove";
            this.m_ToolStripMenuItemRemove.Size = new System.Drawing.Size(144, 22);
            this.m_ToolStripMenuItemRemove.Text = "Remove";
            this.m_ToolStripMenuItemRemove.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_toolStripButtonVisible
            // 
            this.m_toolStripButtonVisible.AutoToolTip = false;
            this.m_toolStripButtonVisible.CheckOnClick = true;
            this.m_toolStripButtonVisible.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonVisible.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonVisible.Name = "m_toolStripButtonVisible";
            this.m_toolStripButtonVisible.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonVisible.Text = "Visible";
            this.m_toolStripButtonVisible.Click += new System.EventHandler(this.m_toolStripButtonVisible_Click);
            // 
            // m_toolStripButtonColor
            // 
            this.m_toolStripButtonColor.AutoToolTip = false;
            this.m_toolStripButtonColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonColor.Name = "m_toolStripButtonColor";
            this.m_toolStripButtonColor.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonColor.Text = "Color";
            this.m_toolStripButtonColor.Click += new System.EventHandler(this.m_toolStripButtonColor_Click);
            // 
            // m_toolStripSeparator1
            // 
            this.m_toolStripSeparator1.Name = "m_toolStripSeparator1";
            this.m_toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(3, 33);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(41, 12);
            this.m_labelMaxValue.TabIndex = 8;
            this.m_labelMaxValue.Text = "Value:";
            // 
            // m_toolStripOperation
            // 
            this.m_toolStripOperation.AutoSize = false;
            this.m_toolStripOperation.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStripOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonVisible,
            this.m_toolStripButtonColor,
            this.m_toolStripSeparator1,
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonDelete});
            this.m_toolStripOperation.Location = new System.Drawing.Point(0, 0);
            this.m_toolStripOperation.Name = "m_toolStripOperation";
            this.m_toolStripOperation.Size = new System.Drawing.Size(214, 25);
            this.m_toolStripOperation.TabIndex = 7;
            // 
            // m_toolStripButtonAdd
            // 
            this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
            this.m_toolStripButtonAdd.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonAdd.Text = "添加";
            this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
            // 
            // m_toolStripButtonDelete
            // 
            this.m_toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonDelete.Name = "m_toolStripButtonDelete";
            this.m_toolStripButtonDelete.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonDelete.Text = "Delete";
            this.m_toolStripButtonDelete.Click += new System.EventHandler(this.m_toolStripButtonDelete_Click);
            // 
            // m_textBoxValue
            // 
            this.m_textBoxValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxValue.BackColor = System.Drawing.SystemColors.Window;
            this.m_textBoxValue.DecimalDigits = 22;
            this.m_textBoxValue.Location = new System.Drawing.Point(93, 30);
            this.m_textBoxValue.Name = "m_textBoxValue";
            this.m_textBoxValue.Size = new System.Drawing.Size(118, 21);
            this.m_textBoxValue.TabIndex = 9;
            this.m_textBoxValue.Text = "";
            this.m_textBoxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxValue.Value = 0D;
            this.m_textBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxValue_KeyDown);
            this.m_textBoxValue.LostFocus += new System.EventHandler(this.m_textBoxValue_LostFocus);
            // 
            // ThemeGridUniqueItemsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_textBoxValue);
            this.Controls.Add(this.m_dataGridViewThemeItems);
            this.Controls.Add(this.m_labelMaxValue);
            this.Controls.Add(this.m_toolStripOperation);
            this.Name = "ThemeGridUniqueItemsManager";
            this.Size = new System.Drawing.Size(214, 308);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewThemeItems)).EndInit();
            this.m_contextMenuStrip.ResumeLayout(false);
            this.m_toolStripOperation.ResumeLayout(false);
            this.m_toolStripOperation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewThemeItems;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonVisible;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonColor;
        private System.Windows.Forms.ToolStripSeparator m_toolStripSeparator1;
        private UILabel m_labelMaxValue;
        private UIToolStrip m_toolStripOperation;
        private TextBoxNumeric m_textBoxValue;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonDelete;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemModifyStyle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRemove;

    }
}
