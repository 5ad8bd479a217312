namespace SuperMap.Desktop.UI
{
	partial class GeometryPropertySreenLayer3DPicture3DControl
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
		/// 设计器支持所需的方法
		/// </summary>
		private void InitializeComponent()
		{
			this.m_numericUpDownRotationZ = new System.Windows.Forms.NumericUpDown();
			this.m_numericUpDownOpacity = new System.Windows.Forms.NumericUpDown();
			this.m_labelOpacity = new UILabel();
			this.m_labelRotationZ = new UILabel();
			this.m_labelHeight = new UILabel();
			this.m_labelWidth = new UILabel();
			this.m_labelY = new UILabel();
			this.m_labelX = new UILabel();
			this.m_buttonPicture3D = new UIButton();
			this.m_numericTextBoxHeight = new TextBoxNumeric();
			this.m_numericTextBoxWidth = new TextBoxNumeric();
			this.m_textBoxPositionX = new TextBoxNumeric();
			this.m_textBoxPositionY = new TextBoxNumeric();
			this.m_checkBoxEditByMouse = new UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotationZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpacity)).BeginInit();
			this.SuspendLayout();
			// 
			// m_numericUpDownRotationZ
			// 
			this.m_numericUpDownRotationZ.Location = new System.Drawing.Point(368, 60);
			this.m_numericUpDownRotationZ.Maximum = new decimal(new int[] {
			360,
			0,
			0,
			0});
			this.m_numericUpDownRotationZ.Minimum = new decimal(new int[] {
			360,
			0,
			0,
			-2147483648});
			this.m_numericUpDownRotationZ.Name = "m_numericUpDownRotationZ";
			this.m_numericUpDownRotationZ.Size = new System.Drawing.Size(132, 21);
			this.m_numericUpDownRotationZ.TabIndex = 11;
			// 
			// m_numericUpDownOpacity
			// 
			this.m_numericUpDownOpacity.Location = new System.Drawing.Point(98, 60);
			this.m_numericUpDownOpacity.Name = "m_numericUpDownOpacity";
			this.m_numericUpDownOpacity.Size = new System.Drawing.Size(132, 21);
			this.m_numericUpDownOpacity.TabIndex = 9;
			// 
			// m_labelOpacity
			// 
			this.m_labelOpacity.AutoSize = true;
			this.m_labelOpacity.Location = new System.Drawing.Point(12, 61);
			this.m_labelOpacity.Name = "m_labelOpacity";
			this.m_labelOpacity.Size = new System.Drawing.Size(53, 12);
			this.m_labelOpacity.TabIndex = 8;
			this.m_labelOpacity.Text = "Opacity:";
			// 
			// m_labelRotationZ
			// 
			this.m_labelRotationZ.AutoSize = true;
			this.m_labelRotationZ.Location = new System.Drawing.Point(249, 63);
			this.m_labelRotationZ.Name = "m_labelRotationZ";
			this.m_labelRotationZ.Size = new System.Drawing.Size(113, 12);
			this.m_labelRotationZ.TabIndex = 10;
			this.m_labelRotationZ.Text = "RotationZ(AntiCW):";
			// 
			// m_labelHeight
			// 
			this.m_labelHeight.AutoSize = true;
			this.m_labelHeight.Location = new System.Drawing.Point(249, 36);
			this.m_labelHeight.Name = "m_labelHeight";
			this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
			this.m_labelHeight.TabIndex = 6;
			this.m_labelHeight.Text = "Height:";
			// 
			// m_labelWidth
			// 
			this.m_labelWidth.AutoSize = true;
			this.m_labelWidth.Location = new System.Drawing.Point(249, 9);
			this.m_labelWidth.Name = "m_labelWidth";
			this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
			this.m_labelWidth.TabIndex = 4;
			this.m_labelWidth.Text = "Width:";
			// 
			// m_labelY
			// 
			this.m_labelY.AutoSize = true;
			this.m_labelY.Location = new System.Drawing.Point(12, 35);
			this.m_labelY.Name = "m_labelY";
			this.m_labelY.Size = new System.Drawing.Size(71, 12);
			this.m_labelY.TabIndex = 2;
			this.m_labelY.Text = "PostitionY:";
			// 
			// m_labelX
			// 
			this.m_labelX.AutoSize = true;
			this.m_labelX.Location = new System.Drawing.Point(12, 9);
			this.m_labelX.Name = "m_labelX";
			this.m_labelX.Size = new System.Drawing.Size(65, 12);
			this.m_labelX.TabIndex = 0;
			this.m_labelX.Text = "PositionX:";
			// 
			// m_buttonPicture3D
			// 
			this.m_buttonPicture3D.Location = new System.Drawing.Point(251, 83);
			this.m_buttonPicture3D.Name = "m_buttonPicture3D";
			this.m_buttonPicture3D.Size = new System.Drawing.Size(104, 23);
			this.m_buttonPicture3D.TabIndex = 13;
			this.m_buttonPicture3D.Text = "Picture3D...";
			this.m_buttonPicture3D.UseVisualStyleBackColor = true;
			this.m_buttonPicture3D.Click += new System.EventHandler(this.m_buttonPicture3D_Click);
			// 
			// m_numericTextBoxHeight
			// 
			this.m_numericTextBoxHeight.Value = 0D;
			this.m_numericTextBoxHeight.Location = new System.Drawing.Point(368, 33);
			this.m_numericTextBoxHeight.Name = "m_numericTextBoxHeight";
			this.m_numericTextBoxHeight.Size = new System.Drawing.Size(132, 21);
			this.m_numericTextBoxHeight.TabIndex = 7;
			this.m_numericTextBoxHeight.Text = "0";
			// 
			// m_numericTextBoxWidth
			// 
			this.m_numericTextBoxWidth.Value = 0D;
			this.m_numericTextBoxWidth.Location = new System.Drawing.Point(368, 6);
			this.m_numericTextBoxWidth.Name = "m_numericTextBoxWidth";
			this.m_numericTextBoxWidth.Size = new System.Drawing.Size(132, 21);
			this.m_numericTextBoxWidth.TabIndex = 5;
			this.m_numericTextBoxWidth.Text = "0";
			// 
			// m_textBoxPositionX
			// 
			this.m_textBoxPositionX.Value = 0D;
			this.m_textBoxPositionX.Location = new System.Drawing.Point(98, 6);
			this.m_textBoxPositionX.Name = "m_textBoxPositionX";
			this.m_textBoxPositionX.Size = new System.Drawing.Size(132, 21);
			this.m_textBoxPositionX.TabIndex = 1;
			this.m_textBoxPositionX.Text = "0";
			// 
			// m_textBoxPositionY
			// 
			this.m_textBoxPositionY.Value = 0D;
			this.m_textBoxPositionY.Location = new System.Drawing.Point(98, 33);
			this.m_textBoxPositionY.Name = "m_textBoxPositionY";
			this.m_textBoxPositionY.Size = new System.Drawing.Size(132, 21);
			this.m_textBoxPositionY.TabIndex = 3;
			this.m_textBoxPositionY.Text = "0";
			// 
			// m_checkBoxEditByMouse
			// 
			this.m_checkBoxEditByMouse.AutoSize = true;
			this.m_checkBoxEditByMouse.Location = new System.Drawing.Point(12, 87);
			this.m_checkBoxEditByMouse.Name = "m_checkBoxEditByMouse";
			this.m_checkBoxEditByMouse.Size = new System.Drawing.Size(90, 16);
			this.m_checkBoxEditByMouse.TabIndex = 12;
			this.m_checkBoxEditByMouse.Text = "EditByMouse";
			this.m_checkBoxEditByMouse.UseVisualStyleBackColor = true;
			this.m_checkBoxEditByMouse.CheckedChanged += new System.EventHandler(this.m_checkBoxEditByMouse_CheckedChanged);
			// 
			// GeometryPropertySreenLayer3DPicture3DControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_checkBoxEditByMouse);
			this.Controls.Add(this.m_buttonPicture3D);
			this.Controls.Add(this.m_textBoxPositionY);
			this.Controls.Add(this.m_numericTextBoxHeight);
			this.Controls.Add(this.m_textBoxPositionX);
			this.Controls.Add(this.m_numericTextBoxWidth);
			this.Controls.Add(this.m_numericUpDownRotationZ);
			this.Controls.Add(this.m_numericUpDownOpacity);
			this.Controls.Add(this.m_labelOpacity);
			this.Controls.Add(this.m_labelRotationZ);
			this.Controls.Add(this.m_labelHeight);
			this.Controls.Add(this.m_labelWidth);
			this.Controls.Add(this.m_labelY);
			this.Controls.Add(this.m_labelX);
			this.Name = "GeometryPropertySreenLayer3DPicture3DControl";
			this.Size = new System.Drawing.Size(506, 118);
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRotationZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownOpacity)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.NumericUpDown m_numericUpDownRotationZ;
		private System.Windows.Forms.NumericUpDown m_numericUpDownOpacity;
		private UILabel m_labelOpacity;
		private UILabel m_labelRotationZ;
		private UILabel m_labelHeight;
		private UILabel m_labelWidth;
		private UILabel m_labelY;
		private UILabel m_labelX;
		private UIButton m_buttonPicture3D;
		private TextBoxNumeric m_numericTextBoxHeight;
		private TextBoxNumeric m_numericTextBoxWidth;
		private TextBoxNumeric m_textBoxPositionX;
		private TextBoxNumeric m_textBoxPositionY;
		private UICheckBox m_checkBoxEditByMouse;
	}
}
