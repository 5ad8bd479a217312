namespace SuperMap.Desktop
{
    public partial class _FormResampleReco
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
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormResampleReco));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_checkBoxPreTopo = new System.Windows.Forms.CheckBox();
			this.m_checkBoxKeepLittleElement = new System.Windows.Forms.CheckBox();
			this.m_textBoxReSampleTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxReSampleAngle = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.label5 = new System.Windows.Forms.Label();
			this.m_textBoxReSampleDistanceH = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.label4 = new System.Windows.Forms.Label();
			this.m_textBoxReSampleDistance = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.label3 = new System.Windows.Forms.Label();
			this.m_comboBoxReSampleType = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.m_toolStrip = new System.Windows.Forms.ToolStrip();
			this.m_toolStripButtonAdd = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectAll = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonSelectInvert = new System.Windows.Forms.ToolStripButton();
			this.m_toolStripButtonRemove = new System.Windows.Forms.ToolStripButton();
			this.m_dataGridViewDT = new System.Windows.Forms.DataGridView();
			this.m_ColumnType = new System.Windows.Forms.DataGridViewImageColumn();
			this.m_ColumnDataset = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_ColumnDatasource = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_buttonCancel = new System.Windows.Forms.Button();
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.m_toolStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDT)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.m_toolStrip);
			this.groupBox1.Controls.Add(this.m_dataGridViewDT);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(254, 209);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "采样数据";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.m_checkBoxPreTopo);
			this.groupBox2.Controls.Add(this.m_checkBoxKeepLittleElement);
			this.groupBox2.Controls.Add(this.m_textBoxReSampleTolerance);
			this.groupBox2.Controls.Add(this.m_textBoxReSampleAngle);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.m_textBoxReSampleDistanceH);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.m_textBoxReSampleDistance);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.m_comboBoxReSampleType);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Location = new System.Drawing.Point(272, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(254, 209);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "采样参数";
			// 
			// m_checkBoxPreTopo
			// 
			this.m_checkBoxPreTopo.AutoSize = true;
			this.m_checkBoxPreTopo.Location = new System.Drawing.Point(10, 162);
			this.m_checkBoxPreTopo.Name = "m_checkBoxPreTopo";
			this.m_checkBoxPreTopo.Size = new System.Drawing.Size(156, 16);
			this.m_checkBoxPreTopo.TabIndex = 3;
			this.m_checkBoxPreTopo.Text = "对数据集进行拓扑预处理";
			this.m_checkBoxPreTopo.UseVisualStyleBackColor = true;
			// 
			// m_checkBoxKeepLittleElement
			// 
			this.m_checkBoxKeepLittleElement.AutoSize = true;
			this.m_checkBoxKeepLittleElement.Location = new System.Drawing.Point(10, 184);
			this.m_checkBoxKeepLittleElement.Name = "m_checkBoxKeepLittleElement";
			this.m_checkBoxKeepLittleElement.Size = new System.Drawing.Size(144, 16);
			this.m_checkBoxKeepLittleElement.TabIndex = 3;
			this.m_checkBoxKeepLittleElement.Text = "重采样结果保留小对象";
			this.m_checkBoxKeepLittleElement.UseVisualStyleBackColor = true;
			// 
			// m_textBoxReSampleTolerance
			// 
			this.m_textBoxReSampleTolerance.Location = new System.Drawing.Point(92, 133);
			this.m_textBoxReSampleTolerance.Name = "m_textBoxReSampleTolerance";
			this.m_textBoxReSampleTolerance.Size = new System.Drawing.Size(152, 21);
			this.m_textBoxReSampleTolerance.TabIndex = 2;
			// 
			// m_textBoxReSampleAngle
			// 
			this.m_textBoxReSampleAngle.Location = new System.Drawing.Point(92, 106);
			this.m_textBoxReSampleAngle.Name = "m_textBoxReSampleAngle";
			this.m_textBoxReSampleAngle.Size = new System.Drawing.Size(152, 21);
			this.m_textBoxReSampleAngle.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 136);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(71, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "节点捕捉容限:";
			// 
			// m_textBoxReSampleDistanceH
			// 
			this.m_textBoxReSampleDistanceH.Location = new System.Drawing.Point(92, 79);
			this.m_textBoxReSampleDistanceH.Name = "m_textBoxReSampleDistanceH";
			this.m_textBoxReSampleDistanceH.Size = new System.Drawing.Size(152, 21);
			this.m_textBoxReSampleDistanceH.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 109);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(71, 12);
			this.label4.TabIndex = 0;
			this.label4.Text = "重采样角度:";
			// 
			// m_textBoxReSampleDistance
			// 
			this.m_textBoxReSampleDistance.Location = new System.Drawing.Point(92, 52);
			this.m_textBoxReSampleDistance.Name = "m_textBoxReSampleDistance";
			this.m_textBoxReSampleDistance.Size = new System.Drawing.Size(152, 21);
			this.m_textBoxReSampleDistance.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 82);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "横向距离:";
			// 
			// m_comboBoxReSampleType
			// 
			this.m_comboBoxReSampleType.FormattingEnabled = true;
			this.m_comboBoxReSampleType.Location = new System.Drawing.Point(92, 26);
			this.m_comboBoxReSampleType.Name = "m_comboBoxReSampleType";
			this.m_comboBoxReSampleType.Size = new System.Drawing.Size(152, 20);
			this.m_comboBoxReSampleType.TabIndex = 1;
			this.m_comboBoxReSampleType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxReSampleType_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(8, 55);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "重采样距离:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "重采样模式:";
			// 
			// m_toolStrip
			// 
			this.m_toolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonAdd,
            this.m_toolStripButtonSelectAll,
            this.m_toolStripButtonSelectInvert,
            this.m_toolStripButtonRemove});
			this.m_toolStrip.Location = new System.Drawing.Point(3, 17);
			this.m_toolStrip.Name = "m_toolStrip";
			this.m_toolStrip.Size = new System.Drawing.Size(248, 31);
			this.m_toolStrip.TabIndex = 3;
			this.m_toolStrip.Text = "toolStrip1";
			// 
			// m_toolStripButtonAdd
			// 
			this.m_toolStripButtonAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonAdd.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonAdd.Image")));
			this.m_toolStripButtonAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonAdd.Name = "m_toolStripButtonAdd";
			this.m_toolStripButtonAdd.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonAdd.Text = "toolStripButton1";
			this.m_toolStripButtonAdd.Click += new System.EventHandler(this.m_toolStripButtonAdd_Click);
			// 
			// m_toolStripButtonSelectAll
			// 
			this.m_toolStripButtonSelectAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectAll.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectAll.Image")));
			this.m_toolStripButtonSelectAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectAll.Name = "m_toolStripButtonSelectAll";
			this.m_toolStripButtonSelectAll.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectAll.Text = "toolStripButton2";
			this.m_toolStripButtonSelectAll.Click += new System.EventHandler(this.m_toolStripButtonSelectAll_Click);
			// 
			// m_toolStripButtonSelectInvert
			// 
			this.m_toolStripButtonSelectInvert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonSelectInvert.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonSelectInvert.Image")));
			this.m_toolStripButtonSelectInvert.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonSelectInvert.Name = "m_toolStripButtonSelectInvert";
			this.m_toolStripButtonSelectInvert.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonSelectInvert.Text = "toolStripButton3";
			this.m_toolStripButtonSelectInvert.Click += new System.EventHandler(this.m_toolStripButtonSelectInvert_Click);
			// 
			// m_toolStripButtonRemove
			// 
			this.m_toolStripButtonRemove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.m_toolStripButtonRemove.Image = ((System.Drawing.Image)(resources.GetObject("m_toolStripButtonRemove.Image")));
			this.m_toolStripButtonRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.m_toolStripButtonRemove.Name = "m_toolStripButtonRemove";
			this.m_toolStripButtonRemove.Size = new System.Drawing.Size(28, 28);
			this.m_toolStripButtonRemove.Text = "toolStripButton4";
			this.m_toolStripButtonRemove.Click += new System.EventHandler(this.m_toolStripButtonRemove_Click);
			// 
			// m_dataGridViewDT
			// 
			this.m_dataGridViewDT.AllowUserToAddRows = false;
			this.m_dataGridViewDT.AllowUserToDeleteRows = false;
			this.m_dataGridViewDT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.m_dataGridViewDT.BackgroundColor = System.Drawing.SystemColors.Window;
			this.m_dataGridViewDT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_dataGridViewDT.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnType,
            this.m_ColumnDataset,
            this.m_ColumnDatasource});
			this.m_dataGridViewDT.Location = new System.Drawing.Point(6, 51);
			this.m_dataGridViewDT.Name = "m_dataGridViewDT";
			this.m_dataGridViewDT.RowHeadersVisible = false;
			this.m_dataGridViewDT.RowTemplate.Height = 23;
			this.m_dataGridViewDT.Size = new System.Drawing.Size(242, 152);
			this.m_dataGridViewDT.TabIndex = 2;
			this.m_dataGridViewDT.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.m_dataGridViewDT_MouseDoubleClick);
			// 
			// m_ColumnType
			// 
			this.m_ColumnType.HeaderText = "";
			this.m_ColumnType.Name = "m_ColumnType";
			this.m_ColumnType.Width = 30;
			// 
			// m_ColumnDataset
			// 
			this.m_ColumnDataset.HeaderText = "数据集";
			this.m_ColumnDataset.Name = "m_ColumnDataset";
			this.m_ColumnDataset.ReadOnly = true;
			this.m_ColumnDataset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// m_ColumnDatasource
			// 
			this.m_ColumnDatasource.HeaderText = "数据源";
			this.m_ColumnDatasource.Name = "m_ColumnDatasource";
			this.m_ColumnDatasource.Width = 90;
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_buttonCancel.Location = new System.Drawing.Point(442, 228);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.m_buttonCancel.TabIndex = 1;
			this.m_buttonCancel.Text = "关闭";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(364, 228);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
			this.m_buttonOK.TabIndex = 1;
			this.m_buttonOK.Text = "确定";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
			// 
			// _FormResampleReco
			// 
			this.AcceptButton = this.m_buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_buttonCancel;
			this.ClientSize = new System.Drawing.Size(529, 256);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "_FormResampleReco";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "协调重采样";
			this.Load += new System.EventHandler(this._FormResampleReco_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.m_toolStrip.ResumeLayout(false);
			this.m_toolStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewDT)).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox m_comboBoxReSampleType;
		private System.Windows.Forms.Label label1;
		private UI.TextBoxNumeric m_textBoxReSampleDistance;
		private System.Windows.Forms.Label label2;
		private UI.TextBoxNumeric m_textBoxReSampleAngle;
		private UI.TextBoxNumeric m_textBoxReSampleDistanceH;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox m_checkBoxPreTopo;
		private System.Windows.Forms.CheckBox m_checkBoxKeepLittleElement;
		private UI.TextBoxNumeric m_textBoxReSampleTolerance;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ToolStrip m_toolStrip;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonAdd;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectAll;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonSelectInvert;
		private System.Windows.Forms.ToolStripButton m_toolStripButtonRemove;
		private System.Windows.Forms.DataGridView m_dataGridViewDT;
		private System.Windows.Forms.DataGridViewImageColumn m_ColumnType;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnDataset;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnDatasource;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.Button m_buttonOK;

    }
}
