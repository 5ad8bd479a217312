namespace SuperMap.Desktop
{
    partial class _PrinterSetting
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_PrinterSetting));
            this.m_labelPrinter = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPrinter = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonPrinterProperties = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonPaperSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxPrinter = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelDescriptionInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDescription = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStateInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_labelState = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPrinterPages = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxTo = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelTo = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxFrom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelFrom = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonPageBound = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_radioButtonAll = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_groupBoxCopies = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelCopiesCount = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxPerCopy = new SuperMap.Desktop.UI.UICheckBox();
            this.m_numericUpDownCopies = new System.Windows.Forms.NumericUpDown();
            this.pictureBoxCopys = new System.Windows.Forms.PictureBox();
            this.m_groupBoxPrintOption = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxLogicDPI = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelLogicDPI = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPrinterDPI = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelPrinterDPI = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPrintType = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPrintType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxPrinter.SuspendLayout();
            this.m_groupBoxPrinterPages.SuspendLayout();
            this.m_groupBoxCopies.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCopies)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopys)).BeginInit();
            this.m_groupBoxPrintOption.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelPrinter
            // 
            this.m_labelPrinter.AutoSize = true;
            this.m_labelPrinter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrinter.Location = new System.Drawing.Point(10, 22);
            this.m_labelPrinter.Name = "m_labelPrinter";
            this.m_labelPrinter.Size = new System.Drawing.Size(77, 12);
            this.m_labelPrinter.TabIndex = 0;
            this.m_labelPrinter.Text = "PrinterName:";
            // 
            // m_groupBoxPrinter
            // 
            this.m_groupBoxPrinter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPrinter.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPrinter.Controls.Add(this.m_buttonPrinterProperties);
            this.m_groupBoxPrinter.Controls.Add(this.m_buttonPaperSetting);
            this.m_groupBoxPrinter.Controls.Add(this.m_comboBoxPrinter);
            this.m_groupBoxPrinter.Controls.Add(this.m_labelDescriptionInfo);
            this.m_groupBoxPrinter.Controls.Add(this.m_labelDescription);
            this.m_groupBoxPrinter.Controls.Add(this.m_labelStateInfo);
            this.m_groupBoxPrinter.Controls.Add(this.m_labelState);
            this.m_groupBoxPrinter.Controls.Add(this.m_labelPrinter);
            this.m_groupBoxPrinter.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPrinter.Name = "m_groupBoxPrinter";
            this.m_groupBoxPrinter.Size = new System.Drawing.Size(435, 93);
            this.m_groupBoxPrinter.TabIndex = 0;
            this.m_groupBoxPrinter.TabStop = false;
            this.m_groupBoxPrinter.Text = "Printer";
            // 
            // m_buttonPrinterProperties
            // 
            this.m_buttonPrinterProperties.Location = new System.Drawing.Point(327, 45);
            this.m_buttonPrinterProperties.Name = "m_buttonPrinterProperties";
            this.m_buttonPrinterProperties.Size = new System.Drawing.Size(102, 21);
            this.m_buttonPrinterProperties.TabIndex = 3;
            this.m_buttonPrinterProperties.Text = "PrinterProperties";
            this.m_buttonPrinterProperties.UseVisualStyleBackColor = true;
            this.m_buttonPrinterProperties.Click += new System.EventHandler(this.m_buttonPrinterProperties_Click);
            // 
            // m_buttonPaperSetting
            // 
            this.m_buttonPaperSetting.Location = new System.Drawing.Point(327, 18);
            this.m_buttonPaperSetting.Name = "m_buttonPaperSetting";
            this.m_buttonPaperSetting.Size = new System.Drawing.Size(102, 21);
            this.m_buttonPaperSetting.TabIndex = 2;
            this.m_buttonPaperSetting.Text = "PaperSetting";
            this.m_buttonPaperSetting.UseVisualStyleBackColor = true;
            this.m_buttonPaperSetting.Click += new System.EventHandler(this.m_buttonProperty_Click);
            // 
            // m_comboBoxPrinter
            // 
            this.m_comboBoxPrinter.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPrinter.FormattingEnabled = true;
            this.m_comboBoxPrinter.Location = new System.Drawing.Point(119, 19);
            this.m_comboBoxPrinter.Name = "m_comboBoxPrinter";
            this.m_comboBoxPrinter.Size = new System.Drawing.Size(202, 20);
            this.m_comboBoxPrinter.TabIndex = 1;
            this.m_comboBoxPrinter.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPrinter_SelectedIndexChanged);
            // 
            // m_labelDescriptionInfo
            // 
            this.m_labelDescriptionInfo.AutoSize = true;
            this.m_labelDescriptionInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescriptionInfo.Location = new System.Drawing.Point(117, 69);
            this.m_labelDescriptionInfo.Name = "m_labelDescriptionInfo";
            this.m_labelDescriptionInfo.Size = new System.Drawing.Size(95, 12);
            this.m_labelDescriptionInfo.TabIndex = 11;
            this.m_labelDescriptionInfo.Text = "DescriptionInfo";
            // 
            // m_labelDescription
            // 
            this.m_labelDescription.AutoSize = true;
            this.m_labelDescription.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDescription.Location = new System.Drawing.Point(10, 69);
            this.m_labelDescription.Name = "m_labelDescription";
            this.m_labelDescription.Size = new System.Drawing.Size(101, 12);
            this.m_labelDescription.TabIndex = 10;
            this.m_labelDescription.Text = "DescriptionInfo:";
            // 
            // m_labelStateInfo
            // 
            this.m_labelStateInfo.AutoSize = true;
            this.m_labelStateInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStateInfo.Location = new System.Drawing.Point(117, 50);
            this.m_labelStateInfo.Name = "m_labelStateInfo";
            this.m_labelStateInfo.Size = new System.Drawing.Size(59, 12);
            this.m_labelStateInfo.TabIndex = 5;
            this.m_labelStateInfo.Text = "StateInfo";
            // 
            // m_labelState
            // 
            this.m_labelState.AutoSize = true;
            this.m_labelState.BackColor = System.Drawing.Color.Transparent;
            this.m_labelState.Location = new System.Drawing.Point(10, 49);
            this.m_labelState.Name = "m_labelState";
            this.m_labelState.Size = new System.Drawing.Size(41, 12);
            this.m_labelState.TabIndex = 4;
            this.m_labelState.Text = "state:";
            // 
            // m_groupBoxPrinterPages
            // 
            this.m_groupBoxPrinterPages.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPrinterPages.Controls.Add(this.m_textBoxTo);
            this.m_groupBoxPrinterPages.Controls.Add(this.m_labelTo);
            this.m_groupBoxPrinterPages.Controls.Add(this.m_textBoxFrom);
            this.m_groupBoxPrinterPages.Controls.Add(this.m_labelFrom);
            this.m_groupBoxPrinterPages.Controls.Add(this.m_radioButtonPageBound);
            this.m_groupBoxPrinterPages.Controls.Add(this.m_radioButtonAll);
            this.m_groupBoxPrinterPages.Location = new System.Drawing.Point(3, 102);
            this.m_groupBoxPrinterPages.Name = "m_groupBoxPrinterPages";
            this.m_groupBoxPrinterPages.Size = new System.Drawing.Size(228, 85);
            this.m_groupBoxPrinterPages.TabIndex = 1;
            this.m_groupBoxPrinterPages.TabStop = false;
            this.m_groupBoxPrinterPages.Text = "printRange";
            // 
            // m_textBoxTo
            // 
            this.m_textBoxTo.DecimalDigits = 22;
            this.m_textBoxTo.Location = new System.Drawing.Point(162, 51);
            this.m_textBoxTo.Name = "m_textBoxTo";
            this.m_textBoxTo.NeedLimitDecimalDigits = false;
            this.m_textBoxTo.Size = new System.Drawing.Size(60, 21);
            this.m_textBoxTo.TabIndex = 5;
            this.m_textBoxTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTo.Value = 0D;
            // 
            // m_labelTo
            // 
            this.m_labelTo.AutoSize = true;
            this.m_labelTo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTo.Location = new System.Drawing.Point(126, 55);
            this.m_labelTo.Name = "m_labelTo";
            this.m_labelTo.Size = new System.Drawing.Size(17, 12);
            this.m_labelTo.TabIndex = 4;
            this.m_labelTo.Text = "to";
            // 
            // m_textBoxFrom
            // 
            this.m_textBoxFrom.DecimalDigits = 22;
            this.m_textBoxFrom.Location = new System.Drawing.Point(57, 51);
            this.m_textBoxFrom.Name = "m_textBoxFrom";
            this.m_textBoxFrom.NeedLimitDecimalDigits = false;
            this.m_textBoxFrom.Size = new System.Drawing.Size(54, 21);
            this.m_textBoxFrom.TabIndex = 3;
            this.m_textBoxFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxFrom.Value = 0D;
            // 
            // m_labelFrom
            // 
            this.m_labelFrom.AutoSize = true;
            this.m_labelFrom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFrom.Location = new System.Drawing.Point(11, 55);
            this.m_labelFrom.Name = "m_labelFrom";
            this.m_labelFrom.Size = new System.Drawing.Size(29, 12);
            this.m_labelFrom.TabIndex = 2;
            this.m_labelFrom.Text = "from";
            // 
            // m_radioButtonPageBound
            // 
            this.m_radioButtonPageBound.AutoSize = true;
            this.m_radioButtonPageBound.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonPageBound.Location = new System.Drawing.Point(93, 26);
            this.m_radioButtonPageBound.Name = "m_radioButtonPageBound";
            this.m_radioButtonPageBound.Size = new System.Drawing.Size(83, 16);
            this.m_radioButtonPageBound.TabIndex = 1;
            this.m_radioButtonPageBound.TabStop = true;
            this.m_radioButtonPageBound.Text = "PagesBound";
            this.m_radioButtonPageBound.UseVisualStyleBackColor = false;
            this.m_radioButtonPageBound.CheckedChanged += new System.EventHandler(this.m_radioButtonPageBound_CheckedChanged);
            // 
            // m_radioButtonAll
            // 
            this.m_radioButtonAll.AutoSize = true;
            this.m_radioButtonAll.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonAll.Location = new System.Drawing.Point(14, 26);
            this.m_radioButtonAll.Name = "m_radioButtonAll";
            this.m_radioButtonAll.Size = new System.Drawing.Size(41, 16);
            this.m_radioButtonAll.TabIndex = 0;
            this.m_radioButtonAll.TabStop = true;
            this.m_radioButtonAll.Text = "All";
            this.m_radioButtonAll.UseVisualStyleBackColor = false;
            this.m_radioButtonAll.CheckedChanged += new System.EventHandler(this.m_radioButtonAll_CheckedChanged);
            // 
            // m_groupBoxCopies
            // 
            this.m_groupBoxCopies.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCopies.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCopies.Controls.Add(this.m_labelCopiesCount);
            this.m_groupBoxCopies.Controls.Add(this.m_checkBoxPerCopy);
            this.m_groupBoxCopies.Controls.Add(this.m_numericUpDownCopies);
            this.m_groupBoxCopies.Controls.Add(this.pictureBoxCopys);
            this.m_groupBoxCopies.Location = new System.Drawing.Point(237, 102);
            this.m_groupBoxCopies.Name = "m_groupBoxCopies";
            this.m_groupBoxCopies.Size = new System.Drawing.Size(202, 85);
            this.m_groupBoxCopies.TabIndex = 2;
            this.m_groupBoxCopies.TabStop = false;
            this.m_groupBoxCopies.Text = "Copies";
            // 
            // m_labelCopiesCount
            // 
            this.m_labelCopiesCount.AutoSize = true;
            this.m_labelCopiesCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCopiesCount.Location = new System.Drawing.Point(12, 22);
            this.m_labelCopiesCount.Name = "m_labelCopiesCount";
            this.m_labelCopiesCount.Size = new System.Drawing.Size(41, 12);
            this.m_labelCopiesCount.TabIndex = 0;
            this.m_labelCopiesCount.Text = "count:";
            
            // 
            // m_checkBoxPerCopy
            // 
            this.m_checkBoxPerCopy.AutoSize = true;
            this.m_checkBoxPerCopy.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxPerCopy.Location = new System.Drawing.Point(127, 53);
            this.m_checkBoxPerCopy.Name = "m_checkBoxPerCopy";
            this.m_checkBoxPerCopy.Size = new System.Drawing.Size(66, 16);
            this.m_checkBoxPerCopy.TabIndex = 2;
            this.m_checkBoxPerCopy.Text = "PerCopy";
            this.m_checkBoxPerCopy.UseVisualStyleBackColor = true;
            // 
            // m_numericUpDownCopies
            // 
            this.m_numericUpDownCopies.Location = new System.Drawing.Point(72, 18);
            this.m_numericUpDownCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownCopies.Name = "m_numericUpDownCopies";
            this.m_numericUpDownCopies.Size = new System.Drawing.Size(123, 21);
            this.m_numericUpDownCopies.TabIndex = 1;
            this.m_numericUpDownCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pictureBoxCopys
            // 
            this.pictureBoxCopys.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCopys.Image")));
            this.pictureBoxCopys.Location = new System.Drawing.Point(12, 47);
            this.pictureBoxCopys.Name = "pictureBoxCopys";
            this.pictureBoxCopys.Size = new System.Drawing.Size(96, 32);
            this.pictureBoxCopys.TabIndex = 0;
            this.pictureBoxCopys.TabStop = false;
            // 
            // m_groupBoxPrintOption
            // 
            this.m_groupBoxPrintOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPrintOption.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPrintOption.Controls.Add(this.m_textBoxLogicDPI);
            this.m_groupBoxPrintOption.Controls.Add(this.m_labelLogicDPI);
            this.m_groupBoxPrintOption.Controls.Add(this.m_textBoxPrinterDPI);
            this.m_groupBoxPrintOption.Controls.Add(this.m_labelPrinterDPI);
            this.m_groupBoxPrintOption.Controls.Add(this.m_labelPrintType);
            this.m_groupBoxPrintOption.Controls.Add(this.m_comboBoxPrintType);
            this.m_groupBoxPrintOption.Location = new System.Drawing.Point(3, 193);
            this.m_groupBoxPrintOption.Name = "m_groupBoxPrintOption";
            this.m_groupBoxPrintOption.Size = new System.Drawing.Size(435, 79);
            this.m_groupBoxPrintOption.TabIndex = 3;
            this.m_groupBoxPrintOption.TabStop = false;
            this.m_groupBoxPrintOption.Text = "PrintOption";
            // 
            // m_textBoxLogicDPI
            // 
            this.m_textBoxLogicDPI.Location = new System.Drawing.Point(306, 50);
            this.m_textBoxLogicDPI.Name = "m_textBoxLogicDPI";
            this.m_textBoxLogicDPI.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxLogicDPI.TabIndex = 5;
            // 
            // m_labelLogicDPI
            // 
            this.m_labelLogicDPI.AutoSize = true;
            this.m_labelLogicDPI.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLogicDPI.Location = new System.Drawing.Point(241, 54);
            this.m_labelLogicDPI.Name = "m_labelLogicDPI";
            this.m_labelLogicDPI.Size = new System.Drawing.Size(59, 12);
            this.m_labelLogicDPI.TabIndex = 4;
            this.m_labelLogicDPI.Text = "LogicDPI:";
            // 
            // m_textBoxPrinterDPI
            // 
            this.m_textBoxPrinterDPI.Location = new System.Drawing.Point(91, 20);
            this.m_textBoxPrinterDPI.Name = "m_textBoxPrinterDPI";
            this.m_textBoxPrinterDPI.Size = new System.Drawing.Size(131, 21);
            this.m_textBoxPrinterDPI.TabIndex = 1;
            // 
            // m_labelPrinterDPI
            // 
            this.m_labelPrinterDPI.AutoSize = true;
            this.m_labelPrinterDPI.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrinterDPI.Location = new System.Drawing.Point(11, 24);
            this.m_labelPrinterDPI.Name = "m_labelPrinterDPI";
            this.m_labelPrinterDPI.Size = new System.Drawing.Size(65, 12);
            this.m_labelPrinterDPI.TabIndex = 0;
            this.m_labelPrinterDPI.Text = "DeviceDPI:";
            // 
            // m_labelPrintType
            // 
            this.m_labelPrintType.AutoSize = true;
            this.m_labelPrintType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPrintType.Location = new System.Drawing.Point(11, 54);
            this.m_labelPrintType.Name = "m_labelPrintType";
            this.m_labelPrintType.Size = new System.Drawing.Size(65, 12);
            this.m_labelPrintType.TabIndex = 2;
            this.m_labelPrintType.Text = "PrintType:";
            // 
            // m_comboBoxPrintType
            // 
            this.m_comboBoxPrintType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPrintType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPrintType.FormattingEnabled = true;
            this.m_comboBoxPrintType.Location = new System.Drawing.Point(91, 50);
            this.m_comboBoxPrintType.Name = "m_comboBoxPrintType";
            this.m_comboBoxPrintType.Size = new System.Drawing.Size(131, 20);
            this.m_comboBoxPrintType.TabIndex = 3;
            this.m_comboBoxPrintType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPrintType_SelectedIndexChanged);
            // 
            // _PrinterSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxPrintOption);
            this.Controls.Add(this.m_groupBoxCopies);
            this.Controls.Add(this.m_groupBoxPrinterPages);
            this.Controls.Add(this.m_groupBoxPrinter);
            this.Name = "_PrinterSetting";
            this.Size = new System.Drawing.Size(441, 275);
            this.Load += new System.EventHandler(this._PrinterSetting_Load);
            this.m_groupBoxPrinter.ResumeLayout(false);
            this.m_groupBoxPrinter.PerformLayout();
            this.m_groupBoxPrinterPages.ResumeLayout(false);
            this.m_groupBoxPrinterPages.PerformLayout();
            this.m_groupBoxCopies.ResumeLayout(false);
            this.m_groupBoxCopies.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCopies)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCopys)).EndInit();
            this.m_groupBoxPrintOption.ResumeLayout(false);
            this.m_groupBoxPrintOption.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelPrinter;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPrinter;
        private SuperMap.Desktop.UI.UILabel m_labelDescription;
        private SuperMap.Desktop.UI.UILabel m_labelState;
        private SuperMap.Desktop.UI.UIButton m_buttonPaperSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxPrinter;
        private SuperMap.Desktop.UI.UIButton m_buttonPrinterProperties;
        private SuperMap.Desktop.UI.UILabel m_labelDescriptionInfo;
        private SuperMap.Desktop.UI.UILabel m_labelStateInfo;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPrinterPages;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxCopies;
        private System.Windows.Forms.PictureBox pictureBoxCopys;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxPerCopy;
        private System.Windows.Forms.NumericUpDown m_numericUpDownCopies;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxTo;
        private SuperMap.Desktop.UI.UILabel m_labelTo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxFrom;
        private SuperMap.Desktop.UI.UILabel m_labelFrom;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonPageBound;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonAll;
        private SuperMap.Desktop.UI.UILabel m_labelCopiesCount;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPrintOption;
        private SuperMap.Desktop.UI.UILabel m_labelPrintType;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxPrintType;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLogicDPI;
        private SuperMap.Desktop.UI.UILabel m_labelLogicDPI;
        private SuperMap.Desktop.UI.UITextBox m_textBoxPrinterDPI;
        private SuperMap.Desktop.UI.UILabel m_labelPrinterDPI;
    }
}
