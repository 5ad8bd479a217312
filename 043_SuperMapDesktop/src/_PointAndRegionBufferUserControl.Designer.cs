namespace SuperMap.Desktop
{
    partial class _PointAndRegionBufferUserControl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.m_groupBoxBufferRadius = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxFieldRadius = new SuperMap.Desktop.UI.UIComboBox();
            this.m_numericTextBoxNumericRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_radioButtonFieldRadius = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonNumericRadius = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxResultParameter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowResultInScene = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSemicircleLineSegment = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxRetainAttribute = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSemicircleLineSegment = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxUnion = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowResultInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxNewDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxBufferRecordsetOnly = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBufferRadius.SuspendLayout();
            this.m_groupBoxResultParameter.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxSourceData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxBufferRadius
            // 
            this.m_groupBoxBufferRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBufferRadius.Controls.Add(this.m_labelUnit);
            this.m_groupBoxBufferRadius.Controls.Add(this.m_comboBoxUnit);
            this.m_groupBoxBufferRadius.Controls.Add(this.m_comboBoxFieldRadius);
            this.m_groupBoxBufferRadius.Controls.Add(this.m_numericTextBoxNumericRadius);
            this.m_groupBoxBufferRadius.Controls.Add(this.m_radioButtonFieldRadius);
            this.m_groupBoxBufferRadius.Controls.Add(this.m_radioButtonNumericRadius);
            this.m_groupBoxBufferRadius.Location = new System.Drawing.Point(267, 3);
            this.m_groupBoxBufferRadius.Name = "m_groupBoxBufferRadius";
            this.m_groupBoxBufferRadius.Size = new System.Drawing.Size(258, 101);
            this.m_groupBoxBufferRadius.TabIndex = 1;
            this.m_groupBoxBufferRadius.TabStop = false;
            this.m_groupBoxBufferRadius.Text = "Buffer Radius";
            // 
            // m_labelUnit
            // 
            this.m_labelUnit.AutoSize = true;
            this.m_labelUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnit.Location = new System.Drawing.Point(6, 25);
            this.m_labelUnit.Name = "m_labelUnit";
            this.m_labelUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelUnit.TabIndex = 0;
            this.m_labelUnit.Text = "Unit:";
            // 
            // m_comboBoxUnit
            // 
            this.m_comboBoxUnit.AutoDropDownHeight = false;
            this.m_comboBoxUnit.AutoDropDownWidth = false;
            this.m_comboBoxUnit.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxUnit.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUnit.FormattingEnabled = true;
            this.m_comboBoxUnit.Information = "";
            this.m_comboBoxUnit.Location = new System.Drawing.Point(97, 19);
            this.m_comboBoxUnit.Name = "m_comboBoxUnit";
            this.m_comboBoxUnit.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxUnit.TabIndex = 1;
            this.m_comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFieldRadius_SelectedIndexChanged);
            // 
            // m_comboBoxFieldRadius
            // 
            this.m_comboBoxFieldRadius.AutoDropDownHeight = false;
            this.m_comboBoxFieldRadius.AutoDropDownWidth = false;
            this.m_comboBoxFieldRadius.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxFieldRadius.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxFieldRadius.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxFieldRadius.Enabled = false;
            this.m_comboBoxFieldRadius.FormattingEnabled = true;
            this.m_comboBoxFieldRadius.Information = "";
            this.m_comboBoxFieldRadius.Location = new System.Drawing.Point(97, 72);
            this.m_comboBoxFieldRadius.Name = "m_comboBoxFieldRadius";
            this.m_comboBoxFieldRadius.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxFieldRadius.TabIndex = 5;
            this.m_comboBoxFieldRadius.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxFieldRadius_SelectedIndexChanged);
            // 
            // m_numericTextBoxNumericRadius
            // 
            this.m_numericTextBoxNumericRadius.DecimalDigits = 22;
            this.m_numericTextBoxNumericRadius.Location = new System.Drawing.Point(97, 45);
            this.m_numericTextBoxNumericRadius.Name = "m_numericTextBoxNumericRadius";
            this.m_numericTextBoxNumericRadius.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxNumericRadius.Size = new System.Drawing.Size(155, 21);
            this.m_numericTextBoxNumericRadius.TabIndex = 3;
            this.m_numericTextBoxNumericRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_numericTextBoxNumericRadius.Value = 0D;
            this.m_numericTextBoxNumericRadius.TextChanged += new System.EventHandler(this.m_numericTextBoxNumericRadius_TextChanged);
            // 
            // m_radioButtonFieldRadius
            // 
            this.m_radioButtonFieldRadius.AutoSize = true;
            this.m_radioButtonFieldRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonFieldRadius.Location = new System.Drawing.Point(6, 76);
            this.m_radioButtonFieldRadius.Name = "m_radioButtonFieldRadius";
            this.m_radioButtonFieldRadius.Size = new System.Drawing.Size(53, 16);
            this.m_radioButtonFieldRadius.TabIndex = 4;
            this.m_radioButtonFieldRadius.TabStop = true;
            this.m_radioButtonFieldRadius.Text = "Field";
            this.m_radioButtonFieldRadius.UseVisualStyleBackColor = false;
            // 
            // m_radioButtonNumericRadius
            // 
            this.m_radioButtonNumericRadius.AutoSize = true;
            this.m_radioButtonNumericRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonNumericRadius.Checked = true;
            this.m_radioButtonNumericRadius.Location = new System.Drawing.Point(6, 49);
            this.m_radioButtonNumericRadius.Name = "m_radioButtonNumericRadius";
            this.m_radioButtonNumericRadius.Size = new System.Drawing.Size(65, 16);
            this.m_radioButtonNumericRadius.TabIndex = 2;
            this.m_radioButtonNumericRadius.TabStop = true;
            this.m_radioButtonNumericRadius.Text = "Numeric";
            this.m_radioButtonNumericRadius.UseVisualStyleBackColor = false;
            this.m_radioButtonNumericRadius.CheckedChanged += new System.EventHandler(this.m_radioButtonNumericRadius_CheckedChanged);
            // 
            // m_groupBoxResultParameter
            // 
            this.m_groupBoxResultParameter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxShowResultInScene);
            this.m_groupBoxResultParameter.Controls.Add(this.m_textBoxSemicircleLineSegment);
            this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxRetainAttribute);
            this.m_groupBoxResultParameter.Controls.Add(this.m_labelSemicircleLineSegment);
            this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxUnion);
            this.m_groupBoxResultParameter.Controls.Add(this.m_checkBoxShowResultInMap);
            this.m_groupBoxResultParameter.Location = new System.Drawing.Point(267, 110);
            this.m_groupBoxResultParameter.Name = "m_groupBoxResultParameter";
            this.m_groupBoxResultParameter.Size = new System.Drawing.Size(258, 94);
            this.m_groupBoxResultParameter.TabIndex = 3;
            this.m_groupBoxResultParameter.TabStop = false;
            this.m_groupBoxResultParameter.Text = "Result Setting";
            // 
            // m_checkBoxShowResultInScene
            // 
            this.m_checkBoxShowResultInScene.AutoSize = true;
            this.m_checkBoxShowResultInScene.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInScene.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxShowResultInScene.InformationText = "";
            this.m_checkBoxShowResultInScene.Location = new System.Drawing.Point(126, 44);
            this.m_checkBoxShowResultInScene.Name = "m_checkBoxShowResultInScene";
            this.m_checkBoxShowResultInScene.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxShowResultInScene.TabIndex = 3;
            this.m_checkBoxShowResultInScene.Text = "Show Result In Scene";
            this.m_checkBoxShowResultInScene.UseVisualStyleBackColor = true;
            // 
            // m_textBoxSemicircleLineSegment
            // 
            this.m_textBoxSemicircleLineSegment.DecimalDigits = 22;
            this.m_textBoxSemicircleLineSegment.Location = new System.Drawing.Point(126, 66);
            this.m_textBoxSemicircleLineSegment.MaxValue = 200D;
            this.m_textBoxSemicircleLineSegment.MinValue = 4D;
            this.m_textBoxSemicircleLineSegment.Name = "m_textBoxSemicircleLineSegment";
            this.m_textBoxSemicircleLineSegment.NeedLimitDecimalDigits = false;
            this.m_textBoxSemicircleLineSegment.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxSemicircleLineSegment.TabIndex = 5;
            this.m_textBoxSemicircleLineSegment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSemicircleLineSegment.Value = 0D;
            this.m_textBoxSemicircleLineSegment.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            this.m_textBoxSemicircleLineSegment.TextChanged += new System.EventHandler(this.m_textBoxSemicircleLineSegment_TextChanged);
            // 
            // m_checkBoxRetainAttribute
            // 
            this.m_checkBoxRetainAttribute.AutoSize = true;
            this.m_checkBoxRetainAttribute.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRetainAttribute.Checked = true;
            this.m_checkBoxRetainAttribute.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxRetainAttribute.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxRetainAttribute.InformationText = "";
            this.m_checkBoxRetainAttribute.Location = new System.Drawing.Point(126, 22);
            this.m_checkBoxRetainAttribute.Name = "m_checkBoxRetainAttribute";
            this.m_checkBoxRetainAttribute.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxRetainAttribute.TabIndex = 1;
            this.m_checkBoxRetainAttribute.Text = "Retain Attribute";
            this.m_checkBoxRetainAttribute.UseVisualStyleBackColor = true;
            // 
            // m_labelSemicircleLineSegment
            // 
            this.m_labelSemicircleLineSegment.AutoSize = true;
            this.m_labelSemicircleLineSegment.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSemicircleLineSegment.Location = new System.Drawing.Point(6, 69);
            this.m_labelSemicircleLineSegment.Name = "m_labelSemicircleLineSegment";
            this.m_labelSemicircleLineSegment.Size = new System.Drawing.Size(125, 12);
            this.m_labelSemicircleLineSegment.TabIndex = 4;
            this.m_labelSemicircleLineSegment.Text = "Line Segment(4-200):";
            // 
            // m_checkBoxUnion
            // 
            this.m_checkBoxUnion.AutoSize = true;
            this.m_checkBoxUnion.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxUnion.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxUnion.InformationText = "";
            this.m_checkBoxUnion.Location = new System.Drawing.Point(6, 23);
            this.m_checkBoxUnion.Name = "m_checkBoxUnion";
            this.m_checkBoxUnion.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxUnion.TabIndex = 0;
            this.m_checkBoxUnion.Text = "Union Buffers";
            this.m_checkBoxUnion.UseVisualStyleBackColor = true;
            this.m_checkBoxUnion.CheckedChanged += new System.EventHandler(this.m_checkBoxUnion_CheckedChanged);
            // 
            // m_checkBoxShowResultInMap
            // 
            this.m_checkBoxShowResultInMap.AutoSize = true;
            this.m_checkBoxShowResultInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowResultInMap.Checked = true;
            this.m_checkBoxShowResultInMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxShowResultInMap.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxShowResultInMap.InformationText = "";
            this.m_checkBoxShowResultInMap.Location = new System.Drawing.Point(6, 44);
            this.m_checkBoxShowResultInMap.Name = "m_checkBoxShowResultInMap";
            this.m_checkBoxShowResultInMap.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxShowResultInMap.TabIndex = 2;
            this.m_checkBoxShowResultInMap.Text = "Show Result In Map";
            this.m_checkBoxShowResultInMap.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxNewDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(3, 114);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(258, 90);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "Result Buffer Data";
            // 
            // m_textBoxNewDatasetName
            // 
            this.m_textBoxNewDatasetName.ComboboxDatasource = null;
            this.m_textBoxNewDatasetName.Datasoruce = null;
            this.m_textBoxNewDatasetName.Location = new System.Drawing.Point(97, 48);
            this.m_textBoxNewDatasetName.Name = "m_textBoxNewDatasetName";
            this.m_textBoxNewDatasetName.Size = new System.Drawing.Size(155, 21);
            this.m_textBoxNewDatasetName.TabIndex = 3;
            this.m_textBoxNewDatasetName.TextChanged += new System.EventHandler(this.m_textBoxNewDatasetName_TextChanged);
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.AutoDropDownHeight = false;
            this.m_comboBoxResultDatasource.AutoDropDownWidth = false;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(97, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_checkBoxBufferRecordsetOnly);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(258, 105);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "Source Buffer Data";
            // 
            // m_checkBoxBufferRecordsetOnly
            // 
            this.m_checkBoxBufferRecordsetOnly.AutoSize = true;
            this.m_checkBoxBufferRecordsetOnly.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxBufferRecordsetOnly.Enabled = false;
            this.m_checkBoxBufferRecordsetOnly.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_checkBoxBufferRecordsetOnly.InformationText = "";
            this.m_checkBoxBufferRecordsetOnly.Location = new System.Drawing.Point(8, 78);
            this.m_checkBoxBufferRecordsetOnly.Name = "m_checkBoxBufferRecordsetOnly";
            this.m_checkBoxBufferRecordsetOnly.Size = new System.Drawing.Size(150, 16);
            this.m_checkBoxBufferRecordsetOnly.TabIndex = 4;
            this.m_checkBoxBufferRecordsetOnly.Text = "Buffer Recordset Only";
            this.m_checkBoxBufferRecordsetOnly.UseVisualStyleBackColor = true;
            this.m_checkBoxBufferRecordsetOnly.CheckedChanged += new System.EventHandler(this.m_checkBoxBufferRecordsetOnly_CheckedChanged);
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.AutoDropDownHeight = false;
            this.m_comboBoxSourceDataset.AutoDropDownWidth = false;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Information = "";
            this.m_comboBoxSourceDataset.IsFirstItemEmpty = false;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(97, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(6, 51);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.AutoDropDownHeight = false;
            this.m_comboBoxSourceDatasource.AutoDropDownWidth = false;
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(97, 20);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(155, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasource:";
            // 
            // _PointAndRegionBufferUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxBufferRadius);
            this.Controls.Add(this.m_groupBoxResultParameter);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Name = "_PointAndRegionBufferUserControl";
            this.Size = new System.Drawing.Size(528, 206);
            this.m_groupBoxBufferRadius.ResumeLayout(false);
            this.m_groupBoxBufferRadius.PerformLayout();
            this.m_groupBoxResultParameter.ResumeLayout(false);
            this.m_groupBoxResultParameter.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBufferRadius;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxFieldRadius;
        private SuperMap.Desktop.UI.TextBoxNumeric m_numericTextBoxNumericRadius;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonFieldRadius;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonNumericRadius;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultParameter;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSemicircleLineSegment;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRetainAttribute;
        private SuperMap.Desktop.UI.UILabel m_labelSemicircleLineSegment;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxUnion;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInMap;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxNewDatasetName;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceData;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxBufferRecordsetOnly;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUnit;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowResultInScene;
    }
}
