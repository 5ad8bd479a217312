namespace SuperMap.Desktop
{
	partial class _LayoutSetting
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PictureBox m_pictureBoxPreview;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private SuperMap.Desktop.UI.UILabel m_labelHorizontalPageCount;
		private SuperMap.Desktop.UI.UILabel m_labelVerticalPageCount;
		private SuperMap.Desktop.UI.UILabel m_labelPageCount;
		private SuperMap.Desktop.UI.UILabel m_labelOffsetSetting;
		private SuperMap.Desktop.UI.UIGroupBox groupBox1;
		private SuperMap.Desktop.UI.UILabel m_labelCenterPointX;
		private SuperMap.Desktop.UI.UILabel m_labelCenterPointY;
		private SuperMap.Desktop.UI.UIGroupBox groupBox2;
		private SuperMap.Desktop.UI.UILabel m_labelOffsetHorizontal;
		private SuperMap.Desktop.UI.UILabel m_labelOffsetVertical;
		private System.Windows.Forms.NumericUpDown m_numericUpDownOffsetVertical;
		private System.Windows.Forms.NumericUpDown m_numericUpDownOffsetHorizontal;
		private System.Windows.Forms.NumericUpDown m_numericUpDownCenterY;
		private System.Windows.Forms.NumericUpDown m_numericUpDownCenterX;
		private SuperMap.Desktop.UI.UILabel m_labelDPIUnitOffsetVertical;
		private SuperMap.Desktop.UI.UILabel m_labelDPIUnitOffsetHorizontal;
		private SuperMap.Desktop.UI.UILabel m_labelDPIUnitCenterPointY;
        private SuperMap.Desktop.UI.UILabel m_labelDPIUnitCenterPointX;
		private System.Windows.Forms.NumericUpDown m_numericUpDownHorizontalPageCount;
		private System.Windows.Forms.NumericUpDown m_numericUpDownVerticalPageCount;
		private SuperMap.Desktop.UI.UILabel m_labelPageUnitHorizontalPageCount;
		private SuperMap.Desktop.UI.UILabel m_labelPageUnitVerticalPageCount;
		private System.Windows.Forms.PictureBox m_pictureBoxBorder;
		private SuperMap.Desktop.UI.UIRadioButton m_radioButtonCenterPoint;
		private SuperMap.Desktop.UI.UIRadioButton m_radioButtonOffsetDistance;
		private System.Windows.Forms.PictureBox pictureBox4;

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
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pictureBoxPreview = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.m_labelHorizontalPageCount = new SuperMap.Desktop.UI.UILabel();
			this.m_labelVerticalPageCount = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPageCount = new SuperMap.Desktop.UI.UILabel();
			this.m_labelOffsetSetting = new SuperMap.Desktop.UI.UILabel();
			this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_numericUpDownCenterY = new System.Windows.Forms.NumericUpDown();
			this.m_radioButtonCenterPoint = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_labelCenterPointX = new SuperMap.Desktop.UI.UILabel();
			this.m_numericUpDownCenterX = new System.Windows.Forms.NumericUpDown();
			this.m_labelDPIUnitCenterPointY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelCenterPointY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDPIUnitCenterPointX = new SuperMap.Desktop.UI.UILabel();
			this.groupBox2 = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_numericUpDownOffsetVertical = new System.Windows.Forms.NumericUpDown();
			this.m_labelOffsetHorizontal = new SuperMap.Desktop.UI.UILabel();
			this.m_radioButtonOffsetDistance = new SuperMap.Desktop.UI.UIRadioButton();
			this.m_numericUpDownOffsetHorizontal = new System.Windows.Forms.NumericUpDown();
			this.m_labelOffsetVertical = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDPIUnitOffsetHorizontal = new SuperMap.Desktop.UI.UILabel();
			this.m_labelDPIUnitOffsetVertical = new SuperMap.Desktop.UI.UILabel();
			this.m_numericUpDownHorizontalPageCount = new System.Windows.Forms.NumericUpDown();
			this.m_numericUpDownVerticalPageCount = new System.Windows.Forms.NumericUpDown();
			this.m_labelPageUnitHorizontalPageCount = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPageUnitVerticalPageCount = new SuperMap.Desktop.UI.UILabel();
			this.m_pictureBoxBorder = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCenterY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCenterX)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffsetVertical)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffsetHorizontal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHorizontalPageCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownVerticalPageCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// m_pictureBoxPreview
			// 
			this.m_pictureBoxPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_pictureBoxPreview.Location = new System.Drawing.Point(29, 203);
			this.m_pictureBoxPreview.Name = "m_pictureBoxPreview";
			this.m_pictureBoxPreview.Size = new System.Drawing.Size(161, 147);
			this.m_pictureBoxPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.m_pictureBoxPreview.TabIndex = 47;
			this.m_pictureBoxPreview.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox2.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox2.Location = new System.Drawing.Point(70, 127);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(315, 1);
			this.pictureBox2.TabIndex = 35;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox1.Location = new System.Drawing.Point(70, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(315, 1);
			this.pictureBox1.TabIndex = 36;
			this.pictureBox1.TabStop = false;
			// 
			// m_labelHorizontalPageCount
			// 
			this.m_labelHorizontalPageCount.AutoSize = true;
			this.m_labelHorizontalPageCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelHorizontalPageCount.Location = new System.Drawing.Point(20, 148);
			this.m_labelHorizontalPageCount.Name = "m_labelHorizontalPageCount";
			this.m_labelHorizontalPageCount.Size = new System.Drawing.Size(71, 12);
			this.m_labelHorizontalPageCount.TabIndex = 6;
			this.m_labelHorizontalPageCount.Text = "Horizontal:";
			// 
			// m_labelVerticalPageCount
			// 
			this.m_labelVerticalPageCount.AutoSize = true;
			this.m_labelVerticalPageCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelVerticalPageCount.Location = new System.Drawing.Point(19, 174);
			this.m_labelVerticalPageCount.Name = "m_labelVerticalPageCount";
			this.m_labelVerticalPageCount.Size = new System.Drawing.Size(59, 12);
			this.m_labelVerticalPageCount.TabIndex = 9;
			this.m_labelVerticalPageCount.Text = "Vertical:";
			// 
			// m_labelPageCount
			// 
			this.m_labelPageCount.AutoSize = true;
			this.m_labelPageCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPageCount.Location = new System.Drawing.Point(5, 121);
			this.m_labelPageCount.Name = "m_labelPageCount";
			this.m_labelPageCount.Size = new System.Drawing.Size(59, 12);
			this.m_labelPageCount.TabIndex = 5;
			this.m_labelPageCount.Text = "PageCount";
			// 
			// m_labelOffsetSetting
			// 
			this.m_labelOffsetSetting.AutoSize = true;
			this.m_labelOffsetSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetSetting.Location = new System.Drawing.Point(5, 10);
			this.m_labelOffsetSetting.Name = "m_labelOffsetSetting";
			this.m_labelOffsetSetting.Size = new System.Drawing.Size(41, 12);
			this.m_labelOffsetSetting.TabIndex = 0;
			this.m_labelOffsetSetting.Text = "Offset";
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.m_numericUpDownCenterY);
			this.groupBox1.Controls.Add(this.m_labelCenterPointX);
			this.groupBox1.Controls.Add(this.m_numericUpDownCenterX);
			this.groupBox1.Controls.Add(this.m_labelDPIUnitCenterPointY);
			this.groupBox1.Controls.Add(this.m_labelCenterPointY);
			this.groupBox1.Controls.Add(this.m_labelDPIUnitCenterPointX);
			this.groupBox1.Location = new System.Drawing.Point(7, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(182, 76);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// m_numericUpDownCenterY
			// 
			this.m_numericUpDownCenterY.DecimalPlaces = 3;
			this.m_numericUpDownCenterY.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.m_numericUpDownCenterY.Location = new System.Drawing.Point(65, 47);
			this.m_numericUpDownCenterY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.m_numericUpDownCenterY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.m_numericUpDownCenterY.Name = "m_numericUpDownCenterY";
			this.m_numericUpDownCenterY.Size = new System.Drawing.Size(68, 21);
			this.m_numericUpDownCenterY.TabIndex = 4;
			// 
			// m_radioButtonCenterPoint
			// 
			this.m_radioButtonCenterPoint.AutoSize = true;
			this.m_radioButtonCenterPoint.Location = new System.Drawing.Point(10, 30);
			this.m_radioButtonCenterPoint.Name = "m_radioButtonCenterPoint";
			this.m_radioButtonCenterPoint.Size = new System.Drawing.Size(89, 16);
			this.m_radioButtonCenterPoint.TabIndex = 60;
			this.m_radioButtonCenterPoint.TabStop = true;
			this.m_radioButtonCenterPoint.Text = "CenterPoint";
			this.m_radioButtonCenterPoint.UseVisualStyleBackColor = true;
			this.m_radioButtonCenterPoint.CheckedChanged += new System.EventHandler(this.m_radioButtonCenterPoint_CheckedChanged);
			// 
			// m_labelCenterPointX
			// 
			this.m_labelCenterPointX.AutoSize = true;
			this.m_labelCenterPointX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCenterPointX.Location = new System.Drawing.Point(6, 27);
			this.m_labelCenterPointX.Name = "m_labelCenterPointX";
			this.m_labelCenterPointX.Size = new System.Drawing.Size(53, 12);
			this.m_labelCenterPointX.TabIndex = 0;
			this.m_labelCenterPointX.Text = "CenterX:";
			// 
			// m_numericUpDownCenterX
			// 
			this.m_numericUpDownCenterX.DecimalPlaces = 3;
			this.m_numericUpDownCenterX.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.m_numericUpDownCenterX.Location = new System.Drawing.Point(65, 23);
			this.m_numericUpDownCenterX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.m_numericUpDownCenterX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.m_numericUpDownCenterX.Name = "m_numericUpDownCenterX";
			this.m_numericUpDownCenterX.Size = new System.Drawing.Size(68, 21);
			this.m_numericUpDownCenterX.TabIndex = 1;
			// 
			// m_labelDPIUnitCenterPointY
			// 
			this.m_labelDPIUnitCenterPointY.AutoSize = true;
			this.m_labelDPIUnitCenterPointY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDPIUnitCenterPointY.Location = new System.Drawing.Point(134, 51);
			this.m_labelDPIUnitCenterPointY.Name = "m_labelDPIUnitCenterPointY";
			this.m_labelDPIUnitCenterPointY.Size = new System.Drawing.Size(23, 12);
			this.m_labelDPIUnitCenterPointY.TabIndex = 5;
			this.m_labelDPIUnitCenterPointY.Text = "DPI";
			// 
			// m_labelCenterPointY
			// 
			this.m_labelCenterPointY.AutoSize = true;
			this.m_labelCenterPointY.BackColor = System.Drawing.Color.Transparent;
			this.m_labelCenterPointY.Location = new System.Drawing.Point(6, 51);
			this.m_labelCenterPointY.Name = "m_labelCenterPointY";
			this.m_labelCenterPointY.Size = new System.Drawing.Size(53, 12);
			this.m_labelCenterPointY.TabIndex = 3;
			this.m_labelCenterPointY.Text = "CenterY:";
			// 
			// m_labelDPIUnitCenterPointX
			// 
			this.m_labelDPIUnitCenterPointX.AutoSize = true;
			this.m_labelDPIUnitCenterPointX.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDPIUnitCenterPointX.Location = new System.Drawing.Point(134, 27);
			this.m_labelDPIUnitCenterPointX.Name = "m_labelDPIUnitCenterPointX";
			this.m_labelDPIUnitCenterPointX.Size = new System.Drawing.Size(23, 12);
			this.m_labelDPIUnitCenterPointX.TabIndex = 2;
			this.m_labelDPIUnitCenterPointX.Text = "DPI";
			// 
			// groupBox2
			// 
			this.groupBox2.BackColor = System.Drawing.Color.Transparent;
			this.groupBox2.Controls.Add(this.m_numericUpDownOffsetVertical);
			this.groupBox2.Controls.Add(this.m_labelOffsetHorizontal);
			this.groupBox2.Controls.Add(this.m_numericUpDownOffsetHorizontal);
			this.groupBox2.Controls.Add(this.m_labelOffsetVertical);
			this.groupBox2.Controls.Add(this.m_labelDPIUnitOffsetHorizontal);
			this.groupBox2.Controls.Add(this.m_labelDPIUnitOffsetVertical);
			this.groupBox2.Location = new System.Drawing.Point(195, 30);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(189, 76);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			// 
			// m_numericUpDownOffsetVertical
			// 
			this.m_numericUpDownOffsetVertical.DecimalPlaces = 3;
			this.m_numericUpDownOffsetVertical.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.m_numericUpDownOffsetVertical.Location = new System.Drawing.Point(77, 47);
			this.m_numericUpDownOffsetVertical.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.m_numericUpDownOffsetVertical.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.m_numericUpDownOffsetVertical.Name = "m_numericUpDownOffsetVertical";
			this.m_numericUpDownOffsetVertical.Size = new System.Drawing.Size(68, 21);
			this.m_numericUpDownOffsetVertical.TabIndex = 4;
			// 
			// m_labelOffsetHorizontal
			// 
			this.m_labelOffsetHorizontal.AutoSize = true;
			this.m_labelOffsetHorizontal.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetHorizontal.Location = new System.Drawing.Point(6, 27);
			this.m_labelOffsetHorizontal.Name = "m_labelOffsetHorizontal";
			this.m_labelOffsetHorizontal.Size = new System.Drawing.Size(71, 12);
			this.m_labelOffsetHorizontal.TabIndex = 0;
			this.m_labelOffsetHorizontal.Text = "Horizontal:";
			// 
			// m_radioButtonOffsetDistance
			// 
			this.m_radioButtonOffsetDistance.AutoSize = true;
			this.m_radioButtonOffsetDistance.BackColor = System.Drawing.Color.Transparent;
			this.m_radioButtonOffsetDistance.Location = new System.Drawing.Point(202, 30);
			this.m_radioButtonOffsetDistance.Name = "m_radioButtonOffsetDistance";
			this.m_radioButtonOffsetDistance.Size = new System.Drawing.Size(107, 16);
			this.m_radioButtonOffsetDistance.TabIndex = 60;
			this.m_radioButtonOffsetDistance.TabStop = true;
			this.m_radioButtonOffsetDistance.Text = "OffsetDistance";
			this.m_radioButtonOffsetDistance.UseVisualStyleBackColor = false;
			this.m_radioButtonOffsetDistance.CheckedChanged += new System.EventHandler(this.m_radioButtonOffsetDistance_CheckedChanged);
			// 
			// m_numericUpDownOffsetHorizontal
			// 
			this.m_numericUpDownOffsetHorizontal.DecimalPlaces = 3;
			this.m_numericUpDownOffsetHorizontal.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.m_numericUpDownOffsetHorizontal.Location = new System.Drawing.Point(77, 23);
			this.m_numericUpDownOffsetHorizontal.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.m_numericUpDownOffsetHorizontal.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
			this.m_numericUpDownOffsetHorizontal.Name = "m_numericUpDownOffsetHorizontal";
			this.m_numericUpDownOffsetHorizontal.Size = new System.Drawing.Size(68, 21);
			this.m_numericUpDownOffsetHorizontal.TabIndex = 1;
			// 
			// m_labelOffsetVertical
			// 
			this.m_labelOffsetVertical.AutoSize = true;
			this.m_labelOffsetVertical.BackColor = System.Drawing.Color.Transparent;
			this.m_labelOffsetVertical.Location = new System.Drawing.Point(6, 51);
			this.m_labelOffsetVertical.Name = "m_labelOffsetVertical";
			this.m_labelOffsetVertical.Size = new System.Drawing.Size(59, 12);
			this.m_labelOffsetVertical.TabIndex = 3;
			this.m_labelOffsetVertical.Text = "Vertical:";
			// 
			// m_labelDPIUnitOffsetHorizontal
			// 
			this.m_labelDPIUnitOffsetHorizontal.AutoSize = true;
			this.m_labelDPIUnitOffsetHorizontal.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDPIUnitOffsetHorizontal.Location = new System.Drawing.Point(146, 27);
			this.m_labelDPIUnitOffsetHorizontal.Name = "m_labelDPIUnitOffsetHorizontal";
			this.m_labelDPIUnitOffsetHorizontal.Size = new System.Drawing.Size(23, 12);
			this.m_labelDPIUnitOffsetHorizontal.TabIndex = 2;
			this.m_labelDPIUnitOffsetHorizontal.Text = "DPI";
			// 
			// m_labelDPIUnitOffsetVertical
			// 
			this.m_labelDPIUnitOffsetVertical.AutoSize = true;
			this.m_labelDPIUnitOffsetVertical.BackColor = System.Drawing.Color.Transparent;
			this.m_labelDPIUnitOffsetVertical.Location = new System.Drawing.Point(146, 51);
			this.m_labelDPIUnitOffsetVertical.Name = "m_labelDPIUnitOffsetVertical";
			this.m_labelDPIUnitOffsetVertical.Size = new System.Drawing.Size(23, 12);
			this.m_labelDPIUnitOffsetVertical.TabIndex = 5;
			this.m_labelDPIUnitOffsetVertical.Text = "DPI";
			// 
			// m_numericUpDownHorizontalPageCount
			// 
			this.m_numericUpDownHorizontalPageCount.Location = new System.Drawing.Point(97, 146);
			this.m_numericUpDownHorizontalPageCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_numericUpDownHorizontalPageCount.Name = "m_numericUpDownHorizontalPageCount";
			this.m_numericUpDownHorizontalPageCount.Size = new System.Drawing.Size(103, 21);
			this.m_numericUpDownHorizontalPageCount.TabIndex = 7;
			this.m_numericUpDownHorizontalPageCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_numericUpDownHorizontalPageCount.ValueChanged += new System.EventHandler(this.m_numericUpDownHorizontalPageCount_ValueChanged);
			// 
			// m_numericUpDownVerticalPageCount
			// 
			this.m_numericUpDownVerticalPageCount.Location = new System.Drawing.Point(97, 172);
			this.m_numericUpDownVerticalPageCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_numericUpDownVerticalPageCount.Name = "m_numericUpDownVerticalPageCount";
			this.m_numericUpDownVerticalPageCount.Size = new System.Drawing.Size(103, 21);
			this.m_numericUpDownVerticalPageCount.TabIndex = 10;
			this.m_numericUpDownVerticalPageCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.m_numericUpDownVerticalPageCount.ValueChanged += new System.EventHandler(this.m_numericUpDownVerticalPageCount_ValueChanged);
			// 
			// m_labelPageUnitHorizontalPageCount
			// 
			this.m_labelPageUnitHorizontalPageCount.AutoSize = true;
			this.m_labelPageUnitHorizontalPageCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPageUnitHorizontalPageCount.Location = new System.Drawing.Point(208, 150);
			this.m_labelPageUnitHorizontalPageCount.Name = "m_labelPageUnitHorizontalPageCount";
			this.m_labelPageUnitHorizontalPageCount.Size = new System.Drawing.Size(29, 12);
			this.m_labelPageUnitHorizontalPageCount.TabIndex = 8;
			this.m_labelPageUnitHorizontalPageCount.Text = "page";
			// 
			// m_labelPageUnitVerticalPageCount
			// 
			this.m_labelPageUnitVerticalPageCount.AutoSize = true;
			this.m_labelPageUnitVerticalPageCount.BackColor = System.Drawing.Color.Transparent;
			this.m_labelPageUnitVerticalPageCount.Location = new System.Drawing.Point(208, 176);
			this.m_labelPageUnitVerticalPageCount.Name = "m_labelPageUnitVerticalPageCount";
			this.m_labelPageUnitVerticalPageCount.Size = new System.Drawing.Size(29, 12);
			this.m_labelPageUnitVerticalPageCount.TabIndex = 11;
			this.m_labelPageUnitVerticalPageCount.Text = "page";
			// 
			// m_pictureBoxBorder
			// 
			this.m_pictureBoxBorder.Location = new System.Drawing.Point(29, 203);
			this.m_pictureBoxBorder.Name = "m_pictureBoxBorder";
			this.m_pictureBoxBorder.Size = new System.Drawing.Size(161, 148);
			this.m_pictureBoxBorder.TabIndex = 59;
			this.m_pictureBoxBorder.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox4.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.pictureBox4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBox4.Location = new System.Drawing.Point(1, 356);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(385, 1);
			this.pictureBox4.TabIndex = 61;
			this.pictureBox4.TabStop = false;
			// 
			// _LayoutSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.m_radioButtonCenterPoint);
			this.Controls.Add(this.m_radioButtonOffsetDistance);
			this.Controls.Add(this.m_numericUpDownVerticalPageCount);
			this.Controls.Add(this.m_numericUpDownHorizontalPageCount);
			this.Controls.Add(this.m_labelPageUnitVerticalPageCount);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.m_labelPageUnitHorizontalPageCount);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.m_pictureBoxPreview);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.m_labelHorizontalPageCount);
			this.Controls.Add(this.m_labelVerticalPageCount);
			this.Controls.Add(this.m_labelPageCount);
			this.Controls.Add(this.m_labelOffsetSetting);
			this.Controls.Add(this.m_pictureBoxBorder);
			this.Name = "_LayoutSetting";
			this.Size = new System.Drawing.Size(390, 359);
			this.Load += new System.EventHandler(this._LayoutSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCenterY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownCenterX)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffsetVertical)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOffsetHorizontal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownHorizontalPageCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownVerticalPageCount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxBorder)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
