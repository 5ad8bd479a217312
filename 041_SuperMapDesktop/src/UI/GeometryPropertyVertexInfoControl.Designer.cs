namespace SuperMap.Desktop.UI
{
    partial class GeometryPropertyVertexInfoControl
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

        private void InitializeComponent()
        {
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_textBoxTotalNodeCount = new UITextBox();
            this.m_labelTotalNodeCount = new UILabel();
            this.m_labelPartCount = new UILabel();
            this.m_labelCurrentPart = new UILabel();
            this.m_textBoxPartCount = new UITextBox();
            this.m_comboBoxCurrentPart = new UIComboBox();
            this.m_textBoxGeometryType = new UITextBox();
            this.m_labelGeometryType = new UILabel();
            this.m_groupBoxGeometryInfo = new UIGroupBox();
            this.m_buttonApply = new UIButton();
            this.m_buttonResume = new UIButton();
            this.m_groupBoxNodeInfo = new UIGroupBox();
            this.m_buttonInsertNode = new UIButton();
            this.m_buttonAddNode = new UIButton();
            this.m_buttonDeleteNode = new UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_groupBoxGeometryInfo.SuspendLayout();
            this.m_groupBoxNodeInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dataGridView
            // 
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToDeleteRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            this.m_dataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.m_dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.m_dataGridView.Location = new System.Drawing.Point(8, 17);
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 23;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(279, 257);
            this.m_dataGridView.TabIndex = 0;
            this.m_dataGridView.VirtualMode = true;
            this.m_dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.m_dataGridView_CellBeginEdit);
            this.m_dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.m_dataGridView_CurrentCellDirtyStateChanged);
            // 
            // m_textBoxTotalNodeCount
            // 
            this.m_textBoxTotalNodeCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTotalNodeCount.Information = "";
            this.m_textBoxTotalNodeCount.Location = new System.Drawing.Point(8, 184);
            this.m_textBoxTotalNodeCount.Name = "m_textBoxTotalNodeCount";
            this.m_textBoxTotalNodeCount.ReadOnly = true;
            this.m_textBoxTotalNodeCount.Size = new System.Drawing.Size(99, 21);
            this.m_textBoxTotalNodeCount.TabIndex = 7;
            // 
            // m_labelTotalNodeCount
            // 
            this.m_labelTotalNodeCount.AutoSize = true;
            this.m_labelTotalNodeCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalNodeCount.Location = new System.Drawing.Point(6, 167);
            this.m_labelTotalNodeCount.Name = "m_labelTotalNodeCount";
            this.m_labelTotalNodeCount.Size = new System.Drawing.Size(95, 12);
            this.m_labelTotalNodeCount.TabIndex = 6;
            this.m_labelTotalNodeCount.Text = "TotalNodeCount:";
            // 
            // m_labelPartCount
            // 
            this.m_labelPartCount.AutoSize = true;
            this.m_labelPartCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPartCount.Location = new System.Drawing.Point(6, 74);
            this.m_labelPartCount.Name = "m_labelPartCount";
            this.m_labelPartCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelPartCount.TabIndex = 0;
            this.m_labelPartCount.Text = "PartCount:";
            // 
            // m_labelCurrentPart
            // 
            this.m_labelCurrentPart.AutoSize = true;
            this.m_labelCurrentPart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentPart.Location = new System.Drawing.Point(6, 121);
            this.m_labelCurrentPart.Name = "m_labelCurrentPart";
            this.m_labelCurrentPart.Size = new System.Drawing.Size(77, 12);
            this.m_labelCurrentPart.TabIndex = 2;
            this.m_labelCurrentPart.Text = "CurrentPart:";
            // 
            // m_textBoxPartCount
            // 
            this.m_textBoxPartCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPartCount.Information = "";
            this.m_textBoxPartCount.Location = new System.Drawing.Point(8, 91);
            this.m_textBoxPartCount.Name = "m_textBoxPartCount";
            this.m_textBoxPartCount.ReadOnly = true;
            this.m_textBoxPartCount.Size = new System.Drawing.Size(99, 21);
            this.m_textBoxPartCount.TabIndex = 1;
            // 
            // m_comboBoxCurrentPart
            // 
            this.m_comboBoxCurrentPart.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxCurrentPart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCurrentPart.FormattingEnabled = true;
            this.m_comboBoxCurrentPart.Information = "";
            this.m_comboBoxCurrentPart.Location = new System.Drawing.Point(8, 138);
            this.m_comboBoxCurrentPart.Name = "m_comboBoxCurrentPart";
            this.m_comboBoxCurrentPart.Size = new System.Drawing.Size(99, 20);
            this.m_comboBoxCurrentPart.TabIndex = 3;
            // 
            // m_textBoxGeometryType
            // 
            this.m_textBoxGeometryType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxGeometryType.Information = "";
            this.m_textBoxGeometryType.Location = new System.Drawing.Point(8, 44);
            this.m_textBoxGeometryType.Name = "m_textBoxGeometryType";
            this.m_textBoxGeometryType.ReadOnly = true;
            this.m_textBoxGeometryType.Size = new System.Drawing.Size(99, 21);
            this.m_textBoxGeometryType.TabIndex = 5;
            // 
            // m_labelGeometryType
            // 
            this.m_labelGeometryType.AutoSize = true;
            this.m_labelGeometryType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGeometryType.Location = new System.Drawing.Point(6, 27);
            this.m_labelGeometryType.Name = "m_labelGeometryType";
            this.m_labelGeometryType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGeometryType.TabIndex = 4;
            this.m_labelGeometryType.Text = "GeometryType:";
            // 
            // m_groupBoxGeometryInfo
            // 
            this.m_groupBoxGeometryInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_groupBoxGeometryInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_labelGeometryType);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_textBoxGeometryType);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_textBoxTotalNodeCount);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_textBoxPartCount);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_comboBoxCurrentPart);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_labelTotalNodeCount);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_labelCurrentPart);
            this.m_groupBoxGeometryInfo.Controls.Add(this.m_labelPartCount);
            this.m_groupBoxGeometryInfo.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxGeometryInfo.Name = "m_groupBoxGeometryInfo";
            this.m_groupBoxGeometryInfo.Size = new System.Drawing.Size(113, 281);
            this.m_groupBoxGeometryInfo.TabIndex = 0;
            this.m_groupBoxGeometryInfo.TabStop = false;
            this.m_groupBoxGeometryInfo.Text = "GeometryInfo";
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonApply.Location = new System.Drawing.Point(338, 331);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
            this.m_buttonApply.TabIndex = 3;
            this.m_buttonApply.Text = "apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_buttonResume
            // 
            this.m_buttonResume.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonResume.Location = new System.Drawing.Point(257, 331);
            this.m_buttonResume.Name = "m_buttonResume";
            this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
            this.m_buttonResume.TabIndex = 2;
            this.m_buttonResume.Text = "reset";
            this.m_buttonResume.UseVisualStyleBackColor = true;
            this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
            // 
            // m_groupBoxNodeInfo
            // 
            this.m_groupBoxNodeInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxNodeInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNodeInfo.Controls.Add(this.m_dataGridView);
            this.m_groupBoxNodeInfo.Location = new System.Drawing.Point(122, 3);
            this.m_groupBoxNodeInfo.Name = "m_groupBoxNodeInfo";
            this.m_groupBoxNodeInfo.Size = new System.Drawing.Size(295, 281);
            this.m_groupBoxNodeInfo.TabIndex = 1;
            this.m_groupBoxNodeInfo.TabStop = false;
            this.m_groupBoxNodeInfo.Text = "NodeInfo";
            // 
            // m_buttonInsertNode
            // 
            this.m_buttonInsertNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonInsertNode.Location = new System.Drawing.Point(211, 290);
            this.m_buttonInsertNode.Name = "m_buttonInsertNode";
            this.m_buttonInsertNode.Size = new System.Drawing.Size(75, 23);
            this.m_buttonInsertNode.TabIndex = 3;
            this.m_buttonInsertNode.Text = "insertNode";
            this.m_buttonInsertNode.UseVisualStyleBackColor = true;
            this.m_buttonInsertNode.Click += new System.EventHandler(this.m_buttonInsertNode_Click);
            // 
            // m_buttonAddNode
            // 
            this.m_buttonAddNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonAddNode.Location = new System.Drawing.Point(130, 290);
            this.m_buttonAddNode.Name = "m_buttonAddNode";
            this.m_buttonAddNode.Size = new System.Drawing.Size(75, 23);
            this.m_buttonAddNode.TabIndex = 2;
            this.m_buttonAddNode.Text = "addNode";
            this.m_buttonAddNode.UseVisualStyleBackColor = true;
            this.m_buttonAddNode.Click += new System.EventHandler(this.m_buttonAddNode_Click);
            // 
            // m_buttonDeleteNode
            // 
            this.m_buttonDeleteNode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonDeleteNode.Location = new System.Drawing.Point(292, 290);
            this.m_buttonDeleteNode.Name = "m_buttonDeleteNode";
            this.m_buttonDeleteNode.Size = new System.Drawing.Size(75, 23);
            this.m_buttonDeleteNode.TabIndex = 4;
            this.m_buttonDeleteNode.Text = "deleteNode";
            this.m_buttonDeleteNode.UseVisualStyleBackColor = true;
            this.m_buttonDeleteNode.Click += new System.EventHandler(this.m_buttonDeleteNode_Click);
            // 
            // GeometryPropertyVertexInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_buttonAddNode);
            this.Controls.Add(this.m_buttonResume);
            this.Controls.Add(this.m_buttonDeleteNode);
            this.Controls.Add(this.m_buttonInsertNode);
            this.Controls.Add(this.m_buttonApply);
            this.Controls.Add(this.m_groupBoxNodeInfo);
            this.Controls.Add(this.m_groupBoxGeometryInfo);
            this.Name = "GeometryPropertyVertexInfoControl";
            this.Size = new System.Drawing.Size(420, 357);
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_groupBoxGeometryInfo.ResumeLayout(false);
            this.m_groupBoxGeometryInfo.PerformLayout();
            this.m_groupBoxNodeInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNumber;
        private DataGridViewNumbricTextBoxColumn m_columnX;
        private DataGridViewNumbricTextBoxColumn m_columnY;
        private DataGridViewNumbricTextBoxColumn m_columnZ;
        private DataGridViewNumbricTextBoxColumn m_columnM;
        private UITextBox m_textBoxTotalNodeCount;
        private UILabel m_labelTotalNodeCount;
        private UILabel m_labelPartCount;
        private UILabel m_labelCurrentPart;
        private UITextBox m_textBoxPartCount;
        private UIComboBox m_comboBoxCurrentPart;
        private UITextBox m_textBoxGeometryType;
        private UILabel m_labelGeometryType;
        private UIGroupBox m_groupBoxGeometryInfo;
        private UIButton m_buttonApply;
        private UIButton m_buttonResume;
        private UIGroupBox m_groupBoxNodeInfo;
        private UIButton m_buttonInsertNode;
        private UIButton m_buttonAddNode;
        private UIButton m_buttonDeleteNode;
    }
}
