using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	partial class DatasetMultiLevelGridIndexControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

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

		private UITextBox m_textBoxMTIndex;
		private UILabel m_labelDescription;
		private UIGroupBox m_groupBox;
		private UILabel m_labelGridSize2;
		private UILabel m_labelGridSize1;
		private UILabel m_labelGridSize0;
		private UILabel m_labelGridCenterY;
		private UILabel m_labelGridCenterX;
		private UILabel m_labelGridCenter;
		private TextBoxNumeric m_textBox1;
		private TextBoxNumeric m_textBox0;
		private TextBoxNumeric m_textBoxY;
		private TextBoxNumeric m_textBoxX;
		private TextBoxNumeric m_textBox2;
		private TextBoxNumeric numericTextBox1;

		#region 组件设计器生成的代码

		/// <summary> 
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_textBoxMTIndex = new UITextBox();
			this.m_labelDescription = new UILabel();
			this.m_groupBox = new UIGroupBox();
			this.m_textBox2 = new TextBoxNumeric();
			this.m_textBox1 = new TextBoxNumeric();
			this.m_textBox0 = new TextBoxNumeric();
			this.m_textBoxY = new TextBoxNumeric();
			this.m_textBoxX = new TextBoxNumeric();
			this.m_labelGridSize2 = new UILabel();
			this.m_labelGridSize1 = new UILabel();
			this.m_labelGridSize0 = new UILabel();
			this.m_labelGridCenterY = new UILabel();
			this.m_labelGridCenterX = new UILabel();
			this.m_labelGridCenter = new UILabel();
			this.numericTextBox1 = new TextBoxNumeric();
			this.m_groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_textBoxMTIndex
			// 
			this.m_textBoxMTIndex.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMTIndex.Location = new System.Drawing.Point(13, 182);
			this.m_textBoxMTIndex.Multiline = true;
			this.m_textBoxMTIndex.Name = "m_textBoxMTIndex";
			this.m_textBoxMTIndex.ReadOnly = true;
			this.m_textBoxMTIndex.Size = new System.Drawing.Size(219, 123);
			this.m_textBoxMTIndex.TabIndex = 12;
			// 
			// m_labelDescription
			// 
			this.m_labelDescription.AutoSize = true;
			this.m_labelDescription.Location = new System.Drawing.Point(11, 164);
			this.m_labelDescription.Name = "m_labelDescription";
			this.m_labelDescription.Size = new System.Drawing.Size(77, 12);
			this.m_labelDescription.TabIndex = 11;
			this.m_labelDescription.Text = "Description:";
			// 
			// m_groupBox
			// 
			this.m_groupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBox.Controls.Add(this.m_textBox2);
			this.m_groupBox.Controls.Add(this.m_textBox1);
			this.m_groupBox.Controls.Add(this.m_textBox0);
			this.m_groupBox.Controls.Add(this.m_textBoxY);
			this.m_groupBox.Controls.Add(this.m_textBoxX);
			this.m_groupBox.Controls.Add(this.m_textBoxMTIndex);
			this.m_groupBox.Controls.Add(this.m_labelDescription);
			this.m_groupBox.Controls.Add(this.m_labelGridSize2);
			this.m_groupBox.Controls.Add(this.m_labelGridSize1);
			this.m_groupBox.Controls.Add(this.m_labelGridSize0);
			this.m_groupBox.Controls.Add(this.m_labelGridCenterY);
			this.m_groupBox.Controls.Add(this.m_labelGridCenterX);
			this.m_groupBox.Controls.Add(this.m_labelGridCenter);
			this.m_groupBox.Location = new System.Drawing.Point(3, 3);
			this.m_groupBox.Name = "m_groupBox";
			this.m_groupBox.Size = new System.Drawing.Size(244, 311);
			this.m_groupBox.TabIndex = 0;
			this.m_groupBox.TabStop = false;
			this.m_groupBox.Text = "parameter";
			// 
			// m_textBox2
			// 
			this.m_textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox2.Value = 0D;
			this.m_textBox2.Location = new System.Drawing.Point(115, 131);
			this.m_textBox2.Name = "m_textBox2";
			this.m_textBox2.ShowErrorTip = true;
			this.m_textBox2.Size = new System.Drawing.Size(117, 21);
			this.m_textBox2.TabIndex = 10;
			this.m_textBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_textBox1
			// 
			this.m_textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox1.Value = 0D;
			this.m_textBox1.Location = new System.Drawing.Point(115, 104);
			this.m_textBox1.Name = "m_textBox1";
			this.m_textBox1.ShowErrorTip = true;
			this.m_textBox1.Size = new System.Drawing.Size(117, 21);
			this.m_textBox1.TabIndex = 8;
			this.m_textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_textBox0
			// 
			this.m_textBox0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox0.Value = 0D;
			this.m_textBox0.Location = new System.Drawing.Point(115, 78);
			this.m_textBox0.Name = "m_textBox0";
			this.m_textBox0.ShowErrorTip = true;
			this.m_textBox0.Size = new System.Drawing.Size(117, 21);
			this.m_textBox0.TabIndex = 6;
			this.m_textBox0.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_textBoxY
			// 
			this.m_textBoxY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxY.Value = 0D;
			this.m_textBoxY.Location = new System.Drawing.Point(115, 51);
			this.m_textBoxY.Name = "m_textBoxY";
			this.m_textBoxY.ShowErrorTip = true;
			this.m_textBoxY.Size = new System.Drawing.Size(117, 21);
			this.m_textBoxY.TabIndex = 4;
			this.m_textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_textBoxX
			// 
			this.m_textBoxX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxX.Value = 0D;
			this.m_textBoxX.Location = new System.Drawing.Point(115, 24);
			this.m_textBoxX.Name = "m_textBoxX";
			this.m_textBoxX.ShowErrorTip = true;
			this.m_textBoxX.Size = new System.Drawing.Size(117, 21);
			this.m_textBoxX.TabIndex = 2;
			this.m_textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// m_labelGridSize2
			// 
			this.m_labelGridSize2.AutoSize = true;
			this.m_labelGridSize2.Location = new System.Drawing.Point(11, 134);
			this.m_labelGridSize2.Name = "m_labelGridSize2";
			this.m_labelGridSize2.Size = new System.Drawing.Size(65, 12);
			this.m_labelGridSize2.TabIndex = 9;
			this.m_labelGridSize2.Text = "GridSize2:";
			// 
			// m_labelGridSize1
			// 
			this.m_labelGridSize1.AutoSize = true;
			this.m_labelGridSize1.Location = new System.Drawing.Point(11, 108);
			this.m_labelGridSize1.Name = "m_labelGridSize1";
			this.m_labelGridSize1.Size = new System.Drawing.Size(65, 12);
			this.m_labelGridSize1.TabIndex = 7;
			this.m_labelGridSize1.Text = "GridSize1:";
			// 
			// m_labelGridSize0
			// 
			this.m_labelGridSize0.AutoSize = true;
			this.m_labelGridSize0.Location = new System.Drawing.Point(11, 83);
			this.m_labelGridSize0.Name = "m_labelGridSize0";
			this.m_labelGridSize0.Size = new System.Drawing.Size(65, 12);
			this.m_labelGridSize0.TabIndex = 5;
			this.m_labelGridSize0.Text = "GridSize0:";
			// 
			// m_labelGridCenterY
			// 
			this.m_labelGridCenterY.AutoSize = true;
			this.m_labelGridCenterY.Location = new System.Drawing.Point(88, 54);
			this.m_labelGridCenterY.Name = "m_labelGridCenterY";
			this.m_labelGridCenterY.Size = new System.Drawing.Size(17, 12);
			this.m_labelGridCenterY.TabIndex = 3;
			this.m_labelGridCenterY.Text = "Y:";
			// 
			// m_labelGridCenterX
			// 
			this.m_labelGridCenterX.AutoSize = true;
			this.m_labelGridCenterX.Location = new System.Drawing.Point(88, 27);
			this.m_labelGridCenterX.Name = "m_labelGridCenterX";
			this.m_labelGridCenterX.Size = new System.Drawing.Size(17, 12);
			this.m_labelGridCenterX.TabIndex = 1;
			this.m_labelGridCenterX.Text = "X:";
			// 
			// m_labelGridCenter
			// 
			this.m_labelGridCenter.AutoSize = true;
			this.m_labelGridCenter.Location = new System.Drawing.Point(11, 27);
			this.m_labelGridCenter.Name = "m_labelGridCenter";
			this.m_labelGridCenter.Size = new System.Drawing.Size(71, 12);
			this.m_labelGridCenter.TabIndex = 0;
			this.m_labelGridCenter.Text = "GridCenter:";
			// 
			// numericTextBox1
			// 
			this.numericTextBox1.Value = 0D;
			this.numericTextBox1.Location = new System.Drawing.Point(115, 104);
			this.numericTextBox1.Name = "numericTextBox1";
			this.numericTextBox1.ShowErrorTip = true;
			this.numericTextBox1.Size = new System.Drawing.Size(117, 21);
			this.numericTextBox1.TabIndex = 16;
			this.numericTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			// 
			// DatasetMultiLevelGridIndexControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBox);
			this.Name = "DatasetMultiLevelGridIndexControl";
			this.Size = new System.Drawing.Size(247, 317);
			this.m_groupBox.ResumeLayout(false);
			this.m_groupBox.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
