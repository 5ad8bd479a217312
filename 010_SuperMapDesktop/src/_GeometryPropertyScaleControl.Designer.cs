namespace SuperMap.Desktop
{
    partial class _GeometryPropertyScaleControl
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
            this.m_comboBoxMapScaleType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelScaleHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelScaleWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelScaleType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelScaleUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxUnit = new SuperMap.Desktop.UI.UIComboBox();
            this.m_numericUpDownSegmentCount = new System.Windows.Forms.NumericUpDown();
            this.m_labelSegmentCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSegmentWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownSegmentWidth = new System.Windows.Forms.NumericUpDown();
            this.m_labelLeftDivisionCount = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownLeftDivisionCount = new System.Windows.Forms.NumericUpDown();
            this.m_labelScaleFont = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonFont = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_labelLeftBottomY = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLeftBottomX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLeftBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLeftBottomY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxLeftBottomX = new SuperMap.Desktop.UI.TextBoxNumeric();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeftDivisionCount)).BeginInit();
            this.SuspendLayout();
            // 
            // m_comboBoxMapScaleType
            // 
            this.m_comboBoxMapScaleType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMapScaleType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.m_comboBoxMapScaleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxMapScaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxMapScaleType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxMapScaleType.FormattingEnabled = true;
            this.m_comboBoxMapScaleType.ItemHeight = 24;
            this.m_comboBoxMapScaleType.Location = new System.Drawing.Point(122, 27);
            this.m_comboBoxMapScaleType.Name = "m_comboBoxMapScaleType";
            this.m_comboBoxMapScaleType.Size = new System.Drawing.Size(78, 30);
            this.m_comboBoxMapScaleType.TabIndex = 3;
            this.m_comboBoxMapScaleType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxMapScaleType_SelectedIndexChanged);
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxHeight.Location = new System.Drawing.Point(122, 227);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.NeedLimitDecimalDigits = true;
            this.m_textBoxHeight.ShowErrorTip = true;
            this.m_textBoxHeight.Size = new System.Drawing.Size(78, 21);
            this.m_textBoxHeight.TabIndex = 17;
            this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeight.Value = 0D;
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxWidth.Location = new System.Drawing.Point(122, 200);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.NeedLimitDecimalDigits = true;
            this.m_textBoxWidth.ReadOnly = true;
            this.m_textBoxWidth.ShowErrorTip = true;
            this.m_textBoxWidth.Size = new System.Drawing.Size(78, 21);
            this.m_textBoxWidth.TabIndex = 15;
            this.m_textBoxWidth.Text = "";
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxWidth.Value = 0D;
            // 
            // m_labelScaleHeight
            // 
            this.m_labelScaleHeight.AutoSize = true;
            this.m_labelScaleHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleHeight.Location = new System.Drawing.Point(3, 233);
            this.m_labelScaleHeight.Name = "m_labelScaleHeight";
            this.m_labelScaleHeight.Size = new System.Drawing.Size(77, 12);
            this.m_labelScaleHeight.TabIndex = 16;
            this.m_labelScaleHeight.Text = "ScaleHeight:";
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMapName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMapName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxMapName.Location = new System.Drawing.Point(122, 0);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.ReadOnly = true;
            this.m_textBoxMapName.Size = new System.Drawing.Size(78, 21);
            this.m_textBoxMapName.TabIndex = 1;
            // 
            // m_labelScaleWidth
            // 
            this.m_labelScaleWidth.AutoSize = true;
            this.m_labelScaleWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleWidth.Location = new System.Drawing.Point(3, 204);
            this.m_labelScaleWidth.Name = "m_labelScaleWidth";
            this.m_labelScaleWidth.Size = new System.Drawing.Size(71, 12);
            this.m_labelScaleWidth.TabIndex = 14;
            this.m_labelScaleWidth.Text = "ScaleWidth:";
            // 
            // m_labelScaleType
            // 
            this.m_labelScaleType.AutoSize = true;
            this.m_labelScaleType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleType.Location = new System.Drawing.Point(3, 31);
            this.m_labelScaleType.Name = "m_labelScaleType";
            this.m_labelScaleType.Size = new System.Drawing.Size(83, 12);
            this.m_labelScaleType.TabIndex = 2;
            this.m_labelScaleType.Text = "MapScaleType:";
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapName.Location = new System.Drawing.Point(3, 5);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(53, 12);
            this.m_labelMapName.TabIndex = 0;
            this.m_labelMapName.Text = "MapName:";
            this.m_labelMapName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // m_labelScaleUnit
            // 
            this.m_labelScaleUnit.AutoSize = true;
            this.m_labelScaleUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleUnit.Location = new System.Drawing.Point(3, 69);
            this.m_labelScaleUnit.Name = "m_labelScaleUnit";
            this.m_labelScaleUnit.Size = new System.Drawing.Size(65, 12);
            this.m_labelScaleUnit.TabIndex = 4;
            this.m_labelScaleUnit.Text = "ScaleUnit:";
            // 
            // m_comboBoxUnit
            // 
            this.m_comboBoxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(236)))), ((int)(((byte)(253)))));
            this.m_comboBoxUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxUnit.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxUnit.FormattingEnabled = true;
            this.m_comboBoxUnit.Location = new System.Drawing.Point(122, 64);
            this.m_comboBoxUnit.Name = "m_comboBoxUnit";
            this.m_comboBoxUnit.Size = new System.Drawing.Size(78, 20);
            this.m_comboBoxUnit.TabIndex = 5;
            this.m_comboBoxUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxUnit_SelectedIndexChanged);
            // 
            // m_numericUpDownSegmentCount
            // 
            this.m_numericUpDownSegmentCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSegmentCount.Location = new System.Drawing.Point(122, 117);
            this.m_numericUpDownSegmentCount.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.m_numericUpDownSegmentCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_numericUpDownSegmentCount.Name = "m_numericUpDownSegmentCount";
            this.m_numericUpDownSegmentCount.Size = new System.Drawing.Size(78, 21);
            this.m_numericUpDownSegmentCount.TabIndex = 9;
            this.m_numericUpDownSegmentCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_numericUpDownSegmentCount.ValueChanged += new System.EventHandler(this.m_numericUpDownSegmentCount_ValueChanged);
            this.m_numericUpDownSegmentCount.LostFocus += new System.EventHandler(this.m_numericUpDownSegmentCount_LostFocus);
            // 
            // m_labelSegmentCount
            // 
            this.m_labelSegmentCount.AutoSize = true;
            this.m_labelSegmentCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentCount.Location = new System.Drawing.Point(3, 119);
            this.m_labelSegmentCount.Name = "m_labelSegmentCount";
            this.m_labelSegmentCount.Size = new System.Drawing.Size(83, 12);
            this.m_labelSegmentCount.TabIndex = 8;
            this.m_labelSegmentCount.Text = "SegmentCount:";
            // 
            // m_labelSegmentWidth
            // 
            this.m_labelSegmentWidth.AutoSize = true;
            this.m_labelSegmentWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSegmentWidth.Location = new System.Drawing.Point(3, 92);
            this.m_labelSegmentWidth.Name = "m_labelSegmentWidth";
            this.m_labelSegmentWidth.Size = new System.Drawing.Size(89, 12);
            this.m_labelSegmentWidth.TabIndex = 6;
            this.m_labelSegmentWidth.Text = "SegmentLength:";
            // 
            // m_numericUpDownSegmentWidth
            // 
            this.m_numericUpDownSegmentWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownSegmentWidth.DecimalPlaces = 3;
            this.m_numericUpDownSegmentWidth.Location = new System.Drawing.Point(122, 90);
            this.m_numericUpDownSegmentWidth.Maximum = new decimal(new int[] {
            1874919424,
            2328306,
            0,
            0});
            this.m_numericUpDownSegmentWidth.Name = "m_numericUpDownSegmentWidth";
            this.m_numericUpDownSegmentWidth.Size = new System.Drawing.Size(78, 21);
            this.m_numericUpDownSegmentWidth.TabIndex = 7;
            this.m_numericUpDownSegmentWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownSegmentWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownSegmentWidth_ValueChanged);
            this.m_numericUpDownSegmentWidth.LostFocus += new System.EventHandler(this.m_numericUpDownSegmentWidth_LostFocus);
            // 
            // m_labelLeftDivisionCount
            // 
            this.m_labelLeftDivisionCount.AutoSize = true;
            this.m_labelLeftDivisionCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftDivisionCount.Location = new System.Drawing.Point(3, 149);
            this.m_labelLeftDivisionCount.Name = "m_labelLeftDivisionCount";
            this.m_labelLeftDivisionCount.Size = new System.Drawing.Size(113, 12);
            this.m_labelLeftDivisionCount.TabIndex = 10;
            this.m_labelLeftDivisionCount.Text = "LeftDivisionCount:";
            // 
            // m_numericUpDownLeftDivisionCount
            // 
            this.m_numericUpDownLeftDivisionCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownLeftDivisionCount.Location = new System.Drawing.Point(122, 144);
            this.m_numericUpDownLeftDivisionCount.Name = "m_numericUpDownLeftDivisionCount";
            this.m_numericUpDownLeftDivisionCount.Size = new System.Drawing.Size(78, 21);
            this.m_numericUpDownLeftDivisionCount.TabIndex = 11;
            this.m_numericUpDownLeftDivisionCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.m_numericUpDownLeftDivisionCount.ValueChanged += new System.EventHandler(this.m_numericUpDownLeftDivisionCount_ValueChanged);
            this.m_numericUpDownLeftDivisionCount.LostFocus += new System.EventHandler(this.m_numericUpDownLeftDivisionCount_LostFocus);
            // 
            // m_labelScaleFont
            // 
            this.m_labelScaleFont.AutoSize = true;
            this.m_labelScaleFont.BackColor = System.Drawing.Color.Transparent;
            this.m_labelScaleFont.Location = new System.Drawing.Point(3, 176);
            this.m_labelScaleFont.Name = "m_labelScaleFont";
            this.m_labelScaleFont.Size = new System.Drawing.Size(65, 12);
            this.m_labelScaleFont.TabIndex = 12;
            this.m_labelScaleFont.Text = "TextStyle:";
            // 
            // m_buttonFont
            // 
            this.m_buttonFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFont.IsDropDown = false;
            this.m_buttonFont.Location = new System.Drawing.Point(122, 171);
            this.m_buttonFont.Name = "m_buttonFont";
            this.m_buttonFont.Size = new System.Drawing.Size(78, 23);
            this.m_buttonFont.TabIndex = 13;
            this.m_buttonFont.Text = "AaBbCc";
            this.m_buttonFont.UseVisualStyleBackColor = true;
            // 
            // m_labelLeftBottomY
            // 
            this.m_labelLeftBottomY.AutoSize = true;
            this.m_labelLeftBottomY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftBottomY.Location = new System.Drawing.Point(3, 302);
            this.m_labelLeftBottomY.Name = "m_labelLeftBottomY";
            this.m_labelLeftBottomY.Size = new System.Drawing.Size(17, 12);
            this.m_labelLeftBottomY.TabIndex = 21;
            this.m_labelLeftBottomY.Text = "Y:";
            // 
            // m_labelLeftBottomX
            // 
            this.m_labelLeftBottomX.AutoSize = true;
            this.m_labelLeftBottomX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftBottomX.Location = new System.Drawing.Point(3, 278);
            this.m_labelLeftBottomX.Name = "m_labelLeftBottomX";
            this.m_labelLeftBottomX.Size = new System.Drawing.Size(17, 12);
            this.m_labelLeftBottomX.TabIndex = 19;
            this.m_labelLeftBottomX.Text = "X:";
            // 
            // m_labelLeftBottom
            // 
            this.m_labelLeftBottom.AutoSize = true;
            this.m_labelLeftBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftBottom.Location = new System.Drawing.Point(3, 256);
            this.m_labelLeftBottom.Name = "m_labelLeftBottom";
            this.m_labelLeftBottom.Size = new System.Drawing.Size(119, 12);
            this.m_labelLeftBottom.TabIndex = 18;
            this.m_labelLeftBottom.Text = "LeftBottomPosition:";
            // 
            // m_textBoxLeftBottomY
            // 
            this.m_textBoxLeftBottomY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLeftBottomY.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeftBottomY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxLeftBottomY.Location = new System.Drawing.Point(122, 299);
            this.m_textBoxLeftBottomY.Name = "m_textBoxLeftBottomY";
            this.m_textBoxLeftBottomY.NeedLimitDecimalDigits = true;
            this.m_textBoxLeftBottomY.ReadOnly = true;
            this.m_textBoxLeftBottomY.ShowErrorTip = true;
            this.m_textBoxLeftBottomY.Size = new System.Drawing.Size(78, 21);
            this.m_textBoxLeftBottomY.TabIndex = 22;
            this.m_textBoxLeftBottomY.Text = "";
            this.m_textBoxLeftBottomY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeftBottomY.Value = 0D;
            // 
            // m_textBoxLeftBottomX
            // 
            this.m_textBoxLeftBottomX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLeftBottomX.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeftBottomX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxLeftBottomX.Location = new System.Drawing.Point(122, 275);
            this.m_textBoxLeftBottomX.Name = "m_textBoxLeftBottomX";
            this.m_textBoxLeftBottomX.NeedLimitDecimalDigits = true;
            this.m_textBoxLeftBottomX.ReadOnly = true;
            this.m_textBoxLeftBottomX.ShowErrorTip = true;
            this.m_textBoxLeftBottomX.Size = new System.Drawing.Size(78, 21);
            this.m_textBoxLeftBottomX.TabIndex = 20;
            this.m_textBoxLeftBottomX.Text = "";
            this.m_textBoxLeftBottomX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeftBottomX.Value = 0D;
            // 
            // _GeometryPropertyScaleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_textBoxLeftBottomY);
            this.Controls.Add(this.m_textBoxLeftBottomX);
            this.Controls.Add(this.m_labelLeftBottomY);
            this.Controls.Add(this.m_labelLeftBottomX);
            this.Controls.Add(this.m_labelLeftBottom);
            this.Controls.Add(this.m_numericUpDownLeftDivisionCount);
            this.Controls.Add(this.m_numericUpDownSegmentWidth);
            this.Controls.Add(this.m_numericUpDownSegmentCount);
            this.Controls.Add(this.m_buttonFont);
            this.Controls.Add(this.m_comboBoxUnit);
            this.Controls.Add(this.m_comboBoxMapScaleType);
            this.Controls.Add(this.m_textBoxHeight);
            this.Controls.Add(this.m_textBoxWidth);
            this.Controls.Add(this.m_labelScaleHeight);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_labelScaleWidth);
            this.Controls.Add(this.m_labelScaleUnit);
            this.Controls.Add(this.m_labelScaleType);
            this.Controls.Add(this.m_labelScaleFont);
            this.Controls.Add(this.m_labelLeftDivisionCount);
            this.Controls.Add(this.m_labelSegmentWidth);
            this.Controls.Add(this.m_labelSegmentCount);
            this.Controls.Add(this.m_labelMapName);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "_GeometryPropertyScaleControl";
            this.Size = new System.Drawing.Size(203, 328);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownSegmentWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeftDivisionCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIComboBox m_comboBoxMapScaleType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
        private SuperMap.Desktop.UI.UILabel m_labelScaleHeight;
        private SuperMap.Desktop.UI.UITextBox m_textBoxMapName;
        private SuperMap.Desktop.UI.UILabel m_labelScaleWidth;
        private SuperMap.Desktop.UI.UILabel m_labelScaleType;
        private SuperMap.Desktop.UI.UILabel m_labelMapName;
        private SuperMap.Desktop.UI.UILabel m_labelScaleUnit;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxUnit;
        private System.Windows.Forms.NumericUpDown m_numericUpDownSegmentCount;
        private SuperMap.Desktop.UI.UILabel m_labelSegmentCount;
        private SuperMap.Desktop.UI.UILabel m_labelSegmentWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownSegmentWidth;
        private SuperMap.Desktop.UI.UILabel m_labelLeftDivisionCount;
        private System.Windows.Forms.NumericUpDown m_numericUpDownLeftDivisionCount;
        private SuperMap.Desktop.UI.UILabel m_labelScaleFont;
        private UI._CustomizeButtonDropdown m_buttonFont;
        private SuperMap.Desktop.UI.UILabel m_labelLeftBottomY;
        private SuperMap.Desktop.UI.UILabel m_labelLeftBottomX;
        private SuperMap.Desktop.UI.UILabel m_labelLeftBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeftBottomY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxLeftBottomX;
    }
}
