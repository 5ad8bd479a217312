namespace SuperMap.Desktop
{
    partial class _ThemeLabelProperty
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
            this.m_checkBoxLeaderLine = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxOffset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxOffsetUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxOffsetY = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelOffsetUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxOffsetX = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelUnitX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOffsetX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelUnitY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOffsetY = new SuperMap.Desktop.UI.UILabel();
            this.m_CustomizeButtonStyle = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxBackShape = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxOption = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsVertical = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxAllDirectionsAvoided = new SuperMap.Desktop.UI.UIComboBox();
            this.m_comboBoxPrecision = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelPrecision = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonLeaderLine = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxAvoid = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxSmallGeometry = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxTextExpression = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxFlow = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxExpression = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelExpression = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBackShape = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelBackShapeType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBackStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxOffset.SuspendLayout();
            this.m_groupBoxOption.SuspendLayout();
            this.m_groupBoxBackShape.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_checkBoxLeaderLine
            // 
            this.m_checkBoxLeaderLine.AutoSize = true;
            this.m_checkBoxLeaderLine.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxLeaderLine.Location = new System.Drawing.Point(9, 118);
            this.m_checkBoxLeaderLine.Name = "m_checkBoxLeaderLine";
            this.m_checkBoxLeaderLine.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxLeaderLine.TabIndex = 6;
            this.m_checkBoxLeaderLine.Text = "LeaderLine";
            this.m_checkBoxLeaderLine.UseVisualStyleBackColor = true;
            this.m_checkBoxLeaderLine.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_groupBoxOffset
            // 
            this.m_groupBoxOffset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOffset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetUnit);
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetY);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetUnit);
            this.m_groupBoxOffset.Controls.Add(this.m_comboBoxOffsetX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelUnitX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetX);
            this.m_groupBoxOffset.Controls.Add(this.m_labelUnitY);
            this.m_groupBoxOffset.Controls.Add(this.m_labelOffsetY);
            this.m_groupBoxOffset.Location = new System.Drawing.Point(3, 110);
            this.m_groupBoxOffset.Name = "m_groupBoxOffset";
            this.m_groupBoxOffset.Size = new System.Drawing.Size(238, 103);
            this.m_groupBoxOffset.TabIndex = 3;
            this.m_groupBoxOffset.TabStop = false;
            this.m_groupBoxOffset.Text = "Offset";
            // 
            // m_comboBoxOffsetUnit
            // 
            this.m_comboBoxOffsetUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxOffsetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxOffsetUnit.FormattingEnabled = true;
            this.m_comboBoxOffsetUnit.Location = new System.Drawing.Point(117, 20);
            this.m_comboBoxOffsetUnit.Name = "m_comboBoxOffsetUnit";
            this.m_comboBoxOffsetUnit.Size = new System.Drawing.Size(112, 20);
            this.m_comboBoxOffsetUnit.TabIndex = 1;
            this.m_comboBoxOffsetUnit.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_comboBoxOffsetY
            // 
            this.m_comboBoxOffsetY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetY.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxOffsetY.FormattingEnabled = true;
            this.m_comboBoxOffsetY.Location = new System.Drawing.Point(117, 72);
            this.m_comboBoxOffsetY.Name = "m_comboBoxOffsetY";
            this.m_comboBoxOffsetY.Size = new System.Drawing.Size(83, 20);
            this.m_comboBoxOffsetY.TabIndex = 3;
            this.m_comboBoxOffsetY.SelectionChangeCommitted += new System.EventHandler(this.ControlOffsetValueChanged);
            this.m_comboBoxOffsetY.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelOffsetUnit
            // 
            this.m_labelOffsetUnit.AutoSize = true;
            this.m_labelOffsetUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOffsetUnit.Location = new System.Drawing.Point(7, 23);
            this.m_labelOffsetUnit.Name = "m_labelOffsetUnit";
            this.m_labelOffsetUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelOffsetUnit.TabIndex = 0;
            this.m_labelOffsetUnit.Text = "Unit:";
            // 
            // m_comboBoxOffsetX
            // 
            this.m_comboBoxOffsetX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxOffsetX.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxOffsetX.FormattingEnabled = true;
            this.m_comboBoxOffsetX.Location = new System.Drawing.Point(117, 47);
            this.m_comboBoxOffsetX.Name = "m_comboBoxOffsetX";
            this.m_comboBoxOffsetX.Size = new System.Drawing.Size(83, 20);
            this.m_comboBoxOffsetX.TabIndex = 1;
            this.m_comboBoxOffsetX.SelectionChangeCommitted += new System.EventHandler(this.ControlOffsetValueChanged);
            this.m_comboBoxOffsetX.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelUnitX
            // 
            this.m_labelUnitX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUnitX.AutoSize = true;
            this.m_labelUnitX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnitX.Location = new System.Drawing.Point(200, 51);
            this.m_labelUnitX.Name = "m_labelUnitX";
            this.m_labelUnitX.Size = new System.Drawing.Size(35, 12);
            this.m_labelUnitX.TabIndex = 0;
            this.m_labelUnitX.Text = "UnitX";
            // 
            // m_labelOffsetX
            // 
            this.m_labelOffsetX.AutoSize = true;
            this.m_labelOffsetX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOffsetX.Location = new System.Drawing.Point(7, 50);
            this.m_labelOffsetX.Name = "m_labelOffsetX";
            this.m_labelOffsetX.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetX.TabIndex = 0;
            this.m_labelOffsetX.Text = "OffsetX:";
            // 
            // m_labelUnitY
            // 
            this.m_labelUnitY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUnitY.AutoSize = true;
            this.m_labelUnitY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelUnitY.Location = new System.Drawing.Point(200, 75);
            this.m_labelUnitY.Name = "m_labelUnitY";
            this.m_labelUnitY.Size = new System.Drawing.Size(35, 12);
            this.m_labelUnitY.TabIndex = 2;
            this.m_labelUnitY.Text = "UnitY";
            // 
            // m_labelOffsetY
            // 
            this.m_labelOffsetY.AutoSize = true;
            this.m_labelOffsetY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOffsetY.Location = new System.Drawing.Point(7, 75);
            this.m_labelOffsetY.Name = "m_labelOffsetY";
            this.m_labelOffsetY.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetY.TabIndex = 2;
            this.m_labelOffsetY.Text = "OffsetY:";
            // 
            // m_CustomizeButtonStyle
            // 
            this.m_CustomizeButtonStyle.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.m_CustomizeButtonStyle.Location = new System.Drawing.Point(117, 46);
            this.m_CustomizeButtonStyle.Name = "m_CustomizeButtonStyle";
            this.m_CustomizeButtonStyle.Size = new System.Drawing.Size(112, 21);
            this.m_CustomizeButtonStyle.TabIndex = 3;
            this.m_CustomizeButtonStyle.Text = "Style";
            this.m_CustomizeButtonStyle.UseVisualStyleBackColor = true;
            this.m_CustomizeButtonStyle.Click += new System.EventHandler(this.m_CustomizeButtonStyle_Click);
            // 
            // m_comboBoxBackShape
            // 
            this.m_comboBoxBackShape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxBackShape.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxBackShape.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxBackShape.FormattingEnabled = true;
            this.m_comboBoxBackShape.Location = new System.Drawing.Point(117, 20);
            this.m_comboBoxBackShape.Name = "m_comboBoxBackShape";
            this.m_comboBoxBackShape.Size = new System.Drawing.Size(112, 20);
            this.m_comboBoxBackShape.TabIndex = 1;
            this.m_comboBoxBackShape.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_groupBoxOption
            // 
            this.m_groupBoxOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxOption.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxIsVertical);
            this.m_groupBoxOption.Controls.Add(this.m_comboBoxAllDirectionsAvoided);
            this.m_groupBoxOption.Controls.Add(this.m_comboBoxPrecision);
            this.m_groupBoxOption.Controls.Add(this.m_labelPrecision);
            this.m_groupBoxOption.Controls.Add(this.m_buttonLeaderLine);
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxLeaderLine);
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxAvoid);
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxSmallGeometry);
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxTextExpression);
            this.m_groupBoxOption.Controls.Add(this.m_checkBoxFlow);
            this.m_groupBoxOption.Location = new System.Drawing.Point(3, 219);
            this.m_groupBoxOption.Name = "m_groupBoxOption";
            this.m_groupBoxOption.Size = new System.Drawing.Size(238, 178);
            this.m_groupBoxOption.TabIndex = 4;
            this.m_groupBoxOption.TabStop = false;
            this.m_groupBoxOption.Text = "Option";
            // 
            // m_checkBoxIsVertical
            // 
            this.m_checkBoxIsVertical.AutoSize = true;
            this.m_checkBoxIsVertical.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsVertical.Location = new System.Drawing.Point(117, 55);
            this.m_checkBoxIsVertical.Name = "m_checkBoxIsVertical";
            this.m_checkBoxIsVertical.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxIsVertical.TabIndex = 3;
            this.m_checkBoxIsVertical.Text = "IsVertical";
            this.m_checkBoxIsVertical.UseVisualStyleBackColor = true;
            this.m_checkBoxIsVertical.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_comboBoxAllDirectionsAvoided
            // 
            this.m_comboBoxAllDirectionsAvoided.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxAllDirectionsAvoided.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAllDirectionsAvoided.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAllDirectionsAvoided.FormattingEnabled = true;
            this.m_comboBoxAllDirectionsAvoided.Location = new System.Drawing.Point(117, 84);
            this.m_comboBoxAllDirectionsAvoided.Name = "m_comboBoxAllDirectionsAvoided";
            this.m_comboBoxAllDirectionsAvoided.Size = new System.Drawing.Size(112, 20);
            this.m_comboBoxAllDirectionsAvoided.TabIndex = 5;
            this.m_comboBoxAllDirectionsAvoided.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_comboBoxPrecision
            // 
            this.m_comboBoxPrecision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPrecision.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxPrecision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPrecision.FormattingEnabled = true;
            this.m_comboBoxPrecision.Location = new System.Drawing.Point(117, 146);
            this.m_comboBoxPrecision.Name = "m_comboBoxPrecision";
            this.m_comboBoxPrecision.Size = new System.Drawing.Size(112, 20);
            this.m_comboBoxPrecision.TabIndex = 9;
            this.m_comboBoxPrecision.SelectedIndexChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelPrecision
            // 
            this.m_labelPrecision.AutoSize = true;
            this.m_labelPrecision.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrecision.Location = new System.Drawing.Point(8, 150);
            this.m_labelPrecision.Name = "m_labelPrecision";
            this.m_labelPrecision.Size = new System.Drawing.Size(65, 12);
            this.m_labelPrecision.TabIndex = 8;
            this.m_labelPrecision.Text = "Precision:";
            // 
            // m_buttonLeaderLine
            // 
            this.m_buttonLeaderLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLeaderLine.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.m_buttonLeaderLine.Location = new System.Drawing.Point(117, 115);
            this.m_buttonLeaderLine.Name = "m_buttonLeaderLine";
            this.m_buttonLeaderLine.Size = new System.Drawing.Size(112, 21);
            this.m_buttonLeaderLine.TabIndex = 7;
            this.m_buttonLeaderLine.Text = "LineStyle";
            this.m_buttonLeaderLine.UseVisualStyleBackColor = true;
            this.m_buttonLeaderLine.Click += new System.EventHandler(this.m_buttonLeaderLine_Click);
            // 
            // m_checkBoxAvoid
            // 
            this.m_checkBoxAvoid.AutoSize = true;
            this.m_checkBoxAvoid.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAvoid.Location = new System.Drawing.Point(9, 86);
            this.m_checkBoxAvoid.Name = "m_checkBoxAvoid";
            this.m_checkBoxAvoid.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxAvoid.TabIndex = 4;
            this.m_checkBoxAvoid.Text = "Avoid";
            this.m_checkBoxAvoid.UseVisualStyleBackColor = true;
            this.m_checkBoxAvoid.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_checkBoxSmallGeometry
            // 
            this.m_checkBoxSmallGeometry.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkBoxSmallGeometry.AutoSize = true;
            this.m_checkBoxSmallGeometry.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSmallGeometry.Location = new System.Drawing.Point(9, 55);
            this.m_checkBoxSmallGeometry.Name = "m_checkBoxSmallGeometry";
            this.m_checkBoxSmallGeometry.Size = new System.Drawing.Size(102, 16);
            this.m_checkBoxSmallGeometry.TabIndex = 2;
            this.m_checkBoxSmallGeometry.Text = "SmallGeometry";
            this.m_checkBoxSmallGeometry.UseVisualStyleBackColor = true;
            this.m_checkBoxSmallGeometry.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_checkBoxTextExpression
            // 
            this.m_checkBoxTextExpression.AutoSize = true;
            this.m_checkBoxTextExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTextExpression.Location = new System.Drawing.Point(117, 26);
            this.m_checkBoxTextExpression.Name = "m_checkBoxTextExpression";
            this.m_checkBoxTextExpression.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxTextExpression.TabIndex = 1;
            this.m_checkBoxTextExpression.Text = "TextExpression";
            this.m_checkBoxTextExpression.UseVisualStyleBackColor = true;
            this.m_checkBoxTextExpression.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_checkBoxFlow
            // 
            this.m_checkBoxFlow.AutoSize = true;
            this.m_checkBoxFlow.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxFlow.Location = new System.Drawing.Point(9, 26);
            this.m_checkBoxFlow.Name = "m_checkBoxFlow";
            this.m_checkBoxFlow.Size = new System.Drawing.Size(48, 16);
            this.m_checkBoxFlow.TabIndex = 0;
            this.m_checkBoxFlow.Text = "Flow";
            this.m_checkBoxFlow.UseVisualStyleBackColor = true;
            this.m_checkBoxFlow.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_comboBoxExpression
            // 
            this.m_comboBoxExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxExpression.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxExpression.FormattingEnabled = true;
            this.m_comboBoxExpression.Location = new System.Drawing.Point(120, 3);
            this.m_comboBoxExpression.Name = "m_comboBoxExpression";
            this.m_comboBoxExpression.Size = new System.Drawing.Size(112, 20);
            this.m_comboBoxExpression.TabIndex = 1;
            this.m_comboBoxExpression.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxExpression_SelectedIndexChanged);
            this.m_comboBoxExpression.TextChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // m_labelExpression
            // 
            this.m_labelExpression.AutoSize = true;
            this.m_labelExpression.BackColor = System.Drawing.Color.Transparent;
            this.m_labelExpression.Location = new System.Drawing.Point(8, 6);
            this.m_labelExpression.Name = "m_labelExpression";
            this.m_labelExpression.Size = new System.Drawing.Size(71, 12);
            this.m_labelExpression.TabIndex = 0;
            this.m_labelExpression.Text = "Expression:";
            // 
            // m_groupBoxBackShape
            // 
            this.m_groupBoxBackShape.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBackShape.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBackShape.Controls.Add(this.m_comboBoxBackShape);
            this.m_groupBoxBackShape.Controls.Add(this.m_CustomizeButtonStyle);
            this.m_groupBoxBackShape.Controls.Add(this.m_labelBackShapeType);
            this.m_groupBoxBackShape.Controls.Add(this.m_labelBackStyle);
            this.m_groupBoxBackShape.Location = new System.Drawing.Point(3, 29);
            this.m_groupBoxBackShape.Name = "m_groupBoxBackShape";
            this.m_groupBoxBackShape.Size = new System.Drawing.Size(238, 75);
            this.m_groupBoxBackShape.TabIndex = 2;
            this.m_groupBoxBackShape.TabStop = false;
            this.m_groupBoxBackShape.Text = "BackShapeSetting";
            // 
            // m_labelBackShapeType
            // 
            this.m_labelBackShapeType.AutoSize = true;
            this.m_labelBackShapeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackShapeType.Location = new System.Drawing.Point(7, 23);
            this.m_labelBackShapeType.Name = "m_labelBackShapeType";
            this.m_labelBackShapeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelBackShapeType.TabIndex = 0;
            this.m_labelBackShapeType.Text = "BackType:";
            // 
            // m_labelBackStyle
            // 
            this.m_labelBackStyle.AutoSize = true;
            this.m_labelBackStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBackStyle.Location = new System.Drawing.Point(7, 50);
            this.m_labelBackStyle.Name = "m_labelBackStyle";
            this.m_labelBackStyle.Size = new System.Drawing.Size(65, 12);
            this.m_labelBackStyle.TabIndex = 2;
            this.m_labelBackStyle.Text = "BackStyle:";
            // 
            // _ThemeLabelProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxBackShape);
            this.Controls.Add(this.m_groupBoxOffset);
            this.Controls.Add(this.m_groupBoxOption);
            this.Controls.Add(this.m_comboBoxExpression);
            this.Controls.Add(this.m_labelExpression);
            this.Name = "_ThemeLabelProperty";
            this.Size = new System.Drawing.Size(244, 400);
            this.m_groupBoxOffset.ResumeLayout(false);
            this.m_groupBoxOffset.PerformLayout();
            this.m_groupBoxOption.ResumeLayout(false);
            this.m_groupBoxOption.PerformLayout();
            this.m_groupBoxBackShape.ResumeLayout(false);
            this.m_groupBoxBackShape.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonLeaderLine;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxLeaderLine;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOffset;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetY;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetX;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxBackShape;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOption;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAvoid;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSmallGeometry;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxFlow;
        private SuperMap.Desktop.UI.ComboBoxSearch m_comboBoxExpression;
        private SuperMap.Desktop.UI.UILabel m_labelExpression;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetY;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetX;
        private SuperMap.Desktop.UI.UILabel m_labelPrecision;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxPrecision;
        private SuperMap.Desktop.UI.UIButton m_CustomizeButtonStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBackShape;
        private SuperMap.Desktop.UI.UILabel m_labelBackShapeType;
        private SuperMap.Desktop.UI.UILabel m_labelBackStyle;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxAllDirectionsAvoided;
        private SuperMap.Desktop.UI.UILabel m_labelUnitX;
        private SuperMap.Desktop.UI.UILabel m_labelUnitY;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxOffsetUnit;
        private SuperMap.Desktop.UI.UILabel m_labelOffsetUnit;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxTextExpression;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsVertical;


    }
}
