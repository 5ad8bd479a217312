namespace SuperMap.Desktop
{
    partial class _GeometryPropertyNorthArrowControl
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
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxNorthArrowType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxNorthArrowType = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_radioButtonLocalImage = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonNorthArrowSystemType = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_textBoxFilePath = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_numericUpDownRotation = new System.Windows.Forms.NumericUpDown();
            this.m_labelRotation = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxNorthArrowType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).BeginInit();
            this.m_groupBoxBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapName.Location = new System.Drawing.Point(3, 8);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(53, 12);
            this.m_labelMapName.TabIndex = 0;
            this.m_labelMapName.Text = "MapName:";
            this.m_labelMapName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMapName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMapName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxMapName.Location = new System.Drawing.Point(116, 4);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.ReadOnly = true;
            this.m_textBoxMapName.Size = new System.Drawing.Size(60, 21);
            this.m_textBoxMapName.TabIndex = 1;
            // 
            // m_comboBoxNorthArrowType
            // 
            this.m_comboBoxNorthArrowType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxNorthArrowType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.m_comboBoxNorthArrowType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxNorthArrowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxNorthArrowType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxNorthArrowType.FormattingEnabled = true;
            this.m_comboBoxNorthArrowType.ItemHeight = 32;
            this.m_comboBoxNorthArrowType.Location = new System.Drawing.Point(6, 42);
            this.m_comboBoxNorthArrowType.Name = "m_comboBoxNorthArrowType";
            this.m_comboBoxNorthArrowType.Size = new System.Drawing.Size(149, 38);
            this.m_comboBoxNorthArrowType.TabIndex = 1;
            this.m_comboBoxNorthArrowType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxNorthArrowType_SelectedIndexChanged);
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(3, 212);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(101, 12);
            this.m_labelWidth.TabIndex = 5;
            this.m_labelWidth.Text = "NorthArrowWidth:";
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(3, 239);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(107, 12);
            this.m_labelHeight.TabIndex = 7;
            this.m_labelHeight.Text = "NorthArrowHeight:";
            // 
            // m_groupBoxNorthArrowType
            // 
            this.m_groupBoxNorthArrowType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxNorthArrowType.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxNorthArrowType.Controls.Add(this.m_radioButtonLocalImage);
            this.m_groupBoxNorthArrowType.Controls.Add(this.m_radioButtonNorthArrowSystemType);
            this.m_groupBoxNorthArrowType.Controls.Add(this.m_textBoxFilePath);
            this.m_groupBoxNorthArrowType.Controls.Add(this.m_comboBoxNorthArrowType);
            this.m_groupBoxNorthArrowType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxNorthArrowType.Location = new System.Drawing.Point(5, 31);
            this.m_groupBoxNorthArrowType.Name = "m_groupBoxNorthArrowType";
            this.m_groupBoxNorthArrowType.Size = new System.Drawing.Size(171, 145);
            this.m_groupBoxNorthArrowType.TabIndex = 2;
            this.m_groupBoxNorthArrowType.TabStop = false;
            this.m_groupBoxNorthArrowType.Text = "NorthArrowType";
            // 
            // m_radioButtonLocalImage
            // 
            this.m_radioButtonLocalImage.AutoSize = true;
            this.m_radioButtonLocalImage.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonLocalImage.Location = new System.Drawing.Point(8, 90);
            this.m_radioButtonLocalImage.Name = "m_radioButtonLocalImage";
            this.m_radioButtonLocalImage.Size = new System.Drawing.Size(83, 16);
            this.m_radioButtonLocalImage.TabIndex = 2;
            this.m_radioButtonLocalImage.TabStop = true;
            this.m_radioButtonLocalImage.Text = "LocalImage";
            this.m_radioButtonLocalImage.UseVisualStyleBackColor = false;
            this.m_radioButtonLocalImage.CheckedChanged += new System.EventHandler(this.m_radioButtonLocalImage_CheckedChanged);
            // 
            // m_radioButtonNorthArrowSystemType
            // 
            this.m_radioButtonNorthArrowSystemType.AutoSize = true;
            this.m_radioButtonNorthArrowSystemType.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonNorthArrowSystemType.Location = new System.Drawing.Point(8, 20);
            this.m_radioButtonNorthArrowSystemType.Name = "m_radioButtonNorthArrowSystemType";
            this.m_radioButtonNorthArrowSystemType.Size = new System.Drawing.Size(89, 16);
            this.m_radioButtonNorthArrowSystemType.TabIndex = 0;
            this.m_radioButtonNorthArrowSystemType.TabStop = true;
            this.m_radioButtonNorthArrowSystemType.Text = "SystemStyle";
            this.m_radioButtonNorthArrowSystemType.UseVisualStyleBackColor = false;
            this.m_radioButtonNorthArrowSystemType.CheckedChanged += new System.EventHandler(this.m_radioButtonSystem_CheckedChanged);
            // 
            // m_textBoxFilePath
            // 
            this.m_textBoxFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxFilePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxFilePath.BackColor = System.Drawing.Color.Transparent;
            this.m_textBoxFilePath.Description = "";
            this.m_textBoxFilePath.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxFilePath.Filter = "";
            this.m_textBoxFilePath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_textBoxFilePath.InitialDirectory = null;
            this.m_textBoxFilePath.Location = new System.Drawing.Point(6, 112);
            this.m_textBoxFilePath.MultiSelect = false;
            this.m_textBoxFilePath.Name = "m_textBoxFilePath";
            this.m_textBoxFilePath.Size = new System.Drawing.Size(149, 21);
            this.m_textBoxFilePath.TabIndex = 3;
            this.m_textBoxFilePath.Title = "";
            // 
            // m_numericUpDownRotation
            // 
            this.m_numericUpDownRotation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRotation.DecimalPlaces = 1;
            this.m_numericUpDownRotation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownRotation.Location = new System.Drawing.Point(116, 182);
            this.m_numericUpDownRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownRotation.Name = "m_numericUpDownRotation";
            this.m_numericUpDownRotation.Size = new System.Drawing.Size(60, 21);
            this.m_numericUpDownRotation.TabIndex = 4;
            this.m_numericUpDownRotation.ValueChanged += new System.EventHandler(this.m_numericUpDownRotation_ValueChanged);
            // 
            // m_labelRotation
            // 
            this.m_labelRotation.AutoSize = true;
            this.m_labelRotation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRotation.Location = new System.Drawing.Point(3, 186);
            this.m_labelRotation.Name = "m_labelRotation";
            this.m_labelRotation.Size = new System.Drawing.Size(59, 12);
            this.m_labelRotation.TabIndex = 3;
            this.m_labelRotation.Text = "Rotation:";
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeight.DecimalDigits = 22;
            this.m_textBoxHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxHeight.Location = new System.Drawing.Point(116, 239);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.Size = new System.Drawing.Size(60, 21);
            this.m_textBoxHeight.TabIndex = 8;
            this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeight.Value = 0D;
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWidth.DecimalDigits = 22;
            this.m_textBoxWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxWidth.Location = new System.Drawing.Point(116, 210);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.Size = new System.Drawing.Size(60, 21);
            this.m_textBoxWidth.TabIndex = 6;
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxWidth.Value = 0D;
            // 
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxBounds.Controls.Add(this.m_labelTop);
            this.m_groupBoxBounds.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxBounds.Location = new System.Drawing.Point(5, 266);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(171, 126);
            this.m_groupBoxBounds.TabIndex = 9;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "bounds";
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxRight.Location = new System.Drawing.Point(111, 71);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.ReadOnly = true;
            this.m_textBoxRight.Size = new System.Drawing.Size(54, 21);
            this.m_textBoxRight.TabIndex = 5;
            this.m_textBoxRight.Text = "";
            this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0D;
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBottom.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxBottom.Location = new System.Drawing.Point(111, 98);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.ReadOnly = true;
            this.m_textBoxBottom.Size = new System.Drawing.Size(54, 21);
            this.m_textBoxBottom.TabIndex = 7;
            this.m_textBoxBottom.Text = "";
            this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0D;
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(9, 74);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelRight.TabIndex = 4;
            this.m_labelRight.Text = "right:";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxLeft.Location = new System.Drawing.Point(111, 17);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.ReadOnly = true;
            this.m_textBoxLeft.Size = new System.Drawing.Size(54, 21);
            this.m_textBoxLeft.TabIndex = 1;
            this.m_textBoxLeft.Text = "";
            this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0D;
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(9, 101);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottom.TabIndex = 6;
            this.m_labelBottom.Text = "bottom:";
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(9, 20);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeft.TabIndex = 0;
            this.m_labelLeft.Text = "left:";
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxTop.Location = new System.Drawing.Point(111, 44);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.ReadOnly = true;
            this.m_textBoxTop.Size = new System.Drawing.Size(54, 21);
            this.m_textBoxTop.TabIndex = 3;
            this.m_textBoxTop.Text = "";
            this.m_textBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0D;
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(9, 47);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelTop.TabIndex = 2;
            this.m_labelTop.Text = "top:";
            // 
            // _GeometryPropertyNorthArrowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxBounds);
            this.Controls.Add(this.m_textBoxHeight);
            this.Controls.Add(this.m_textBoxWidth);
            this.Controls.Add(this.m_numericUpDownRotation);
            this.Controls.Add(this.m_groupBoxNorthArrowType);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_labelRotation);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelMapName);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "_GeometryPropertyNorthArrowControl";
            this.Size = new System.Drawing.Size(182, 396);
            this.m_groupBoxNorthArrowType.ResumeLayout(false);
            this.m_groupBoxNorthArrowType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotation)).EndInit();
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private SuperMap.Desktop.UI.UILabel m_labelMapName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMapName;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxNorthArrowType;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxFilePath;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxNorthArrowType;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonLocalImage;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonNorthArrowSystemType;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRotation;
        private SuperMap.Desktop.UI.UILabel m_labelRotation;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBottom;
        private SuperMap.Desktop.UI.UILabel m_labelRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeft;
        private SuperMap.Desktop.UI.UILabel m_labelBottom;
        private SuperMap.Desktop.UI.UILabel m_labelLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTop;
        private SuperMap.Desktop.UI.UILabel m_labelTop;
    }
}
