namespace SuperMap.Desktop
{
    partial class _PaperSize
    {
        /// <summary>
        ///  必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UILabel m_labelPaperSize;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UILabel m_labelPaperType;
        private SuperMap.Desktop.UI.UILabel m_labelPaperWidth;
        private SuperMap.Desktop.UI.UILabel m_labelPaperPortrait;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxPaperType;
        private SuperMap.Desktop.UI.UILabel m_labelPaperOrientation;
        private System.Windows.Forms.PictureBox pictureBox2;
        private SuperMap.Desktop.UI.UILabel m_labelPreview;
        private System.Windows.Forms.PictureBox pictureBox3;
        private SuperMap.Desktop.UI.UILabel m_labelPaperLandscape;
        private System.Windows.Forms.PictureBox m_pictureBoxPreview;
        private SuperMap.Desktop.UI.UILabel m_labelPaperHeight;
        private System.Windows.Forms.NumericUpDown m_numericUpDownWidth;
        private System.Windows.Forms.NumericUpDown m_numericUpDownHeight;
        private SuperMap.Desktop.UI.UILabel m_labelPaperWidthUnit;
        private SuperMap.Desktop.UI.UILabel m_labelPaperHeightUnit;
        private System.Windows.Forms.PictureBox m_pictureBoxVertical;
        private System.Windows.Forms.PictureBox m_pictureBoxHorizontal;
        private System.Windows.Forms.PictureBox m_pictureBoxBorder;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_PaperSize));
            this.m_labelPaperSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperPortrait = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPaperType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelPaperOrientation = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPreview = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperLandscape = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxPreview = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_labelPaperHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownWidth = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownHeight = new System.Windows.Forms.NumericUpDown();
            this.m_labelPaperWidthUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPaperHeightUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxVertical = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxHorizontal = new System.Windows.Forms.PictureBox();
            this.m_pictureBoxBorder = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVertical)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHorizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelPaperSize
            // 
            this.m_labelPaperSize.AutoSize = true;
            this.m_labelPaperSize.Location = new System.Drawing.Point(5, 10);
            this.m_labelPaperSize.Name = "m_labelPaperSize";
            this.m_labelPaperSize.Size = new System.Drawing.Size(59, 12);
            this.m_labelPaperSize.TabIndex = 0;
            this.m_labelPaperSize.Text = "PaperSize";
            // 
            // m_labelPaperType
            // 
            this.m_labelPaperType.AutoSize = true;
            this.m_labelPaperType.Location = new System.Drawing.Point(15, 36);
            this.m_labelPaperType.Name = "m_labelPaperType";
            this.m_labelPaperType.Size = new System.Drawing.Size(35, 12);
            this.m_labelPaperType.TabIndex = 1;
            this.m_labelPaperType.Text = "Type:";
            // 
            // m_labelPaperWidth
            // 
            this.m_labelPaperWidth.AutoSize = true;
            this.m_labelPaperWidth.Location = new System.Drawing.Point(15, 64);
            this.m_labelPaperWidth.Name = "m_labelPaperWidth";
            this.m_labelPaperWidth.Size = new System.Drawing.Size(41, 12);
            this.m_labelPaperWidth.TabIndex = 3;
            this.m_labelPaperWidth.Text = "width:";
            // 
            // m_labelPaperPortrait
            // 
            this.m_labelPaperPortrait.AutoSize = true;
            this.m_labelPaperPortrait.Location = new System.Drawing.Point(47, 186);
            this.m_labelPaperPortrait.Name = "m_labelPaperPortrait";
            this.m_labelPaperPortrait.Size = new System.Drawing.Size(53, 12);
            this.m_labelPaperPortrait.TabIndex = 10;
            this.m_labelPaperPortrait.Text = "Portrait";
            // 
            // m_comboBoxPaperType
            // 
            this.m_comboBoxPaperType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPaperType.FormattingEnabled = true;
            this.m_comboBoxPaperType.Location = new System.Drawing.Point(67, 33);
            this.m_comboBoxPaperType.Name = "m_comboBoxPaperType";
            this.m_comboBoxPaperType.Size = new System.Drawing.Size(172, 20);
            this.m_comboBoxPaperType.TabIndex = 2;
            this.m_comboBoxPaperType.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxPaperType_SelectedIndexChanged);
            // 
            // m_labelPaperOrientation
            // 
            this.m_labelPaperOrientation.AutoSize = true;
            this.m_labelPaperOrientation.Location = new System.Drawing.Point(5, 115);
            this.m_labelPaperOrientation.Name = "m_labelPaperOrientation";
            this.m_labelPaperOrientation.Size = new System.Drawing.Size(101, 12);
            this.m_labelPaperOrientation.TabIndex = 9;
            this.m_labelPaperOrientation.Text = "paperOrientation";
            // 
            // m_labelPreview
            // 
            this.m_labelPreview.AutoSize = true;
            this.m_labelPreview.Location = new System.Drawing.Point(5, 208);
            this.m_labelPreview.Name = "m_labelPreview";
            this.m_labelPreview.Size = new System.Drawing.Size(47, 12);
            this.m_labelPreview.TabIndex = 12;
            this.m_labelPreview.Text = "preview";
            // 
            // m_labelPaperLandscape
            // 
            this.m_labelPaperLandscape.AutoSize = true;
            this.m_labelPaperLandscape.Location = new System.Drawing.Point(133, 186);
            this.m_labelPaperLandscape.Name = "m_labelPaperLandscape";
            this.m_labelPaperLandscape.Size = new System.Drawing.Size(59, 12);
            this.m_labelPaperLandscape.TabIndex = 11;
            this.m_labelPaperLandscape.Text = "Landscape";
            // 
            // m_pictureBoxPreview
            // 
            this.m_pictureBoxPreview.Location = new System.Drawing.Point(31, 225);
            this.m_pictureBoxPreview.Name = "m_pictureBoxPreview";
            this.m_pictureBoxPreview.Size = new System.Drawing.Size(120, 120);
            this.m_pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxPreview.TabIndex = 6;
            this.m_pictureBoxPreview.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox3.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox3.Location = new System.Drawing.Point(67, 215);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(223, 1);
            this.pictureBox3.TabIndex = 1;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox2.Location = new System.Drawing.Point(67, 122);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(252, 1);
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pictureBox1.Location = new System.Drawing.Point(67, 17);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(252, 1);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // m_labelPaperHeight
            // 
            this.m_labelPaperHeight.AutoSize = true;
            this.m_labelPaperHeight.Location = new System.Drawing.Point(15, 89);
            this.m_labelPaperHeight.Name = "m_labelPaperHeight";
            this.m_labelPaperHeight.Size = new System.Drawing.Size(47, 12);
            this.m_labelPaperHeight.TabIndex = 6;
            this.m_labelPaperHeight.Text = "height:";
            // 
            // m_numericUpDownWidth
            // 
            this.m_numericUpDownWidth.DecimalPlaces = 1;
            this.m_numericUpDownWidth.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownWidth.Location = new System.Drawing.Point(67, 60);
            this.m_numericUpDownWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_numericUpDownWidth.Name = "m_numericUpDownWidth";
            this.m_numericUpDownWidth.Size = new System.Drawing.Size(172, 21);
            this.m_numericUpDownWidth.TabIndex = 4;
            this.m_numericUpDownWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownWidth_ValueChanged);
            // 
            // m_numericUpDownHeight
            // 
            this.m_numericUpDownHeight.DecimalPlaces = 1;
            this.m_numericUpDownHeight.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownHeight.Location = new System.Drawing.Point(67, 85);
            this.m_numericUpDownHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_numericUpDownHeight.Name = "m_numericUpDownHeight";
            this.m_numericUpDownHeight.Size = new System.Drawing.Size(172, 21);
            this.m_numericUpDownHeight.TabIndex = 7;
            this.m_numericUpDownHeight.ValueChanged += new System.EventHandler(this.m_numericUpDownHeight_ValueChanged);
            // 
            // m_labelPaperWidthUnit
            // 
            this.m_labelPaperWidthUnit.AutoSize = true;
            this.m_labelPaperWidthUnit.Location = new System.Drawing.Point(245, 64);
            this.m_labelPaperWidthUnit.Name = "m_labelPaperWidthUnit";
            this.m_labelPaperWidthUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelPaperWidthUnit.TabIndex = 5;
            this.m_labelPaperWidthUnit.Text = "cm";
            // 
            // m_labelPaperHeightUnit
            // 
            this.m_labelPaperHeightUnit.AutoSize = true;
            this.m_labelPaperHeightUnit.Location = new System.Drawing.Point(245, 89);
            this.m_labelPaperHeightUnit.Name = "m_labelPaperHeightUnit";
            this.m_labelPaperHeightUnit.Size = new System.Drawing.Size(17, 12);
            this.m_labelPaperHeightUnit.TabIndex = 8;
            this.m_labelPaperHeightUnit.Text = "cm";
            // 
            // m_pictureBoxVertical
            // 
            this.m_pictureBoxVertical.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxVertical.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxVertical.Image")));
            this.m_pictureBoxVertical.Location = new System.Drawing.Point(31, 136);
            this.m_pictureBoxVertical.Name = "m_pictureBoxVertical";
            this.m_pictureBoxVertical.Size = new System.Drawing.Size(63, 42);
            this.m_pictureBoxVertical.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxVertical.TabIndex = 29;
            this.m_pictureBoxVertical.TabStop = false;
            this.m_pictureBoxVertical.Click += new System.EventHandler(this.m_pictureBoxVertical_Click);
            // 
            // m_pictureBoxHorizontal
            // 
            this.m_pictureBoxHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pictureBoxHorizontal.Image = ((System.Drawing.Image)(resources.GetObject("m_pictureBoxHorizontal.Image")));
            this.m_pictureBoxHorizontal.InitialImage = null;
            this.m_pictureBoxHorizontal.Location = new System.Drawing.Point(117, 136);
            this.m_pictureBoxHorizontal.Name = "m_pictureBoxHorizontal";
            this.m_pictureBoxHorizontal.Size = new System.Drawing.Size(63, 42);
            this.m_pictureBoxHorizontal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxHorizontal.TabIndex = 28;
            this.m_pictureBoxHorizontal.TabStop = false;
            this.m_pictureBoxHorizontal.Click += new System.EventHandler(this.m_pictureBoxHorizontal_Click);
            // 
            // m_pictureBoxBorder
            // 
            this.m_pictureBoxBorder.Location = new System.Drawing.Point(31, 225);
            this.m_pictureBoxBorder.Name = "m_pictureBoxBorder";
            this.m_pictureBoxBorder.Size = new System.Drawing.Size(120, 120);
            this.m_pictureBoxBorder.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoxBorder.TabIndex = 30;
            this.m_pictureBoxBorder.TabStop = false;
            // 
            // _PaperSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pictureBoxVertical);
            this.Controls.Add(this.m_pictureBoxHorizontal);
            this.Controls.Add(this.m_numericUpDownHeight);
            this.Controls.Add(this.m_numericUpDownWidth);
            this.Controls.Add(this.m_pictureBoxPreview);
            this.Controls.Add(this.m_comboBoxPaperType);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_labelPaperLandscape);
            this.Controls.Add(this.m_labelPaperPortrait);
            this.Controls.Add(this.m_labelPaperHeight);
            this.Controls.Add(this.m_labelPaperHeightUnit);
            this.Controls.Add(this.m_labelPaperWidthUnit);
            this.Controls.Add(this.m_labelPaperWidth);
            this.Controls.Add(this.m_labelPaperType);
            this.Controls.Add(this.m_labelPreview);
            this.Controls.Add(this.m_labelPaperOrientation);
            this.Controls.Add(this.m_labelPaperSize);
            this.Controls.Add(this.m_pictureBoxBorder);
            this.DoubleBuffered = true;
            this.Name = "_PaperSize";
            this.Size = new System.Drawing.Size(324, 359);
            this.Load += new System.EventHandler(this._PaperSize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxVertical)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxHorizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
