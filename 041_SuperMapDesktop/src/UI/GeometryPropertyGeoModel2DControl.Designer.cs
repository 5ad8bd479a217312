namespace SuperMap.Desktop.UI
{
	 public partial class GeometryPropertyGeoModel2DControl
	{
		
		#region System.Windows.Forms.ContainerControl override method ...
		
		protected   override   void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		
		// Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		
		
		
		
		
		#region Code Maintained by the Windows Form Designer ...
		
		// NOTE: The following procedure is required by the Windows Form Designer
		// It can be modified using the Windows Form Designer.  
		// Do not modify it using the code editor.
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPosition;
		
		private SuperMap.Desktop.UI.UILabel m_labelPostionZ;
		
		private SuperMap.Desktop.UI.UILabel m_labelPostionY;
		
		private SuperMap.Desktop.UI.UILabel m_labelPostionX;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionZ;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionY;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionX;
		
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxRotation;
		
		private SuperMap.Desktop.UI.UILabel m_labelRotationZ;
		
		private SuperMap.Desktop.UI.UILabel m_labelRotationY;
		
		private SuperMap.Desktop.UI.UILabel m_labelRotationX;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRotationZ;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRotationY;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRotationX;
		
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxScale;
		
		private SuperMap.Desktop.UI.UILabel m_labelScaleZ;
		
		private SuperMap.Desktop.UI.UILabel m_labelScaleY;
		
		private SuperMap.Desktop.UI.UILabel m_labelScaleX;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxScaleZ;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxScaleY;
		
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxScaleX;
		
		private SuperMap.Desktop.UI.TextBoxNumeric numericTextBox2;
		
		private SuperMap.Desktop.UI.TextBoxNumeric numericTextBox1;
		
		private SuperMap.Desktop.UI.UIButton m_buttonResume;
		
		private SuperMap.Desktop.UI.UIButton m_buttonApply;
		private void InitializeComponent() {
			this.m_groupBoxPosition = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelPostionZ = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPostionY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelPostionX = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxPositionZ = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxPositionY = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxPositionX = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_groupBoxRotation = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelRotationZ = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRotationY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelRotationX = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxRotationZ = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxRotationY = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxRotationX = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_groupBoxScale = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelScaleZ = new SuperMap.Desktop.UI.UILabel();
			this.m_labelScaleY = new SuperMap.Desktop.UI.UILabel();
			this.m_labelScaleX = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxScaleZ = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxScaleY = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxScaleX = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.numericTextBox2 = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.numericTextBox1 = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxPosition.SuspendLayout();
			this.m_groupBoxRotation.SuspendLayout();
			this.m_groupBoxScale.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxPosition
			// 
			this.m_groupBoxPosition.Controls.Add(this.m_labelPostionZ);
			this.m_groupBoxPosition.Controls.Add(this.m_labelPostionY);
			this.m_groupBoxPosition.Controls.Add(this.m_labelPostionX);
			this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionZ);
			this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionY);
			this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionX);
			this.m_groupBoxPosition.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxPosition.Name = "m_groupBoxPosition";
			this.m_groupBoxPosition.Size = new System.Drawing.Size(463, 46);
			this.m_groupBoxPosition.TabIndex = 0;
			this.m_groupBoxPosition.TabStop = false;
			this.m_groupBoxPosition.Text = "Position";
			// 
			// m_labelPostionZ
			// 
			this.m_labelPostionZ.AutoSize = true;
			this.m_labelPostionZ.Location = new System.Drawing.Point(323, 21);
			this.m_labelPostionZ.Name = "m_labelPostionZ";
			this.m_labelPostionZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelPostionZ.TabIndex = 6;
			this.m_labelPostionZ.Text = "Z:";
			// 
			// m_labelPostionY
			// 
			this.m_labelPostionY.AutoSize = true;
			this.m_labelPostionY.Location = new System.Drawing.Point(165, 21);
			this.m_labelPostionY.Name = "m_labelPostionY";
			this.m_labelPostionY.Size = new System.Drawing.Size(17, 12);
			this.m_labelPostionY.TabIndex = 2;
			this.m_labelPostionY.Text = "Y:";
			// 
			// m_labelPostionX
			// 
			this.m_labelPostionX.AutoSize = true;
			this.m_labelPostionX.Location = new System.Drawing.Point(12, 20);
			this.m_labelPostionX.Name = "m_labelPostionX";
			this.m_labelPostionX.Size = new System.Drawing.Size(17, 12);
			this.m_labelPostionX.TabIndex = 0;
			this.m_labelPostionX.Text = "X:";
			// 
			// m_textBoxPositionZ
			// 
			this.m_textBoxPositionZ.Enabled = false;
			this.m_textBoxPositionZ.Value = 0;
			this.m_textBoxPositionZ.Location = new System.Drawing.Point(356, 17);
			this.m_textBoxPositionZ.Name = "m_textBoxPositionZ";
			this.m_textBoxPositionZ.NeedLimitDecimalDigits = true;
			this.m_textBoxPositionZ.ShowErrorTip = true;
			this.m_textBoxPositionZ.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxPositionZ.TabIndex = 7;
			this.m_textBoxPositionZ.Text = "";
			this.m_textBoxPositionZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxPositionZ.TextChanged += new System.EventHandler(this.m_textBoxPositionZ_TextChanged);
			// 
			// m_textBoxPositionY
			// 
			this.m_textBoxPositionY.Value = 0;
			this.m_textBoxPositionY.Location = new System.Drawing.Point(198, 17);
			this.m_textBoxPositionY.Name = "m_textBoxPositionY";
			this.m_textBoxPositionY.NeedLimitDecimalDigits = true;
			this.m_textBoxPositionY.ShowErrorTip = true;
			this.m_textBoxPositionY.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxPositionY.TabIndex = 3;
			this.m_textBoxPositionY.Text = "";
			this.m_textBoxPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxPositionY.TextChanged += new System.EventHandler(this.m_textBoxPositionY_TextChanged);
			// 
			// m_textBoxPositionX
			// 
			this.m_textBoxPositionX.Value = 0;
			this.m_textBoxPositionX.Location = new System.Drawing.Point(45, 15);
			this.m_textBoxPositionX.Name = "m_textBoxPositionX";
			this.m_textBoxPositionX.NeedLimitDecimalDigits = true;
			this.m_textBoxPositionX.ShowErrorTip = true;
			this.m_textBoxPositionX.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxPositionX.TabIndex = 1;
			this.m_textBoxPositionX.Text = "";
			this.m_textBoxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxPositionX.TextChanged += new System.EventHandler(this.m_textBoxPositionX_TextChanged);
			// 
			// m_groupBoxRotation
			// 
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotationZ);
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotationY);
			this.m_groupBoxRotation.Controls.Add(this.m_labelRotationX);
			this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationZ);
			this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationY);
			this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationX);
			this.m_groupBoxRotation.Location = new System.Drawing.Point(3, 55);
			this.m_groupBoxRotation.Name = "m_groupBoxRotation";
			this.m_groupBoxRotation.Size = new System.Drawing.Size(463, 48);
			this.m_groupBoxRotation.TabIndex = 1;
			this.m_groupBoxRotation.TabStop = false;
			this.m_groupBoxRotation.Text = "Rotation";
			// 
			// m_labelRotationZ
			// 
			this.m_labelRotationZ.AutoSize = true;
			this.m_labelRotationZ.Location = new System.Drawing.Point(323, 20);
			this.m_labelRotationZ.Name = "m_labelRotationZ";
			this.m_labelRotationZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotationZ.TabIndex = 4;
			this.m_labelRotationZ.Text = "Z:";
			// 
			// m_labelRotationY
			// 
			this.m_labelRotationY.AutoSize = true;
			this.m_labelRotationY.Location = new System.Drawing.Point(165, 20);
			this.m_labelRotationY.Name = "m_labelRotationY";
			this.m_labelRotationY.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotationY.TabIndex = 2;
			this.m_labelRotationY.Text = "Y:";
			// 
			// m_labelRotationX
			// 
			this.m_labelRotationX.AutoSize = true;
			this.m_labelRotationX.Location = new System.Drawing.Point(12, 20);
			this.m_labelRotationX.Name = "m_labelRotationX";
			this.m_labelRotationX.Size = new System.Drawing.Size(17, 12);
			this.m_labelRotationX.TabIndex = 0;
			this.m_labelRotationX.Text = "X:";
			// 
			// m_textBoxRotationZ
			// 
			this.m_textBoxRotationZ.Enabled = false;
			this.m_textBoxRotationZ.Value = 0;
			this.m_textBoxRotationZ.Location = new System.Drawing.Point(356, 18);
			this.m_textBoxRotationZ.Name = "m_textBoxRotationZ";
			this.m_textBoxRotationZ.NeedLimitDecimalDigits = true;
			this.m_textBoxRotationZ.ShowErrorTip = true;
			this.m_textBoxRotationZ.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxRotationZ.TabIndex = 5;
			this.m_textBoxRotationZ.Text = "";
			this.m_textBoxRotationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRotationZ.TextChanged += new System.EventHandler(this.m_textBoxRotationZ_TextChanged);
			// 
			// m_textBoxRotationY
			// 
			this.m_textBoxRotationY.Enabled = false;
			this.m_textBoxRotationY.Value = 0;
			this.m_textBoxRotationY.Location = new System.Drawing.Point(198, 17);
			this.m_textBoxRotationY.Name = "m_textBoxRotationY";
			this.m_textBoxRotationY.NeedLimitDecimalDigits = true;
			this.m_textBoxRotationY.ShowErrorTip = true;
			this.m_textBoxRotationY.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxRotationY.TabIndex = 3;
			this.m_textBoxRotationY.Text = "";
			this.m_textBoxRotationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRotationY.TextChanged += new System.EventHandler(this.m_textBoxRotationY_TextChanged);
			// 
			// m_textBoxRotationX
			// 
			this.m_textBoxRotationX.Enabled = false;
			this.m_textBoxRotationX.Value = 0;
			this.m_textBoxRotationX.Location = new System.Drawing.Point(45, 18);
			this.m_textBoxRotationX.Name = "m_textBoxRotationX";
			this.m_textBoxRotationX.NeedLimitDecimalDigits = true;
			this.m_textBoxRotationX.ShowErrorTip = true;
			this.m_textBoxRotationX.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxRotationX.TabIndex = 1;
			this.m_textBoxRotationX.Text = "";
			this.m_textBoxRotationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxRotationX.TextChanged += new System.EventHandler(this.m_textBoxRotationX_TextChanged);
			// 
			// m_groupBoxScale
			// 
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleZ);
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleY);
			this.m_groupBoxScale.Controls.Add(this.m_labelScaleX);
			this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleZ);
			this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleY);
			this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleX);
			this.m_groupBoxScale.Location = new System.Drawing.Point(3, 109);
			this.m_groupBoxScale.Name = "m_groupBoxScale";
			this.m_groupBoxScale.Size = new System.Drawing.Size(463, 45);
			this.m_groupBoxScale.TabIndex = 2;
			this.m_groupBoxScale.TabStop = false;
			this.m_groupBoxScale.Text = "Scale";
			// 
			// m_labelScaleZ
			// 
			this.m_labelScaleZ.AutoSize = true;
			this.m_labelScaleZ.Location = new System.Drawing.Point(323, 20);
			this.m_labelScaleZ.Name = "m_labelScaleZ";
			this.m_labelScaleZ.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleZ.TabIndex = 4;
			this.m_labelScaleZ.Text = "Z:";
			// 
			// m_labelScaleY
			// 
			this.m_labelScaleY.AutoSize = true;
			this.m_labelScaleY.Location = new System.Drawing.Point(165, 20);
			this.m_labelScaleY.Name = "m_labelScaleY";
			this.m_labelScaleY.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleY.TabIndex = 2;
			this.m_labelScaleY.Text = "Y:";
			// 
			// m_labelScaleX
			// 
			this.m_labelScaleX.AutoSize = true;
			this.m_labelScaleX.Location = new System.Drawing.Point(12, 20);
			this.m_labelScaleX.Name = "m_labelScaleX";
			this.m_labelScaleX.Size = new System.Drawing.Size(17, 12);
			this.m_labelScaleX.TabIndex = 0;
			this.m_labelScaleX.Text = "X:";
			// 
			// m_textBoxScaleZ
			// 
			this.m_textBoxScaleZ.Enabled = false;
			this.m_textBoxScaleZ.Value = 0;
			this.m_textBoxScaleZ.Location = new System.Drawing.Point(356, 17);
			this.m_textBoxScaleZ.Name = "m_textBoxScaleZ";
			this.m_textBoxScaleZ.NeedLimitDecimalDigits = true;
			this.m_textBoxScaleZ.ShowErrorTip = true;
			this.m_textBoxScaleZ.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxScaleZ.TabIndex = 5;
			this.m_textBoxScaleZ.Text = "";
			this.m_textBoxScaleZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxScaleZ.TextChanged += new System.EventHandler(this.m_textBoxScaleZ_TextChanged);
			// 
			// m_textBoxScaleY
			// 
			this.m_textBoxScaleY.Enabled = false;
			this.m_textBoxScaleY.Value = 0;
			this.m_textBoxScaleY.Location = new System.Drawing.Point(198, 17);
			this.m_textBoxScaleY.Name = "m_textBoxScaleY";
			this.m_textBoxScaleY.NeedLimitDecimalDigits = true;
			this.m_textBoxScaleY.ShowErrorTip = true;
			this.m_textBoxScaleY.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxScaleY.TabIndex = 3;
			this.m_textBoxScaleY.Text = "";
			this.m_textBoxScaleY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxScaleY.TextChanged += new System.EventHandler(this.m_textBoxScaleY_TextChanged);
			// 
			// m_textBoxScaleX
			// 
			this.m_textBoxScaleX.Enabled = false;
			this.m_textBoxScaleX.Value = 0;
			this.m_textBoxScaleX.Location = new System.Drawing.Point(45, 17);
			this.m_textBoxScaleX.Name = "m_textBoxScaleX";
			this.m_textBoxScaleX.NeedLimitDecimalDigits = true;
			this.m_textBoxScaleX.ShowErrorTip = true;
			this.m_textBoxScaleX.Size = new System.Drawing.Size(95, 21);
			this.m_textBoxScaleX.TabIndex = 1;
			this.m_textBoxScaleX.Text = "";
			this.m_textBoxScaleX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxScaleX.TextChanged += new System.EventHandler(this.m_textBoxScaleX_TextChanged);
			// 
			// numericTextBox2
			// 
			this.numericTextBox2.Value = 0;
			this.numericTextBox2.Location = new System.Drawing.Point(205, 12);
			this.numericTextBox2.Name = "numericTextBox2";
			this.numericTextBox2.ShowErrorTip = true;
			this.numericTextBox2.Size = new System.Drawing.Size(101, 21);
			this.numericTextBox2.TabIndex = 5;
			this.numericTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// numericTextBox1
			// 
			this.numericTextBox1.Value = 0;
			this.numericTextBox1.Location = new System.Drawing.Point(48, 18);
			this.numericTextBox1.Name = "numericTextBox1";
			this.numericTextBox1.ShowErrorTip = true;
			this.numericTextBox1.Size = new System.Drawing.Size(101, 21);
			this.numericTextBox1.TabIndex = 3;
			this.numericTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_buttonResume
			// 
			this.m_buttonResume.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_buttonResume.Location = new System.Drawing.Point(307, 162);
			this.m_buttonResume.Name = "m_buttonResume";
			this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
			this.m_buttonResume.TabIndex = 5;
			this.m_buttonResume.Text = "Resume";
			this.m_buttonResume.UseVisualStyleBackColor = true;
			this.m_buttonResume.Click += new System.EventHandler(this.m_buttonResume_Click);
			// 
			// m_buttonApply
			// 
			this.m_buttonApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.m_buttonApply.Location = new System.Drawing.Point(388, 162);
			this.m_buttonApply.Name = "m_buttonApply";
			this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
			this.m_buttonApply.TabIndex = 6;
			this.m_buttonApply.Text = "Apply";
			this.m_buttonApply.UseVisualStyleBackColor = true;
			this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
			// 
			// GeometryPropertyGeoModel2DControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_buttonApply);
			this.Controls.Add(this.m_buttonResume);
			this.Controls.Add(this.m_groupBoxScale);
			this.Controls.Add(this.m_groupBoxRotation);
			this.Controls.Add(this.m_groupBoxPosition);
			this.Name = "GeometryPropertyGeoModel2DControl";
			this.Size = new System.Drawing.Size(470, 188);
			this.m_groupBoxPosition.ResumeLayout(false);
			this.m_groupBoxPosition.PerformLayout();
			this.m_groupBoxRotation.ResumeLayout(false);
			this.m_groupBoxRotation.PerformLayout();
			this.m_groupBoxScale.ResumeLayout(false);
			this.m_groupBoxScale.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
