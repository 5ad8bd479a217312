namespace SuperMap.Desktop
{
    partial class _FormImportSettingIgnoreValues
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormImportSettingIgnoreValues));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_uiToolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_uitoolStripButtonAdd = new SuperMap.Desktop.UI.ToolStripColorPicker();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_uitoolStripButtonSelAll = new System.Windows.Forms.ToolStripButton();
            this.m_uitoolStripButtonSelRev = new System.Windows.Forms.ToolStripButton();
            this.m_uitoolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnIgnoreValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnIgnoreColor = new SuperMap.Desktop.UI.DataGridViewColorColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_uiToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_uiButtonOK
            // 
            this.m_uiButtonOK.Location = new System.Drawing.Point(448, 225);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 3;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_uiButtonCancel
            // 
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(529, 225);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 4;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.m_ColumnIgnoreValue,
            this.m_ColumnIgnoreColor});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dataGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.Location = new System.Drawing.Point(12, 34);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.Size = new System.Drawing.Size(592, 185);
            this.m_dataGridView.TabIndex = 5;
            this.m_dataGridView.VirtualMode = true;
            // 
            // m_uiToolStrip
            // 
            this.m_uiToolStrip.AutoSize = false;
            this.m_uiToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_uiToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_uitoolStripButtonAdd,
            this.toolStripSeparator1,
            this.m_uitoolStripButtonSelAll,
            this.m_uitoolStripButtonSelRev,
            this.m_uitoolStripButtonRemove});
            this.m_uiToolStrip.Location = new System.Drawing.Point(0, 0);
            this.m_uiToolStrip.Name = "m_uiToolStrip";
            this.m_uiToolStrip.Size = new System.Drawing.Size(616, 31);
            this.m_uiToolStrip.TabIndex = 6;
            this.m_uiToolStrip.Text = "uiToolStrip";
            // 
            // m_uitoolStripButtonAdd
            // 
            this.m_uitoolStripButtonAdd.Color = System.Drawing.Color.Empty;
            this.m_uitoolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_uitoolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_uitoolStripButtonAdd.Image")));
            this.m_uitoolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_uitoolStripButtonAdd.Name = "m_uitoolStripButtonAdd";
            this.m_uitoolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
            this.m_uitoolStripButtonAdd.Text = "Add";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 31);
            // 
            // m_uitoolStripButtonSelAll
            // 
            this.m_uitoolStripButtonSelAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_uitoolStripButtonSelAll.Image = ((System.Drawing.Image)(resources.GetObject("m_uitoolStripButtonSelAll.Image")));
            this.m_uitoolStripButtonSelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_uitoolStripButtonSelAll.Name = "m_uitoolStripButtonSelAll";
            this.m_uitoolStripButtonSelAll.Size = new System.Drawing.Size(28, 28);
            this.m_uitoolStripButtonSelAll.Text = "SelAll";
            // 
            // m_uitoolStripButtonSelRev
            // 
            this.m_uitoolStripButtonSelRev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_uitoolStripButtonSelRev.Image = ((System.Drawing.Image)(resources.GetObject("m_uitoolStripButtonSelRev.Image")));
            this.m_uitoolStripButtonSelRev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_uitoolStripButtonSelRev.Name = "m_uitoolStripButtonSelRev";
            this.m_uitoolStripButtonSelRev.Size = new System.Drawing.Size(28, 28);
            this.m_uitoolStripButtonSelRev.Text = "SelRev";
            // 
            // m_uitoolStripButtonRemove
            // 
            this.m_uitoolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_uitoolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_uitoolStripButtonRemove.Image")));
            this.m_uitoolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_uitoolStripButtonRemove.Name = "m_uitoolStripButtonRemove";
            this.m_uitoolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
            this.m_uitoolStripButtonRemove.Text = "Remove";
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.m_ColumnIndex.FillWeight = 121.8274F;
            this.m_ColumnIndex.HeaderText = "Index";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.ReadOnly = true;
            this.m_ColumnIndex.Width = 60;
            // 
            // m_ColumnIgnoreValue
            // 
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.m_ColumnIgnoreValue.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ColumnIgnoreValue.FillWeight = 89.0863F;
            this.m_ColumnIgnoreValue.HeaderText = "IgnoreValue";
            this.m_ColumnIgnoreValue.Name = "m_ColumnIgnoreValue";
            this.m_ColumnIgnoreValue.ReadOnly = true;
            // 
            // m_ColumnIgnoreColor
            // 
            this.m_ColumnIgnoreColor.FillWeight = 89.0863F;
            this.m_ColumnIgnoreColor.HeaderText = "IgnoreColor";
            this.m_ColumnIgnoreColor.Name = "m_ColumnIgnoreColor";
            // 
            // _FormImportSettingIgnoreValues
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(616, 260);
            this.Controls.Add(this.m_uiToolStrip);
            this.Controls.Add(this.m_dataGridView);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportSettingIgnoreValues";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormImportSettingIgnoreValues";
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_uiToolStrip.ResumeLayout(false);
            this.m_uiToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
        private System.Windows.Forms.DataGridView m_dataGridView;
        private SuperMap.Desktop.UI.UIToolStrip m_uiToolStrip;
        private SuperMap.Desktop.UI.ToolStripColorPicker m_uitoolStripButtonAdd;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_uitoolStripButtonSelAll;
        private System.Windows.Forms.ToolStripButton m_uitoolStripButtonSelRev;
        private System.Windows.Forms.ToolStripButton m_uitoolStripButtonRemove;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIgnoreValue;
        private SuperMap.Desktop.UI.DataGridViewColorColumn m_ColumnIgnoreColor;
    }
}
