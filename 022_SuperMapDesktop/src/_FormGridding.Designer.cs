namespace SuperMap.Desktop
{
    partial class _FormGridding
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

        private void InitializeComponent()
        {
            this.m_groupBoxX = new System.Windows.Forms.GroupBox();
            this.m_textBoxXInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxXEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxXStart = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelXIntervalUnit = new System.Windows.Forms.Label();
            this.m_labelXEndUnit = new System.Windows.Forms.Label();
            this.m_labelXStartUnit = new System.Windows.Forms.Label();
            this.m_labelXInterval = new System.Windows.Forms.Label();
            this.m_labelXEnd = new System.Windows.Forms.Label();
            this.m_labelXStart = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_radioButtonNormal = new System.Windows.Forms.RadioButton();
            this.m_radioButtonProjection = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.m_groupBoxY = new System.Windows.Forms.GroupBox();
            this.m_textBoxYInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxYEnd = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxYStart = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelYIntervalUnit = new System.Windows.Forms.Label();
            this.m_labelYEndUnit = new System.Windows.Forms.Label();
            this.m_labelYStartUnit = new System.Windows.Forms.Label();
            this.m_labelYInterval = new System.Windows.Forms.Label();
            this.m_labelYEnd = new System.Windows.Forms.Label();
            this.m_labelYStart = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_comboBoxResultType = new System.Windows.Forms.ComboBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonGriddingLabelStyle = new System.Windows.Forms.Button();
            this.m_checkBoxGriddingLabel = new System.Windows.Forms.CheckBox();
            this.m_textBoxResultDatasetName = new System.Windows.Forms.TextBox();
            this.m_TextBoxYInnerPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxColumnCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_TextBoxXInnerPointCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxRowCont = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.label15 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_labelColumn = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_labelRow = new System.Windows.Forms.Label();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_groupBoxX.SuspendLayout();
            this.m_groupBoxY.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxX
            // 
            this.m_groupBoxX.Controls.Add(this.m_textBoxXInterval);
            this.m_groupBoxX.Controls.Add(this.m_textBoxXEnd);
            this.m_groupBoxX.Controls.Add(this.m_textBoxXStart);
            this.m_groupBoxX.Controls.Add(this.m_labelXIntervalUnit);
            this.m_groupBoxX.Controls.Add(this.m_labelXEndUnit);
            this.m_groupBoxX.Controls.Add(this.m_labelXStartUnit);
            this.m_groupBoxX.Controls.Add(this.m_labelXInterval);
            this.m_groupBoxX.Controls.Add(this.m_labelXEnd);
            this.m_groupBoxX.Controls.Add(this.m_labelXStart);
            this.m_groupBoxX.Location = new System.Drawing.Point(12, 37);
            this.m_groupBoxX.Name = "m_groupBoxX";
            this.m_groupBoxX.Size = new System.Drawing.Size(270, 104);
            this.m_groupBoxX.TabIndex = 0;
            this.m_groupBoxX.TabStop = false;
            this.m_groupBoxX.Text = "横向参数设置";
            // 
            // m_textBoxXInterval
            // 
            this.m_textBoxXInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxXInterval.Value = 0D;
            this.m_textBoxXInterval.Location = new System.Drawing.Point(85, 74);
            this.m_textBoxXInterval.Name = "m_textBoxXInterval";
            this.m_textBoxXInterval.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxXInterval.TabIndex = 2;
            this.m_textBoxXInterval.Text = "0";
            this.m_textBoxXInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxXInterval.TextChanged += new System.EventHandler(this.m_textBoxXInterval_TextChanged);
            // 
            // m_textBoxXEnd
            // 
            this.m_textBoxXEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxXEnd.Value = 0D;
            this.m_textBoxXEnd.Location = new System.Drawing.Point(85, 47);
            this.m_textBoxXEnd.Name = "m_textBoxXEnd";
            this.m_textBoxXEnd.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxXEnd.TabIndex = 2;
            this.m_textBoxXEnd.Text = "0";
            this.m_textBoxXEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxXEnd.TextChanged += new System.EventHandler(this.m_textBoxXEnd_TextChanged);
            // 
            // m_textBoxXStart
            // 
            this.m_textBoxXStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxXStart.Value = 0D;
            this.m_textBoxXStart.Location = new System.Drawing.Point(85, 20);
            this.m_textBoxXStart.Name = "m_textBoxXStart";
            this.m_textBoxXStart.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxXStart.TabIndex = 2;
            this.m_textBoxXStart.Text = "0";
            this.m_textBoxXStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxXStart.TextChanged += new System.EventHandler(this.m_textBoxXStart_TextChanged);
            // 
            // m_labelXIntervalUnit
            // 
            this.m_labelXIntervalUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelXIntervalUnit.AutoSize = true;
            this.m_labelXIntervalUnit.Location = new System.Drawing.Point(243, 77);
            this.m_labelXIntervalUnit.Name = "m_labelXIntervalUnit";
            this.m_labelXIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelXIntervalUnit.TabIndex = 1;
            this.m_labelXIntervalUnit.Text = "米";
            // 
            // m_labelXEndUnit
            // 
            this.m_labelXEndUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelXEndUnit.AutoSize = true;
            this.m_labelXEndUnit.Location = new System.Drawing.Point(243, 50);
            this.m_labelXEndUnit.Name = "m_labelXEndUnit";
            this.m_labelXEndUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelXEndUnit.TabIndex = 1;
            this.m_labelXEndUnit.Text = "米";
            // 
            // m_labelXStartUnit
            // 
            this.m_labelXStartUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelXStartUnit.AutoSize = true;
            this.m_labelXStartUnit.Location = new System.Drawing.Point(243, 23);
            this.m_labelXStartUnit.Name = "m_labelXStartUnit";
            this.m_labelXStartUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelXStartUnit.TabIndex = 1;
            this.m_labelXStartUnit.Text = "米";
            // 
            // m_labelXInterval
            // 
            this.m_labelXInterval.AutoSize = true;
            this.m_labelXInterval.Location = new System.Drawing.Point(8, 77);
            this.m_labelXInterval.Name = "m_labelXInterval";
            this.m_labelXInterval.Size = new System.Drawing.Size(71, 12);
            this.m_labelXInterval.TabIndex = 1;
            this.m_labelXInterval.Text = "单元格宽度:";
            // 
            // m_labelXEnd
            // 
            this.m_labelXEnd.AutoSize = true;
            this.m_labelXEnd.Location = new System.Drawing.Point(8, 50);
            this.m_labelXEnd.Name = "m_labelXEnd";
            this.m_labelXEnd.Size = new System.Drawing.Size(59, 12);
            this.m_labelXEnd.TabIndex = 1;
            this.m_labelXEnd.Text = "终止坐标:";
            // 
            // m_labelXStart
            // 
            this.m_labelXStart.AutoSize = true;
            this.m_labelXStart.Location = new System.Drawing.Point(8, 23);
            this.m_labelXStart.Name = "m_labelXStart";
            this.m_labelXStart.Size = new System.Drawing.Size(59, 12);
            this.m_labelXStart.TabIndex = 1;
            this.m_labelXStart.Text = "起始坐标:";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(12, 29);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(546, 2);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // m_radioButtonNormal
            // 
            this.m_radioButtonNormal.AutoSize = true;
            this.m_radioButtonNormal.Checked = true;
            this.m_radioButtonNormal.Location = new System.Drawing.Point(88, 7);
            this.m_radioButtonNormal.Name = "m_radioButtonNormal";
            this.m_radioButtonNormal.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonNormal.TabIndex = 0;
            this.m_radioButtonNormal.TabStop = true;
            this.m_radioButtonNormal.Text = "普通网格";
            this.m_radioButtonNormal.UseVisualStyleBackColor = true;
            this.m_radioButtonNormal.CheckedChanged += new System.EventHandler(this.m_radioButtonNormal_CheckedChanged);
            // 
            // m_radioButtonProjection
            // 
            this.m_radioButtonProjection.AutoSize = true;
            this.m_radioButtonProjection.Location = new System.Drawing.Point(195, 7);
            this.m_radioButtonProjection.Name = "m_radioButtonProjection";
            this.m_radioButtonProjection.Size = new System.Drawing.Size(71, 16);
            this.m_radioButtonProjection.TabIndex = 0;
            this.m_radioButtonProjection.Text = "经纬网格";
            this.m_radioButtonProjection.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "网格类型:";
            // 
            // m_groupBoxY
            // 
            this.m_groupBoxY.Controls.Add(this.m_textBoxYInterval);
            this.m_groupBoxY.Controls.Add(this.m_textBoxYEnd);
            this.m_groupBoxY.Controls.Add(this.m_textBoxYStart);
            this.m_groupBoxY.Controls.Add(this.m_labelYIntervalUnit);
            this.m_groupBoxY.Controls.Add(this.m_labelYEndUnit);
            this.m_groupBoxY.Controls.Add(this.m_labelYStartUnit);
            this.m_groupBoxY.Controls.Add(this.m_labelYInterval);
            this.m_groupBoxY.Controls.Add(this.m_labelYEnd);
            this.m_groupBoxY.Controls.Add(this.m_labelYStart);
            this.m_groupBoxY.Location = new System.Drawing.Point(288, 37);
            this.m_groupBoxY.Name = "m_groupBoxY";
            this.m_groupBoxY.Size = new System.Drawing.Size(270, 104);
            this.m_groupBoxY.TabIndex = 0;
            this.m_groupBoxY.TabStop = false;
            this.m_groupBoxY.Text = "纵向参数设置";
            // 
            // m_textBoxYInterval
            // 
            this.m_textBoxYInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxYInterval.Value = 0D;
            this.m_textBoxYInterval.Location = new System.Drawing.Point(85, 74);
            this.m_textBoxYInterval.Name = "m_textBoxYInterval";
            this.m_textBoxYInterval.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxYInterval.TabIndex = 2;
            this.m_textBoxYInterval.Text = "0";
            this.m_textBoxYInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxYInterval.TextChanged += new System.EventHandler(this.m_textBoxYInterval_TextChanged);
            // 
            // m_textBoxYEnd
            // 
            this.m_textBoxYEnd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxYEnd.Value = 0D;
            this.m_textBoxYEnd.Location = new System.Drawing.Point(85, 47);
            this.m_textBoxYEnd.Name = "m_textBoxYEnd";
            this.m_textBoxYEnd.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxYEnd.TabIndex = 2;
            this.m_textBoxYEnd.Text = "0";
            this.m_textBoxYEnd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxYEnd.TextChanged += new System.EventHandler(this.m_textBoxYEnd_TextChanged);
            // 
            // m_textBoxYStart
            // 
            this.m_textBoxYStart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxYStart.Value = 0D;
            this.m_textBoxYStart.Location = new System.Drawing.Point(85, 20);
            this.m_textBoxYStart.Name = "m_textBoxYStart";
            this.m_textBoxYStart.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxYStart.TabIndex = 2;
            this.m_textBoxYStart.Text = "0";
            this.m_textBoxYStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_textBoxYStart.TextChanged += new System.EventHandler(this.m_textBoxYStart_TextChanged);
            // 
            // m_labelYIntervalUnit
            // 
            this.m_labelYIntervalUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelYIntervalUnit.AutoSize = true;
            this.m_labelYIntervalUnit.Location = new System.Drawing.Point(243, 77);
            this.m_labelYIntervalUnit.Name = "m_labelYIntervalUnit";
            this.m_labelYIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelYIntervalUnit.TabIndex = 1;
            this.m_labelYIntervalUnit.Text = "米";
            // 
            // m_labelYEndUnit
            // 
            this.m_labelYEndUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelYEndUnit.AutoSize = true;
            this.m_labelYEndUnit.Location = new System.Drawing.Point(243, 50);
            this.m_labelYEndUnit.Name = "m_labelYEndUnit";
            this.m_labelYEndUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelYEndUnit.TabIndex = 1;
            this.m_labelYEndUnit.Text = "米";
            // 
            // m_labelYStartUnit
            // 
            this.m_labelYStartUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelYStartUnit.AutoSize = true;
            this.m_labelYStartUnit.Location = new System.Drawing.Point(243, 23);
            this.m_labelYStartUnit.Name = "m_labelYStartUnit";
            this.m_labelYStartUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelYStartUnit.TabIndex = 1;
            this.m_labelYStartUnit.Text = "米";
            // 
            // m_labelYInterval
            // 
            this.m_labelYInterval.AutoSize = true;
            this.m_labelYInterval.Location = new System.Drawing.Point(8, 77);
            this.m_labelYInterval.Name = "m_labelYInterval";
            this.m_labelYInterval.Size = new System.Drawing.Size(71, 12);
            this.m_labelYInterval.TabIndex = 1;
            this.m_labelYInterval.Text = "单元格宽度:";
            // 
            // m_labelYEnd
            // 
            this.m_labelYEnd.AutoSize = true;
            this.m_labelYEnd.Location = new System.Drawing.Point(8, 50);
            this.m_labelYEnd.Name = "m_labelYEnd";
            this.m_labelYEnd.Size = new System.Drawing.Size(59, 12);
            this.m_labelYEnd.TabIndex = 1;
            this.m_labelYEnd.Text = "终止坐标:";
            // 
            // m_labelYStart
            // 
            this.m_labelYStart.AutoSize = true;
            this.m_labelYStart.Location = new System.Drawing.Point(8, 23);
            this.m_labelYStart.Name = "m_labelYStart";
            this.m_labelYStart.Size = new System.Drawing.Size(59, 12);
            this.m_labelYStart.TabIndex = 1;
            this.m_labelYStart.Text = "起始坐标:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_comboBoxResultType);
            this.groupBox4.Controls.Add(this.m_comboBoxResultDatasource);
            this.groupBox4.Controls.Add(this.m_buttonGriddingLabelStyle);
            this.groupBox4.Controls.Add(this.m_checkBoxGriddingLabel);
            this.groupBox4.Controls.Add(this.m_textBoxResultDatasetName);
            this.groupBox4.Controls.Add(this.m_TextBoxYInnerPointCount);
            this.groupBox4.Controls.Add(this.m_textBoxColumnCount);
            this.groupBox4.Controls.Add(this.m_TextBoxXInnerPointCount);
            this.groupBox4.Controls.Add(this.m_textBoxRowCont);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.m_labelColumn);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.m_labelRow);
            this.groupBox4.Location = new System.Drawing.Point(12, 147);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(546, 131);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "输出结果设置";
            // 
            // m_comboBoxResultType
            // 
            this.m_comboBoxResultType.FormattingEnabled = true;
            this.m_comboBoxResultType.Location = new System.Drawing.Point(85, 49);
            this.m_comboBoxResultType.Name = "m_comboBoxResultType";
            this.m_comboBoxResultType.Size = new System.Drawing.Size(152, 20);
            this.m_comboBoxResultType.TabIndex = 5;
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(361, 75);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(152, 22);
            this.m_comboBoxResultDatasource.TabIndex = 5;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_buttonGriddingLabelStyle
            // 
            this.m_buttonGriddingLabelStyle.Location = new System.Drawing.Point(85, 19);
            this.m_buttonGriddingLabelStyle.Name = "m_buttonGriddingLabelStyle";
            this.m_buttonGriddingLabelStyle.Size = new System.Drawing.Size(152, 23);
            this.m_buttonGriddingLabelStyle.TabIndex = 4;
            this.m_buttonGriddingLabelStyle.Text = "标注格式";
            this.m_buttonGriddingLabelStyle.UseVisualStyleBackColor = true;
            this.m_buttonGriddingLabelStyle.Click += new System.EventHandler(this.m_buttonGriddingLabelStyle_Click);
            // 
            // m_checkBoxGriddingLabel
            // 
            this.m_checkBoxGriddingLabel.AutoSize = true;
            this.m_checkBoxGriddingLabel.Location = new System.Drawing.Point(10, 23);
            this.m_checkBoxGriddingLabel.Name = "m_checkBoxGriddingLabel";
            this.m_checkBoxGriddingLabel.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxGriddingLabel.TabIndex = 3;
            this.m_checkBoxGriddingLabel.Text = "网格标注";
            this.m_checkBoxGriddingLabel.UseVisualStyleBackColor = true;
            this.m_checkBoxGriddingLabel.CheckedChanged += new System.EventHandler(this.m_checkBoxGriddingLabel_CheckedChanged);
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(361, 101);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxResultDatasetName.TabIndex = 2;
            // 
            // m_TextBoxYInnerPointCount
            // 
            this.m_TextBoxYInnerPointCount.Value = 0D;
            this.m_TextBoxYInnerPointCount.Location = new System.Drawing.Point(85, 102);
            this.m_TextBoxYInnerPointCount.Name = "m_TextBoxYInnerPointCount";
            this.m_TextBoxYInnerPointCount.Size = new System.Drawing.Size(152, 21);
            this.m_TextBoxYInnerPointCount.TabIndex = 2;
            this.m_TextBoxYInnerPointCount.Text = "0";
            // 
            // m_textBoxColumnCount
            // 
            this.m_textBoxColumnCount.Value = 0D;
            this.m_textBoxColumnCount.Location = new System.Drawing.Point(361, 48);
            this.m_textBoxColumnCount.Name = "m_textBoxColumnCount";
            this.m_textBoxColumnCount.ReadOnly = true;
            this.m_textBoxColumnCount.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxColumnCount.TabIndex = 2;
            this.m_textBoxColumnCount.Text = "0";
            // 
            // m_TextBoxXInnerPointCount
            // 
            this.m_TextBoxXInnerPointCount.Value = 0D;
            this.m_TextBoxXInnerPointCount.Location = new System.Drawing.Point(85, 75);
            this.m_TextBoxXInnerPointCount.Name = "m_TextBoxXInnerPointCount";
            this.m_TextBoxXInnerPointCount.Size = new System.Drawing.Size(152, 21);
            this.m_TextBoxXInnerPointCount.TabIndex = 2;
            this.m_TextBoxXInnerPointCount.Text = "0";
            // 
            // m_textBoxRowCont
            // 
            this.m_textBoxRowCont.Value = 0D;
            this.m_textBoxRowCont.Location = new System.Drawing.Point(361, 21);
            this.m_textBoxRowCont.Name = "m_textBoxRowCont";
            this.m_textBoxRowCont.ReadOnly = true;
            this.m_textBoxRowCont.Size = new System.Drawing.Size(152, 21);
            this.m_textBoxRowCont.TabIndex = 2;
            this.m_textBoxRowCont.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(284, 105);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(47, 12);
            this.label15.TabIndex = 1;
            this.label15.Text = "数据集:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "纵向内点数:";
            // 
            // m_labelColumn
            // 
            this.m_labelColumn.AutoSize = true;
            this.m_labelColumn.Location = new System.Drawing.Point(284, 51);
            this.m_labelColumn.Name = "m_labelColumn";
            this.m_labelColumn.Size = new System.Drawing.Size(35, 12);
            this.m_labelColumn.TabIndex = 1;
            this.m_labelColumn.Text = "列数:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "结果类型:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(284, 78);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "数据源:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "横向内点数:";
            // 
            // m_labelRow
            // 
            this.m_labelRow.AutoSize = true;
            this.m_labelRow.Location = new System.Drawing.Point(284, 24);
            this.m_labelRow.Name = "m_labelRow";
            this.m_labelRow.Size = new System.Drawing.Size(35, 12);
            this.m_labelRow.TabIndex = 1;
            this.m_labelRow.Text = "行数:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(483, 284);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "取消";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(402, 284);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Text = "确定";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // _FormGridding
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(570, 313);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.m_radioButtonProjection);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.m_radioButtonNormal);
            this.Controls.Add(this.m_groupBoxY);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.m_groupBoxX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(576, 345);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(576, 345);
            this.Name = "_FormGridding";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网格工具";
            this.Load += new System.EventHandler(this._FormGridding_Load);
            this.m_groupBoxX.ResumeLayout(false);
            this.m_groupBoxX.PerformLayout();
            this.m_groupBoxY.ResumeLayout(false);
            this.m_groupBoxY.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox m_groupBoxX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxXStart;
        private System.Windows.Forms.Label m_labelXStart;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton m_radioButtonNormal;
        private System.Windows.Forms.RadioButton m_radioButtonProjection;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label m_labelXStartUnit;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxXInterval;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxXEnd;
        private System.Windows.Forms.Label m_labelXIntervalUnit;
        private System.Windows.Forms.Label m_labelXEndUnit;
        private System.Windows.Forms.Label m_labelXInterval;
        private System.Windows.Forms.Label m_labelXEnd;
        private System.Windows.Forms.GroupBox m_groupBoxY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxYInterval;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxYEnd;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxYStart;
        private System.Windows.Forms.Label m_labelYIntervalUnit;
        private System.Windows.Forms.Label m_labelYEndUnit;
        private System.Windows.Forms.Label m_labelYStartUnit;
        private System.Windows.Forms.Label m_labelYInterval;
        private System.Windows.Forms.Label m_labelYEnd;
        private System.Windows.Forms.Label m_labelYStart;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button m_buttonGriddingLabelStyle;
        private System.Windows.Forms.CheckBox m_checkBoxGriddingLabel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxColumnCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRowCont;
        private System.Windows.Forms.Label m_labelColumn;
        private System.Windows.Forms.Label m_labelRow;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private System.Windows.Forms.TextBox m_textBoxResultDatasetName;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.ComboBox m_comboBoxResultType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxYInnerPointCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_TextBoxXInnerPointCount;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
    }
}
