namespace SuperMap.Desktop
{
    partial class _FormSurfaceExtractByPoint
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewItem = new System.Windows.Forms.DataGridView();
            this.dataGridViewColumnIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewNumbricTextBoxColumnX = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.dataGridViewNumbricTextBoxColumnY = new SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn();
            this.dataGridViewColumnGridValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.groupBoxParaSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.comboBoxSmoothMethod = new SuperMap.Desktop.UI.UIComboBox();
            this.textBoxFilterParam = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.textBoxNumericSmoothFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.labelSmoothMethod = new SuperMap.Desktop.UI.UILabel();
            this.labelSmoothFactor = new SuperMap.Desktop.UI.UILabel();
            this.labelFilterParam = new SuperMap.Desktop.UI.UILabel();
            this.groupBoxTargetData = new SuperMap.Desktop.UI.UIGroupBox();
            this.checkBoxOpenResultDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.textBoxTargetDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).BeginInit();
            this.groupBoxParaSetting.SuspendLayout();
            this.groupBoxTargetData.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewItem
            // 
            this.dataGridViewItem.AllowUserToAddRows = false;
            this.dataGridViewItem.AllowUserToDeleteRows = false;
            this.dataGridViewItem.AllowUserToResizeRows = false;
            this.dataGridViewItem.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewItem.CausesValidation = false;
            this.dataGridViewItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewItem.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewColumnIndex,
            this.dataGridViewNumbricTextBoxColumnX,
            this.dataGridViewNumbricTextBoxColumnY,
            this.dataGridViewColumnGridValue});
            this.dataGridViewItem.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewItem.Name = "dataGridViewItem";
            this.dataGridViewItem.RowHeadersVisible = false;
            this.dataGridViewItem.RowTemplate.Height = 23;
            this.dataGridViewItem.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewItem.Size = new System.Drawing.Size(491, 189);
            this.dataGridViewItem.TabIndex = 4;
            // 
            // dataGridViewColumnIndex
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewColumnIndex.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewColumnIndex.HeaderText = "Index";
            this.dataGridViewColumnIndex.Name = "dataGridViewColumnIndex";
            this.dataGridViewColumnIndex.ReadOnly = true;
            this.dataGridViewColumnIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewColumnIndex.Width = 60;
            // 
            // dataGridViewNumbricTextBoxColumnX
            // 
            this.dataGridViewNumbricTextBoxColumnX.HeaderText = "X";
            this.dataGridViewNumbricTextBoxColumnX.Name = "dataGridViewNumbricTextBoxColumnX";
            this.dataGridViewNumbricTextBoxColumnX.ReadOnly = true;
            this.dataGridViewNumbricTextBoxColumnX.Width = 140;
            // 
            // dataGridViewNumbricTextBoxColumnY
            // 
            this.dataGridViewNumbricTextBoxColumnY.HeaderText = "Y";
            this.dataGridViewNumbricTextBoxColumnY.Name = "dataGridViewNumbricTextBoxColumnY";
            this.dataGridViewNumbricTextBoxColumnY.ReadOnly = true;
            this.dataGridViewNumbricTextBoxColumnY.Width = 140;
            // 
            // dataGridViewColumnGridValue
            // 
            this.dataGridViewColumnGridValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewColumnGridValue.HeaderText = "GridValue";
            this.dataGridViewColumnGridValue.Name = "dataGridViewColumnGridValue";
            this.dataGridViewColumnGridValue.ReadOnly = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(428, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(347, 324);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(12, 315);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(493, 3);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // groupBoxParaSetting
            // 
            this.groupBoxParaSetting.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxParaSetting.Controls.Add(this.comboBoxSmoothMethod);
            this.groupBoxParaSetting.Controls.Add(this.textBoxFilterParam);
            this.groupBoxParaSetting.Controls.Add(this.textBoxNumericSmoothFactor);
            this.groupBoxParaSetting.Controls.Add(this.labelSmoothMethod);
            this.groupBoxParaSetting.Controls.Add(this.labelSmoothFactor);
            this.groupBoxParaSetting.Controls.Add(this.labelFilterParam);
            this.groupBoxParaSetting.Location = new System.Drawing.Point(271, 209);
            this.groupBoxParaSetting.Name = "groupBoxParaSetting";
            this.groupBoxParaSetting.Size = new System.Drawing.Size(232, 100);
            this.groupBoxParaSetting.TabIndex = 1;
            this.groupBoxParaSetting.TabStop = false;
            this.groupBoxParaSetting.Text = "ParaSetting";
            // 
            // comboBoxSmoothMethod
            // 
            this.comboBoxSmoothMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSmoothMethod.FormattingEnabled = true;
            this.comboBoxSmoothMethod.Location = new System.Drawing.Point(95, 47);
            this.comboBoxSmoothMethod.Name = "comboBoxSmoothMethod";
            this.comboBoxSmoothMethod.Size = new System.Drawing.Size(131, 20);
            this.comboBoxSmoothMethod.TabIndex = 1;
            this.comboBoxSmoothMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxSmoothMethod_SelectedIndexChanged);
            // 
            // textBoxFilterParam
            // 
            this.textBoxFilterParam.Value = 0;
            this.textBoxFilterParam.Location = new System.Drawing.Point(95, 20);
            this.textBoxFilterParam.Name = "textBoxFilterParam";
            this.textBoxFilterParam.NeedLimitDecimalDigits = false;
            this.textBoxFilterParam.ShowErrorTip = false;
            this.textBoxFilterParam.Size = new System.Drawing.Size(131, 21);
            this.textBoxFilterParam.TabIndex = 0;
            this.textBoxFilterParam.Text = "";
            this.textBoxFilterParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxFilterParam.TextChanged += new System.EventHandler(this.textBoxFilterParam_TextChanged);
            // 
            // textBoxNumericSmoothFactor
            // 
            this.textBoxNumericSmoothFactor.Enabled = false;
            this.textBoxNumericSmoothFactor.Value = 2;
            this.textBoxNumericSmoothFactor.MinValue = 2D;
            this.textBoxNumericSmoothFactor.MaxValue = 5D;
            this.textBoxNumericSmoothFactor.Location = new System.Drawing.Point(95, 73);
            this.textBoxNumericSmoothFactor.Name = "textBoxNumericSmoothFactor";
            this.textBoxNumericSmoothFactor.NeedLimitDecimalDigits = false;
            this.textBoxNumericSmoothFactor.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.textBoxNumericSmoothFactor.ShowErrorTip = true;
            this.textBoxNumericSmoothFactor.Size = new System.Drawing.Size(131, 21);
            this.textBoxNumericSmoothFactor.TabIndex = 2;
            this.textBoxNumericSmoothFactor.Text = "";
            this.textBoxNumericSmoothFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.textBoxNumericSmoothFactor.TextChanged += new System.EventHandler(this.textBoxNumericSmoothFactor_TextChanged);
            // 
            // labelSmoothMethod
            // 
            this.labelSmoothMethod.AutoSize = true;
            this.labelSmoothMethod.Location = new System.Drawing.Point(6, 50);
            this.labelSmoothMethod.Name = "labelSmoothMethod";
            this.labelSmoothMethod.Size = new System.Drawing.Size(83, 12);
            this.labelSmoothMethod.TabIndex = 4;
            this.labelSmoothMethod.Text = "SmoothMethod:";
            // 
            // labelSmoothFactor
            // 
            this.labelSmoothFactor.AutoSize = true;
            this.labelSmoothFactor.Location = new System.Drawing.Point(6, 76);
            this.labelSmoothFactor.Name = "labelSmoothFactor";
            this.labelSmoothFactor.Size = new System.Drawing.Size(83, 12);
            this.labelSmoothFactor.TabIndex = 5;
            this.labelSmoothFactor.Text = "SmoothFactor:";
            // 
            // labelFilterParam
            // 
            this.labelFilterParam.AutoSize = true;
            this.labelFilterParam.Location = new System.Drawing.Point(6, 23);
            this.labelFilterParam.Name = "labelFilterParam";
            this.labelFilterParam.Size = new System.Drawing.Size(77, 12);
            this.labelFilterParam.TabIndex = 3;
            this.labelFilterParam.Text = "FilterParam:";
            // 
            // groupBoxTargetData
            // 
            this.groupBoxTargetData.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxTargetData.Controls.Add(this.checkBoxOpenResultDataset);
            this.groupBoxTargetData.Controls.Add(this.textBoxTargetDataset);
            this.groupBoxTargetData.Controls.Add(this.comboBoxTargetDatasource);
            this.groupBoxTargetData.Controls.Add(this.labelTargetDatasource);
            this.groupBoxTargetData.Controls.Add(this.labelTargetDataset);
            this.groupBoxTargetData.Location = new System.Drawing.Point(12, 209);
            this.groupBoxTargetData.Name = "groupBoxTargetData";
            this.groupBoxTargetData.Size = new System.Drawing.Size(253, 100);
            this.groupBoxTargetData.TabIndex = 0;
            this.groupBoxTargetData.TabStop = false;
            this.groupBoxTargetData.Text = "TargetData";
            // 
            // checkBoxOpenResultDataset
            // 
            this.checkBoxOpenResultDataset.AutoSize = true;
            this.checkBoxOpenResultDataset.Location = new System.Drawing.Point(8, 75);
            this.checkBoxOpenResultDataset.Name = "checkBoxOpenResultDataset";
            this.checkBoxOpenResultDataset.Size = new System.Drawing.Size(126, 16);
            this.checkBoxOpenResultDataset.TabIndex = 4;
            this.checkBoxOpenResultDataset.Text = "OpenResultDataset";
            this.checkBoxOpenResultDataset.UseVisualStyleBackColor = true;
            // 
            // textBoxTargetDataset
            // 
            this.textBoxTargetDataset.Location = new System.Drawing.Point(95, 47);
            this.textBoxTargetDataset.Name = "textBoxTargetDataset";
            this.textBoxTargetDataset.Size = new System.Drawing.Size(152, 21);
            this.textBoxTargetDataset.TabIndex = 1;
            this.textBoxTargetDataset.TextChanged += new System.EventHandler(this.textBoxTargetDataset_TextChanged);
            // 
            // comboBoxTargetDatasource
            // 
            this.comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTargetDatasource.FormattingEnabled = true;
            this.comboBoxTargetDatasource.Location = new System.Drawing.Point(95, 20);
            this.comboBoxTargetDatasource.Name = "comboBoxTargetDatasource";
            this.comboBoxTargetDatasource.SelectedDatasource = null;
            this.comboBoxTargetDatasource.Size = new System.Drawing.Size(152, 22);
            this.comboBoxTargetDatasource.TabIndex = 0;
            this.comboBoxTargetDatasource.SelectedIndexChanged += new System.EventHandler(this.comboBoxTargetDatasource_SelectedIndexChanged);
            // 
            // labelTargetDatasource
            // 
            this.labelTargetDatasource.AutoSize = true;
            this.labelTargetDatasource.Location = new System.Drawing.Point(6, 23);
            this.labelTargetDatasource.Name = "labelTargetDatasource";
            this.labelTargetDatasource.Size = new System.Drawing.Size(71, 12);
            this.labelTargetDatasource.TabIndex = 2;
            this.labelTargetDatasource.Text = "Datasource:";
            // 
            // labelTargetDataset
            // 
            this.labelTargetDataset.AutoSize = true;
            this.labelTargetDataset.Location = new System.Drawing.Point(6, 50);
            this.labelTargetDataset.Name = "labelTargetDataset";
            this.labelTargetDataset.Size = new System.Drawing.Size(53, 12);
            this.labelTargetDataset.TabIndex = 3;
            this.labelTargetDataset.Text = "Dataset:";
            // 
            // _FormSurfaceExtractByPoint
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(515, 359);
            this.Controls.Add(this.groupBoxParaSetting);
            this.Controls.Add(this.groupBoxTargetData);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.dataGridViewItem);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSurfaceExtractByPoint";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "_FormSurfaceExtractByPoint";
            this.Load += new System.EventHandler(this._FormSurfaceExtractByPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewItem)).EndInit();
            this.groupBoxParaSetting.ResumeLayout(false);
            this.groupBoxParaSetting.PerformLayout();
            this.groupBoxTargetData.ResumeLayout(false);
            this.groupBoxTargetData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnIndex;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn dataGridViewNumbricTextBoxColumnX;
        private SuperMap.Desktop.UI.DataGridViewNumbricTextBoxColumn dataGridViewNumbricTextBoxColumnY;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewColumnGridValue;
        private UI.UIButton buttonCancel;
        private UI.UIButton buttonOK;
        private UI.UIGroupBox groupBox1;
        private UI.UIGroupBox groupBoxParaSetting;
        private UI.UIComboBox comboBoxSmoothMethod;
        private UI.TextBoxNumeric textBoxFilterParam;
        private UI.TextBoxNumeric textBoxNumericSmoothFactor;
        private UI.UILabel labelSmoothMethod;
        private UI.UILabel labelSmoothFactor;
        private UI.UILabel labelFilterParam;
        private UI.UIGroupBox groupBoxTargetData;
        private UI.TextBoxDatasetName textBoxTargetDataset;
        private UI.ComboBoxDatasource comboBoxTargetDatasource;
        private UI.UILabel labelTargetDatasource;
        private UI.UILabel labelTargetDataset;
        private UI.UICheckBox checkBoxOpenResultDataset;
    }
}
