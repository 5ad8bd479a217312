using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class ChartObjectPropertyControl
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataGridViewInfos = new System.Windows.Forms.DataGridView();
            this.m_ColumnAcronym = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnAttributeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnAttributeCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_ColumnFieldValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_labelS57Attributes = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBasicInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBasciInfo = new System.Windows.Forms.TextBox();
            this.m_splitContainerInfo = new System.Windows.Forms.SplitContainer();
            this.m_buttonExpandPanel1 = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonModifyAttributeOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonExpandPanel2 = new SuperMap.Desktop.UI.UIButton();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewInfos)).BeginInit();
            this.m_splitContainerInfo.Panel1.SuspendLayout();
            this.m_splitContainerInfo.Panel2.SuspendLayout();
            this.m_splitContainerInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridViewInfos
            // 
            this.m_dataGridViewInfos.AllowUserToAddRows = false;
            this.m_dataGridViewInfos.AllowUserToDeleteRows = false;
            this.m_dataGridViewInfos.AllowUserToResizeRows = false;
            this.m_dataGridViewInfos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridViewInfos.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewInfos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewInfos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridViewInfos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ColumnAcronym,
            this.m_ColumnAttributeName,
            this.m_ColumnAttributeCode,
            this.m_ColumnFieldValue});
            this.m_dataGridViewInfos.Location = new System.Drawing.Point(7, 24);
            this.m_dataGridViewInfos.MultiSelect = false;
            this.m_dataGridViewInfos.Name = "m_dataGridViewInfos";
            this.m_dataGridViewInfos.ReadOnly = true;
            this.m_dataGridViewInfos.RowHeadersVisible = false;
            this.m_dataGridViewInfos.RowTemplate.Height = 23;
            this.m_dataGridViewInfos.Size = new System.Drawing.Size(523, 182);
            this.m_dataGridViewInfos.TabIndex = 2;
            this.m_dataGridViewInfos.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_dataGridViewInfos_Scroll);
            this.m_dataGridViewInfos.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dataGridViewInfos_CellMouseDown);
            this.m_dataGridViewInfos.SizeChanged += new System.EventHandler(this.m_dataGridViewInfos_SizeChanged);
            this.m_dataGridViewInfos.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dataGridViewInfos_ColumnWidthChanged);
            // 
            // m_ColumnAcronym
            // 
            this.m_ColumnAcronym.HeaderText = "简称";
            this.m_ColumnAcronym.Name = "m_ColumnAcronym";
            this.m_ColumnAcronym.ReadOnly = true;
            this.m_ColumnAcronym.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnAcronym.Width = 60;
            // 
            // m_ColumnAttributeName
            // 
            this.m_ColumnAttributeName.HeaderText = "属性名";
            this.m_ColumnAttributeName.Name = "m_ColumnAttributeName";
            this.m_ColumnAttributeName.ReadOnly = true;
            this.m_ColumnAttributeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnAttributeName.Width = 316;
            // 
            // m_ColumnAttributeCode
            // 
            this.m_ColumnAttributeCode.HeaderText = "属性编码";
            this.m_ColumnAttributeCode.Name = "m_ColumnAttributeCode";
            this.m_ColumnAttributeCode.ReadOnly = true;
            this.m_ColumnAttributeCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ColumnAttributeCode.Visible = false;
            this.m_ColumnAttributeCode.Width = 78;
            // 
            // m_ColumnFieldValue
            // 
            this.m_ColumnFieldValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_ColumnFieldValue.HeaderText = "字段值";
            this.m_ColumnFieldValue.Name = "m_ColumnFieldValue";
            this.m_ColumnFieldValue.ReadOnly = true;
            this.m_ColumnFieldValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_labelS57Attributes
            // 
            this.m_labelS57Attributes.AutoSize = true;
            this.m_labelS57Attributes.BackColor = System.Drawing.Color.Transparent;
            this.m_labelS57Attributes.Location = new System.Drawing.Point(26, 7);
            this.m_labelS57Attributes.Name = "m_labelS57Attributes";
            this.m_labelS57Attributes.Size = new System.Drawing.Size(83, 12);
            this.m_labelS57Attributes.TabIndex = 1;
            this.m_labelS57Attributes.Text = "物标属性信息:";
            // 
            // m_labelBasicInfo
            // 
            this.m_labelBasicInfo.AutoSize = true;
            this.m_labelBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBasicInfo.Location = new System.Drawing.Point(26, 8);
            this.m_labelBasicInfo.Name = "m_labelBasicInfo";
            this.m_labelBasicInfo.Size = new System.Drawing.Size(59, 12);
            this.m_labelBasicInfo.TabIndex = 1;
            this.m_labelBasicInfo.Text = "基本信息:";
            // 
            // m_textBoxBasciInfo
            // 
            this.m_textBoxBasciInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBasciInfo.Location = new System.Drawing.Point(7, 26);
            this.m_textBoxBasciInfo.Multiline = true;
            this.m_textBoxBasciInfo.Name = "m_textBoxBasciInfo";
            this.m_textBoxBasciInfo.ReadOnly = true;
            this.m_textBoxBasciInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.m_textBoxBasciInfo.Size = new System.Drawing.Size(523, 126);
            this.m_textBoxBasciInfo.TabIndex = 2;
            // 
            // m_splitContainerInfo
            // 
            this.m_splitContainerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_splitContainerInfo.Location = new System.Drawing.Point(0, 0);
            this.m_splitContainerInfo.Name = "m_splitContainerInfo";
            this.m_splitContainerInfo.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // m_splitContainerInfo.Panel1
            // 
            this.m_splitContainerInfo.Panel1.Controls.Add(this.m_buttonExpandPanel1);
            this.m_splitContainerInfo.Panel1.Controls.Add(this.m_labelBasicInfo);
            this.m_splitContainerInfo.Panel1.Controls.Add(this.m_textBoxBasciInfo);
            // 
            // m_splitContainerInfo.Panel2
            // 
            this.m_splitContainerInfo.Panel2.Controls.Add(this.m_ButtonModifyAttributeOK);
            this.m_splitContainerInfo.Panel2.Controls.Add(this.m_buttonExpandPanel2);
            this.m_splitContainerInfo.Panel2.Controls.Add(this.m_labelS57Attributes);
            this.m_splitContainerInfo.Panel2.Controls.Add(this.m_dataGridViewInfos);
            this.m_splitContainerInfo.Size = new System.Drawing.Size(533, 396);
            this.m_splitContainerInfo.SplitterDistance = 156;
            this.m_splitContainerInfo.SplitterWidth = 2;
            this.m_splitContainerInfo.TabIndex = 26;
            // 
            // m_buttonExpandPanel1
            // 
            this.m_buttonExpandPanel1.Location = new System.Drawing.Point(6, 5);
            this.m_buttonExpandPanel1.Name = "m_buttonExpandPanel1";
            this.m_buttonExpandPanel1.Size = new System.Drawing.Size(18, 18);
            this.m_buttonExpandPanel1.TabIndex = 0;
            this.m_buttonExpandPanel1.Text = "-";
            this.m_buttonExpandPanel1.UseVisualStyleBackColor = true;
            this.m_buttonExpandPanel1.Click += new System.EventHandler(this.m_buttonExpandPanel1_Click);
            // 
            // m_ButtonModifyAttributeOK
            // 
            this.m_ButtonModifyAttributeOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonModifyAttributeOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ButtonModifyAttributeOK.Enabled = false;
            this.m_ButtonModifyAttributeOK.Location = new System.Drawing.Point(453, 209);
            this.m_ButtonModifyAttributeOK.MaximumSize = new System.Drawing.Size(75, 23);
            this.m_ButtonModifyAttributeOK.MinimumSize = new System.Drawing.Size(75, 23);
            this.m_ButtonModifyAttributeOK.Name = "m_ButtonModifyAttributeOK";
            this.m_ButtonModifyAttributeOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonModifyAttributeOK.TabIndex = 17;
            this.m_ButtonModifyAttributeOK.Text = "应用";
            this.m_ButtonModifyAttributeOK.UseVisualStyleBackColor = true;
            this.m_ButtonModifyAttributeOK.Click += new System.EventHandler(this.m_ButtonModifyAttributeOK_Click);
            // 
            // m_buttonExpandPanel2
            // 
            this.m_buttonExpandPanel2.Location = new System.Drawing.Point(7, 3);
            this.m_buttonExpandPanel2.Name = "m_buttonExpandPanel2";
            this.m_buttonExpandPanel2.Size = new System.Drawing.Size(18, 18);
            this.m_buttonExpandPanel2.TabIndex = 0;
            this.m_buttonExpandPanel2.Text = "-";
            this.m_buttonExpandPanel2.UseVisualStyleBackColor = true;
            this.m_buttonExpandPanel2.Click += new System.EventHandler(this.m_buttonExpandPanel2_Click);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "简称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 60;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "属性名";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 316;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "属性编码";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Visible = false;
            this.dataGridViewTextBoxColumn3.Width = 78;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.HeaderText = "字段值";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ChartObjectPropertyControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_splitContainerInfo);
            this.Name = "ChartObjectPropertyControl";
            this.Size = new System.Drawing.Size(533, 396);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewInfos)).EndInit();
            this.m_splitContainerInfo.Panel1.ResumeLayout(false);
            this.m_splitContainerInfo.Panel1.PerformLayout();
            this.m_splitContainerInfo.Panel2.ResumeLayout(false);
            this.m_splitContainerInfo.Panel2.PerformLayout();
            this.m_splitContainerInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridViewInfos;
        private UILabel m_labelS57Attributes;
        private UILabel m_labelBasicInfo;
        private System.Windows.Forms.TextBox m_textBoxBasciInfo;
        private System.Windows.Forms.SplitContainer m_splitContainerInfo;
        private UIButton m_buttonExpandPanel1;
        private UIButton m_buttonExpandPanel2;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnAcronym;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnAttributeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnAttributeCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ColumnFieldValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private UIButton m_ButtonModifyAttributeOK;
    }
}
