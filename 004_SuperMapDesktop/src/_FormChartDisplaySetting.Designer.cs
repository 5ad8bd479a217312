namespace SuperMap.Desktop
{
    public partial class _FormChartDisplaySetting : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormChartDisplaySetting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonInverse = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripTextBoxSearch = new System.Windows.Forms.ToolStripTextBox();
            this.m_toolStripLabelSearch = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripButtonReset = new System.Windows.Forms.ToolStripButton();
            this.m_dataGridViewChartObjectStyle = new System.Windows.Forms.DataGridView();
            this.m_ColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnDisplayStyle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_ColumnSelectStyle = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_ColumnObjectStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_okButton = new SuperMap.Desktop.UI.UIButton();
            this.m_cancelButton = new SuperMap.Desktop.UI.UIButton();
            this.m_applyButton = new SuperMap.Desktop.UI.UIButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewChartObjectStyle)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonInverse,
            this.m_toolStripTextBoxSearch,
            this.m_toolStripLabelSearch,
            this.toolStripSeparator1,
            this.m_toolStripButtonReset});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(555, 30);
            this.toolStrip1.TabIndex = 0;
            // 
            // m_toolStripButtonSelectAll
            // 
            this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
            this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
            this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonSelectAll.Text = "SelectAll";
            this.m_toolStripButtonSelectAll.ToolTipText = "SelectAll";
            this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
            // 
            // m_toolStripButtonInverse
            // 
            this.m_toolStripButtonInverse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonInverse.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonInverse.Image")));
            this.m_toolStripButtonInverse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonInverse.Name = "m_toolStripButtonInverse";
            this.m_toolStripButtonInverse.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonInverse.Text = "RevertSelect";
            this.m_toolStripButtonInverse.Click += new System.EventHandler(this.m_toolStripButtonInverse_Click);
            // 
            // m_toolStripTextBoxSearch
            // 
            this.m_toolStripTextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripTextBoxSearch.Name = "m_toolStripTextBoxSearch";
            this.m_toolStripTextBoxSearch.Size = new System.Drawing.Size(140, 30);
            // 
            // m_toolStripLabelSearch
            // 
            this.m_toolStripLabelSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.m_toolStripLabelSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_toolStripLabelSearch.Name = "m_toolStripLabelSearch";
            this.m_toolStripLabelSearch.Size = new System.Drawing.Size(50, 27);
            this.m_toolStripLabelSearch.Text = "Search:";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 30);
            // 
            // m_toolStripButtonReset
            // 
            this.m_toolStripButtonReset.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonReset.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonReset.Image")));
            this.m_toolStripButtonReset.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonReset.Name = "m_toolStripButtonReset";
            this.m_toolStripButtonReset.Size = new System.Drawing.Size(28, 27);
            this.m_toolStripButtonReset.Text = "Reset:";
            this.m_toolStripButtonReset.Click += new System.EventHandler(this.m_toolStripButtonReset_Click);
            // 
            // m_dataGridViewChartObjectStyle
            // 
            this.m_dataGridViewChartObjectStyle.AllowUserToAddRows = false;
            this.m_dataGridViewChartObjectStyle.AllowUserToDeleteRows = false;
            this.m_dataGridViewChartObjectStyle.AllowUserToResizeRows = false;
            this.m_dataGridViewChartObjectStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewChartObjectStyle.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.ColumnHeader;
            this.m_dataGridViewChartObjectStyle.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewChartObjectStyle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewChartObjectStyle.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridViewChartObjectStyle.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewChartObjectStyle.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnIndex,
            this.m_ColumnDisplayStyle,
            this.m_ColumnSelectStyle,
            this.m_ColumnObjectStyle});
            this.m_dataGridViewChartObjectStyle.Location = new System.Drawing.Point(12, 33);
            this.m_dataGridViewChartObjectStyle.Name = "m_dataGridViewChartObjectStyle";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridViewChartObjectStyle.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.m_dataGridViewChartObjectStyle.RowHeadersVisible = false;
            this.m_dataGridViewChartObjectStyle.RowTemplate.Height = 23;
            this.m_dataGridViewChartObjectStyle.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewChartObjectStyle.Size = new System.Drawing.Size(531, 275);
            this.m_dataGridViewChartObjectStyle.TabIndex = 1;
            // 
            // m_ColumnIndex
            // 
            this.m_ColumnIndex.HeaderText = "Index";
            this.m_ColumnIndex.Name = "m_ColumnIndex";
            this.m_ColumnIndex.ReadOnly = true;
            this.m_ColumnIndex.Width = 60;
            // 
            // m_ColumnDisplayStyle
            // 
            this.m_ColumnDisplayStyle.HeaderText = "Display";
            this.m_ColumnDisplayStyle.Name = "m_ColumnDisplayStyle";
            this.m_ColumnDisplayStyle.Width = 53;
            // 
            // m_ColumnSelectStyle
            // 
            this.m_ColumnSelectStyle.HeaderText = "Selected";
            this.m_ColumnSelectStyle.Name = "m_ColumnSelectStyle";
            this.m_ColumnSelectStyle.Width = 59;
            // 
            // m_ColumnObjectStyle
            // 
            this.m_ColumnObjectStyle.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnObjectStyle.HeaderText = "ObectType";
            this.m_ColumnObjectStyle.Name = "m_ColumnObjectStyle";
            this.m_ColumnObjectStyle.ReadOnly = true;
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(306, 314);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(75, 23);
            this.m_okButton.TabIndex = 2;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelButton.Location = new System.Drawing.Point(387, 314);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(75, 23);
            this.m_cancelButton.TabIndex = 3;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
            // 
            // m_applyButton
            // 
            this.m_applyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_applyButton.Enabled = false;
            this.m_applyButton.Location = new System.Drawing.Point(468, 314);
            this.m_applyButton.Name = "m_applyButton";
            this.m_applyButton.Size = new System.Drawing.Size(75, 23);
            this.m_applyButton.TabIndex = 4;
            this.m_applyButton.Text = "Apply";
            this.m_applyButton.UseVisualStyleBackColor = true;
            this.m_applyButton.Click += new System.EventHandler(this.m_applyButton_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "Index";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 40;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "ObectType";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            //
            // _FormChartDisplaySetting
            // 
            this.AcceptButton = this.m_okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelButton;
            this.ClientSize = new System.Drawing.Size(555, 349);
            this.Controls.Add(this.m_applyButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_dataGridViewChartObjectStyle);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormChartDisplaySetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ObjectFeatureSettings";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewChartObjectStyle)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonInverse;
        private System.Windows.Forms.DataGridView m_dataGridViewChartObjectStyle;
        private SuperMap.Desktop.UI.UIButton m_okButton;
        private SuperMap.Desktop.UI.UIButton m_cancelButton;
        private SuperMap.Desktop.UI.UIButton m_applyButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.ToolStripTextBox m_toolStripTextBoxSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonReset;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_ColumnDisplayStyle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_ColumnSelectStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnObjectStyle;

    }
}
