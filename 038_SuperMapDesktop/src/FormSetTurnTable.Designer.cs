namespace SuperMap.Desktop
{
    partial class FormSetTurnTable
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxAssignTurnTable = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxAssignField = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelNodeCostField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelNodeIDField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxNodeCostField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxNodeIDDield = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxEndEdgeField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxStartEdgeField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelEndEdgeField = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartEdgeField = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.uiGroupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxUsingTurnDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxAssignTurnTable.SuspendLayout();
            this.m_groupBoxAssignField.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxAssignTurnTable
            // 
            this.m_groupBoxAssignTurnTable.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAssignTurnTable.Controls.Add(this.m_comboBoxDataset);
            this.m_groupBoxAssignTurnTable.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxAssignTurnTable.Controls.Add(this.m_labelDataset);
            this.m_groupBoxAssignTurnTable.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxAssignTurnTable.Location = new System.Drawing.Point(6, 20);
            this.m_groupBoxAssignTurnTable.Name = "m_groupBoxAssignTurnTable";
            this.m_groupBoxAssignTurnTable.Size = new System.Drawing.Size(326, 83);
            this.m_groupBoxAssignTurnTable.TabIndex = 0;
            this.m_groupBoxAssignTurnTable.TabStop = false;
            this.m_groupBoxAssignTurnTable.Text = "AssignTurnTable";
            // 
            // m_comboBoxDataset
            // 
            this.m_comboBoxDataset.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDataset.AutoDropDownHeight = false;
            this.m_comboBoxDataset.AutoDropDownWidth = false;
            this.m_comboBoxDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDataset.FormattingEnabled = true;
            this.m_comboBoxDataset.Information = "";
            this.m_comboBoxDataset.IsFirstItemEmpty = false;
            this.m_comboBoxDataset.Location = new System.Drawing.Point(117, 51);
            this.m_comboBoxDataset.Name = "m_comboBoxDataset";
            this.m_comboBoxDataset.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxDataset.TabIndex = 3;
            this.m_comboBoxDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDataset_SelectedIndexChanged);
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxDatasource.AutoDropDownHeight = false;
            this.m_comboBoxDatasource.AutoDropDownWidth = false;
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Information = "";
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(117, 23);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            this.m_comboBoxDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDatasource_SelectedIndexChanged);
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(16, 54);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(16, 26);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_groupBoxAssignField
            // 
            this.m_groupBoxAssignField.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxAssignField.Controls.Add(this.m_labelNodeCostField);
            this.m_groupBoxAssignField.Controls.Add(this.m_labelNodeIDField);
            this.m_groupBoxAssignField.Controls.Add(this.m_comboBoxNodeCostField);
            this.m_groupBoxAssignField.Controls.Add(this.m_comboBoxNodeIDDield);
            this.m_groupBoxAssignField.Controls.Add(this.m_comboBoxEndEdgeField);
            this.m_groupBoxAssignField.Controls.Add(this.m_comboBoxStartEdgeField);
            this.m_groupBoxAssignField.Controls.Add(this.m_labelEndEdgeField);
            this.m_groupBoxAssignField.Controls.Add(this.m_labelStartEdgeField);
            this.m_groupBoxAssignField.Location = new System.Drawing.Point(6, 109);
            this.m_groupBoxAssignField.Name = "m_groupBoxAssignField";
            this.m_groupBoxAssignField.Size = new System.Drawing.Size(326, 130);
            this.m_groupBoxAssignField.TabIndex = 1;
            this.m_groupBoxAssignField.TabStop = false;
            this.m_groupBoxAssignField.Text = "AssignField";
            // 
            // m_labelNodeCostField
            // 
            this.m_labelNodeCostField.AutoSize = true;
            this.m_labelNodeCostField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeCostField.Location = new System.Drawing.Point(16, 105);
            this.m_labelNodeCostField.Name = "m_labelNodeCostField";
            this.m_labelNodeCostField.Size = new System.Drawing.Size(89, 12);
            this.m_labelNodeCostField.TabIndex = 6;
            this.m_labelNodeCostField.Text = "NodeCostField:";
            // 
            // m_labelNodeIDField
            // 
            this.m_labelNodeIDField.AutoSize = true;
            this.m_labelNodeIDField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNodeIDField.Location = new System.Drawing.Point(16, 79);
            this.m_labelNodeIDField.Name = "m_labelNodeIDField";
            this.m_labelNodeIDField.Size = new System.Drawing.Size(77, 12);
            this.m_labelNodeIDField.TabIndex = 4;
            this.m_labelNodeIDField.Text = "NodeIDField:";
            // 
            // m_comboBoxNodeCostField
            // 
            this.m_comboBoxNodeCostField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxNodeCostField.AutoDropDownHeight = false;
            this.m_comboBoxNodeCostField.AutoDropDownWidth = false;
            this.m_comboBoxNodeCostField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNodeCostField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxNodeCostField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeCostField.FormattingEnabled = true;
            this.m_comboBoxNodeCostField.Information = "";
            this.m_comboBoxNodeCostField.Location = new System.Drawing.Point(117, 101);
            this.m_comboBoxNodeCostField.Name = "m_comboBoxNodeCostField";
            this.m_comboBoxNodeCostField.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxNodeCostField.TabIndex = 7;
            // 
            // m_comboBoxNodeIDDield
            // 
            this.m_comboBoxNodeIDDield.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxNodeIDDield.AutoDropDownHeight = false;
            this.m_comboBoxNodeIDDield.AutoDropDownWidth = false;
            this.m_comboBoxNodeIDDield.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxNodeIDDield.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxNodeIDDield.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNodeIDDield.FormattingEnabled = true;
            this.m_comboBoxNodeIDDield.Information = "";
            this.m_comboBoxNodeIDDield.Location = new System.Drawing.Point(117, 75);
            this.m_comboBoxNodeIDDield.Name = "m_comboBoxNodeIDDield";
            this.m_comboBoxNodeIDDield.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxNodeIDDield.TabIndex = 5;
            // 
            // m_comboBoxEndEdgeField
            // 
            this.m_comboBoxEndEdgeField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxEndEdgeField.AutoDropDownHeight = false;
            this.m_comboBoxEndEdgeField.AutoDropDownWidth = false;
            this.m_comboBoxEndEdgeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEndEdgeField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxEndEdgeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEndEdgeField.FormattingEnabled = true;
            this.m_comboBoxEndEdgeField.Information = "";
            this.m_comboBoxEndEdgeField.Location = new System.Drawing.Point(117, 49);
            this.m_comboBoxEndEdgeField.Name = "m_comboBoxEndEdgeField";
            this.m_comboBoxEndEdgeField.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxEndEdgeField.TabIndex = 3;
            // 
            // m_comboBoxStartEdgeField
            // 
            this.m_comboBoxStartEdgeField.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxStartEdgeField.AutoDropDownHeight = false;
            this.m_comboBoxStartEdgeField.AutoDropDownWidth = false;
            this.m_comboBoxStartEdgeField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStartEdgeField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStartEdgeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStartEdgeField.FormattingEnabled = true;
            this.m_comboBoxStartEdgeField.Information = "";
            this.m_comboBoxStartEdgeField.Location = new System.Drawing.Point(117, 23);
            this.m_comboBoxStartEdgeField.Name = "m_comboBoxStartEdgeField";
            this.m_comboBoxStartEdgeField.Size = new System.Drawing.Size(198, 22);
            this.m_comboBoxStartEdgeField.TabIndex = 1;
            // 
            // m_labelEndEdgeField
            // 
            this.m_labelEndEdgeField.AutoSize = true;
            this.m_labelEndEdgeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndEdgeField.Location = new System.Drawing.Point(16, 53);
            this.m_labelEndEdgeField.Name = "m_labelEndEdgeField";
            this.m_labelEndEdgeField.Size = new System.Drawing.Size(83, 12);
            this.m_labelEndEdgeField.TabIndex = 2;
            this.m_labelEndEdgeField.Text = "EndEdgeField:";
            // 
            // m_labelStartEdgeField
            // 
            this.m_labelStartEdgeField.AutoSize = true;
            this.m_labelStartEdgeField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartEdgeField.Location = new System.Drawing.Point(16, 27);
            this.m_labelStartEdgeField.Name = "m_labelStartEdgeField";
            this.m_labelStartEdgeField.Size = new System.Drawing.Size(95, 12);
            this.m_labelStartEdgeField.TabIndex = 0;
            this.m_labelStartEdgeField.Text = "StartEdgeField:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(275, 268);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(194, 268);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.m_groupBoxAssignTurnTable);
            this.uiGroupBox1.Controls.Add(this.m_groupBoxAssignField);
            this.uiGroupBox1.Location = new System.Drawing.Point(12, 12);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(338, 250);
            this.uiGroupBox1.TabIndex = 5;
            this.uiGroupBox1.TabStop = false;
            // 
            // m_checkBoxUsingTurnDataset
            // 
            this.m_checkBoxUsingTurnDataset.AutoSize = true;
            this.m_checkBoxUsingTurnDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUsingTurnDataset.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Message;
            this.m_checkBoxUsingTurnDataset.InformationText = "";
            this.m_checkBoxUsingTurnDataset.Location = new System.Drawing.Point(17, 12);
            this.m_checkBoxUsingTurnDataset.Name = "m_checkBoxUsingTurnDataset";
            this.m_checkBoxUsingTurnDataset.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxUsingTurnDataset.TabIndex = 0;
            this.m_checkBoxUsingTurnDataset.Text = "UsingTurnDataset";
            this.m_checkBoxUsingTurnDataset.UseVisualStyleBackColor = false;
            this.m_checkBoxUsingTurnDataset.CheckedChanged += new System.EventHandler(this.m_checkBoxUsingTurnDataset_CheckedChanged);
            // 
            // FormSetTurnTable
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(364, 305);
            this.Controls.Add(this.m_checkBoxUsingTurnDataset);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetTurnTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SetTurnTable";
            this.Load += new System.EventHandler(this.FormSetTurnTable_Load);
            this.m_groupBoxAssignTurnTable.ResumeLayout(false);
            this.m_groupBoxAssignTurnTable.PerformLayout();
            this.m_groupBoxAssignField.ResumeLayout(false);
            this.m_groupBoxAssignField.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAssignTurnTable;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxAssignField;
        private SuperMap.Desktop.UI.UILabel m_labelNodeCostField;
        private SuperMap.Desktop.UI.UILabel m_labelNodeIDField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNodeCostField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNodeIDDield;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEndEdgeField;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxStartEdgeField;
        private SuperMap.Desktop.UI.UILabel m_labelEndEdgeField;
        private SuperMap.Desktop.UI.UILabel m_labelStartEdgeField;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIGroupBox uiGroupBox1;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUsingTurnDataset;
    }
}
