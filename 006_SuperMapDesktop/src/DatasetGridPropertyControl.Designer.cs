using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace SuperMap.Desktop
{
	partial class DatasetGridPropertyControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;

		private UI.UILabel m_labelHasPyramid;
		private UI.UILabel m_labelMaxValue;
		private UI.UILabel m_labelYPixelFormat;
		private UI.UILabel m_labelMinValue;
		private UI.UILabel m_labelXPixelFormat;
		private UI.UIGroupBox m_groupBoxExtremum;
		private UI.UITextBox m_textBoxMaxValue;
		private UI.UITextBox m_textBoxMinValue;
		private UI.UILabel m_labelWidth;
		private UI.UIGroupBox m_groupBoxOther;
		private UI.UITextBox m_textBoxHasPyramid;
		private UI.UITextBox m_textBoxWidth;
		private UI.UIButton m_buttonApply;
		private UI.UITextBox m_textBoxHeight;
		private UI.UIButton m_buttonResume;
		private UI.UILabel m_labelPixelFormat;
		private UI.UITextBox m_textBoxYPixelFormat;
		private UI.UILabel m_labelNoValue;
		private UI.UITextBox m_textBoxXPixelFormat;
		private UI.UIGroupBox m_groupBoxImageProperty;
		private UI.UILabel m_labelHeight;
		private UI.UITextBox m_textBoxPixelFormat;
		private UI.TextBoxNumeric m_textBoxNoValue;
		private UI.UILabel m_labelClipRegion;
		private UI.UIGroupBox m_groupBoxColorTable;
		private UI.UILabel m_labelColorScheme;
		private UI.ComboBoxColorScheme m_comboBoxColorScheme;
		private UI.UIButton m_buttonRemoveClipRegion;
		private UI.UIButton m_buttonSetClipRegion;

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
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
		/// 必需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_labelHasPyramid = new SuperMap.Desktop.UI.UILabel();
			this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
			this.m_labelYPixelFormat = new SuperMap.Desktop.UI.UILabel();
			this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
			this.m_labelXPixelFormat = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxExtremum = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxMaxValue = new SuperMap.Desktop.UI.UITextBox();
			this.m_textBoxMinValue = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxOther = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxHasPyramid = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelClipRegion = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxWidth = new SuperMap.Desktop.UI.UITextBox();
			this.m_buttonApply = new SuperMap.Desktop.UI.UIButton();
			this.m_textBoxHeight = new SuperMap.Desktop.UI.UITextBox();
			this.m_buttonResume = new SuperMap.Desktop.UI.UIButton();
			this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxYPixelFormat = new SuperMap.Desktop.UI.UITextBox();
			this.m_labelNoValue = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxXPixelFormat = new SuperMap.Desktop.UI.UITextBox();
			this.m_groupBoxImageProperty = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_textBoxNoValue = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxPixelFormat = new SuperMap.Desktop.UI.UITextBox();
			this.m_groupBoxColorTable = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_comboBoxColorScheme = new SuperMap.Desktop.UI.ComboBoxColorScheme();
			this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
			this.m_buttonSetClipRegion = new SuperMap.Desktop.UI.UIButton();
			this.m_buttonRemoveClipRegion = new SuperMap.Desktop.UI.UIButton();
			this.m_groupBoxExtremum.SuspendLayout();
			this.m_groupBoxOther.SuspendLayout();
			this.m_groupBoxImageProperty.SuspendLayout();
			this.m_groupBoxColorTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelHasPyramid
			// 
			this.m_labelHasPyramid.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelHasPyramid.AutoSize = true;
			this.m_labelHasPyramid.BackColor = Color.Transparent;
			this.m_labelHasPyramid.Location = new System.Drawing.Point(6, 21);
			this.m_labelHasPyramid.Name = "m_labelHasPyramid";
			this.m_labelHasPyramid.Size = new System.Drawing.Size(53, 12);
			this.m_labelHasPyramid.TabIndex = 0;
			this.m_labelHasPyramid.Text = "Pyramid:";
			// 
			// m_labelMaxValue
			// 
			this.m_labelMaxValue.AutoSize = true;
			this.m_labelMaxValue.BackColor = Color.Transparent;
			this.m_labelMaxValue.Location = new System.Drawing.Point(6, 22);
			this.m_labelMaxValue.Name = "m_labelMaxValue";
			this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMaxValue.TabIndex = 0;
			this.m_labelMaxValue.Text = "MaxValue:";
			// 
			// m_labelYPixelFormat
			// 
			this.m_labelYPixelFormat.AutoSize = true;
			this.m_labelYPixelFormat.BackColor = Color.Transparent;
			this.m_labelYPixelFormat.Location = new System.Drawing.Point(6, 77);
			this.m_labelYPixelFormat.Name = "m_labelYPixelFormat";
			this.m_labelYPixelFormat.Size = new System.Drawing.Size(77, 12);
			this.m_labelYPixelFormat.TabIndex = 0;
			this.m_labelYPixelFormat.Text = "YResolution:";
			// 
			// m_labelMinValue
			// 
			this.m_labelMinValue.AutoSize = true;
			this.m_labelMinValue.BackColor = Color.Transparent;
			this.m_labelMinValue.Location = new System.Drawing.Point(6, 48);
			this.m_labelMinValue.Name = "m_labelMinValue";
			this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
			this.m_labelMinValue.TabIndex = 0;
			this.m_labelMinValue.Text = "MinValue:";
			// 
			// m_labelXPixelFormat
			// 
			this.m_labelXPixelFormat.AutoSize = true;
			this.m_labelXPixelFormat.BackColor = Color.Transparent;
			this.m_labelXPixelFormat.Location = new System.Drawing.Point(6, 51);
			this.m_labelXPixelFormat.Name = "m_labelXPixelFormat";
			this.m_labelXPixelFormat.Size = new System.Drawing.Size(77, 12);
			this.m_labelXPixelFormat.TabIndex = 0;
			this.m_labelXPixelFormat.Text = "XResolution:";
			// 
			// m_groupBoxExtremum
			// 
			this.m_groupBoxExtremum.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_groupBoxExtremum.BackColor = Color.Transparent;
			this.m_groupBoxExtremum.Controls.Add(this.m_labelMinValue);
			this.m_groupBoxExtremum.Controls.Add(this.m_labelMaxValue);
			this.m_groupBoxExtremum.Controls.Add(this.m_textBoxMaxValue);
			this.m_groupBoxExtremum.Controls.Add(this.m_textBoxMinValue);
			this.m_groupBoxExtremum.Location = new System.Drawing.Point(3, 112);
			this.m_groupBoxExtremum.Name = "m_groupBoxExtremum";
			this.m_groupBoxExtremum.Size = new System.Drawing.Size(239, 74);
			this.m_groupBoxExtremum.TabIndex = 11;
			this.m_groupBoxExtremum.TabStop = false;
			this.m_groupBoxExtremum.Text = "extremum";
			// 
			// m_textBoxMaxValue
			// 
			this.m_textBoxMaxValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_textBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxMaxValue.Location = new System.Drawing.Point(89, 18);
			this.m_textBoxMaxValue.Name = "m_textBoxMaxValue";
			this.m_textBoxMaxValue.ReadOnly = true;
			this.m_textBoxMaxValue.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxMaxValue.TabIndex = 1;
			// 
			// m_textBoxMinValue
			// 
			this.m_textBoxMinValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_textBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxMinValue.Location = new System.Drawing.Point(89, 44);
			this.m_textBoxMinValue.Name = "m_textBoxMinValue";
			this.m_textBoxMinValue.ReadOnly = true;
			this.m_textBoxMinValue.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxMinValue.TabIndex = 1;
			// 
			// m_labelWidth
			// 
			this.m_labelWidth.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelWidth.AutoSize = true;
			this.m_labelWidth.BackColor = Color.Transparent;
			this.m_labelWidth.Location = new System.Drawing.Point(251, 77);
			this.m_labelWidth.Name = "m_labelWidth";
			this.m_labelWidth.Size = new System.Drawing.Size(41, 12);
			this.m_labelWidth.TabIndex = 0;
			this.m_labelWidth.Text = "Width:";
			// 
			// m_groupBoxOther
			// 
			this.m_groupBoxOther.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_groupBoxOther.BackColor = Color.Transparent;
			this.m_groupBoxOther.Controls.Add(this.m_buttonRemoveClipRegion);
			this.m_groupBoxOther.Controls.Add(this.m_buttonSetClipRegion);
			this.m_groupBoxOther.Controls.Add(this.m_labelHasPyramid);
			this.m_groupBoxOther.Controls.Add(this.m_textBoxHasPyramid);
			this.m_groupBoxOther.Controls.Add(this.m_labelClipRegion);
			this.m_groupBoxOther.Location = new System.Drawing.Point(248, 112);
			this.m_groupBoxOther.Name = "m_groupBoxOther";
			this.m_groupBoxOther.Size = new System.Drawing.Size(227, 74);
			this.m_groupBoxOther.TabIndex = 10;
			this.m_groupBoxOther.TabStop = false;
			this.m_groupBoxOther.Text = "Other";
			// 
			// m_textBoxHasPyramid
			// 
			this.m_textBoxHasPyramid.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_textBoxHasPyramid.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxHasPyramid.Location = new System.Drawing.Point(65, 18);
			this.m_textBoxHasPyramid.Name = "m_textBoxHasPyramid";
			this.m_textBoxHasPyramid.ReadOnly = true;
			this.m_textBoxHasPyramid.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxHasPyramid.TabIndex = 1;
			// 
			// m_labelClipRegion
			// 
			this.m_labelClipRegion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelClipRegion.AutoSize = true;
			this.m_labelClipRegion.BackColor = Color.Transparent;
			this.m_labelClipRegion.Location = new System.Drawing.Point(6, 47);
			this.m_labelClipRegion.Name = "m_labelClipRegion";
			this.m_labelClipRegion.Size = new System.Drawing.Size(71, 12);
			this.m_labelClipRegion.TabIndex = 2;
			this.m_labelClipRegion.Text = "ClipRegion:";
			// 
			// m_textBoxWidth
			// 
			this.m_textBoxWidth.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_textBoxWidth.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxWidth.Location = new System.Drawing.Point(310, 74);
			this.m_textBoxWidth.Name = "m_textBoxWidth";
			this.m_textBoxWidth.ReadOnly = true;
			this.m_textBoxWidth.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxWidth.TabIndex = 1;
			// 
			// m_buttonApply
			// 
			this.m_buttonApply.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonApply.Location = new System.Drawing.Point(400, 252);
			this.m_buttonApply.Name = "m_buttonApply";
			this.m_buttonApply.Size = new System.Drawing.Size(75, 23);
			this.m_buttonApply.TabIndex = 12;
			this.m_buttonApply.Text = "apply";
			this.m_buttonApply.UseVisualStyleBackColor = true;
			this.m_buttonApply.Click += new EventHandler(m_buttonApply_Click);
			// 
			// m_textBoxHeight
			// 
			this.m_textBoxHeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_textBoxHeight.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxHeight.Location = new System.Drawing.Point(310, 48);
			this.m_textBoxHeight.Name = "m_textBoxHeight";
			this.m_textBoxHeight.ReadOnly = true;
			this.m_textBoxHeight.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxHeight.TabIndex = 1;
			// 
			// m_buttonResume
			// 
			this.m_buttonResume.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_buttonResume.Location = new System.Drawing.Point(320, 252);
			this.m_buttonResume.Name = "m_buttonResume";
			this.m_buttonResume.Size = new System.Drawing.Size(75, 23);
			this.m_buttonResume.TabIndex = 13;
			this.m_buttonResume.Text = "reset";
			this.m_buttonResume.UseVisualStyleBackColor = true;
			this.m_buttonResume.Click += new EventHandler(m_buttonResume_Click);
			// 
			// m_labelPixelFormat
			// 
			this.m_labelPixelFormat.AutoSize = true;
			this.m_labelPixelFormat.BackColor = Color.Transparent;
			this.m_labelPixelFormat.Location = new System.Drawing.Point(6, 25);
			this.m_labelPixelFormat.Name = "m_labelPixelFormat";
			this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
			this.m_labelPixelFormat.TabIndex = 0;
			this.m_labelPixelFormat.Text = "PixelFormat:";
			// 
			// m_textBoxYPixelFormat
			// 
			this.m_textBoxYPixelFormat.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_textBoxYPixelFormat.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxYPixelFormat.Location = new System.Drawing.Point(89, 74);
			this.m_textBoxYPixelFormat.Name = "m_textBoxYPixelFormat";
			this.m_textBoxYPixelFormat.ReadOnly = true;
			this.m_textBoxYPixelFormat.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxYPixelFormat.TabIndex = 1;
			// 
			// m_labelNoValue
			// 
			this.m_labelNoValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelNoValue.AutoSize = true;
			this.m_labelNoValue.BackColor = Color.Transparent;
			this.m_labelNoValue.Location = new System.Drawing.Point(251, 25);
			this.m_labelNoValue.Name = "m_labelNoValue";
			this.m_labelNoValue.Size = new System.Drawing.Size(53, 12);
			this.m_labelNoValue.TabIndex = 0;
			this.m_labelNoValue.Text = "NoValue:";
			// 
			// m_textBoxXPixelFormat
			// 
			this.m_textBoxXPixelFormat.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_textBoxXPixelFormat.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxXPixelFormat.Location = new System.Drawing.Point(89, 48);
			this.m_textBoxXPixelFormat.Name = "m_textBoxXPixelFormat";
			this.m_textBoxXPixelFormat.ReadOnly = true;
			this.m_textBoxXPixelFormat.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxXPixelFormat.TabIndex = 1;
			// 
			// m_groupBoxImageProperty
			// 
			this.m_groupBoxImageProperty.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_groupBoxImageProperty.BackColor = Color.Transparent;
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxNoValue);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelYPixelFormat);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelXPixelFormat);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelWidth);
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxHeight);
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxWidth);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelPixelFormat);
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxYPixelFormat);
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxXPixelFormat);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelNoValue);
			this.m_groupBoxImageProperty.Controls.Add(this.m_labelHeight);
			this.m_groupBoxImageProperty.Controls.Add(this.m_textBoxPixelFormat);
			this.m_groupBoxImageProperty.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxImageProperty.Name = "m_groupBoxImageProperty";
			this.m_groupBoxImageProperty.Size = new System.Drawing.Size(472, 103);
			this.m_groupBoxImageProperty.TabIndex = 9;
			this.m_groupBoxImageProperty.TabStop = false;
			this.m_groupBoxImageProperty.Text = "ImageProperty";
			// 
			// m_textBoxNoValue
			// 
			this.m_textBoxNoValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_textBoxNoValue.DecimalDigits = 22;
			this.m_textBoxNoValue.Location = new System.Drawing.Point(310, 21);
			this.m_textBoxNoValue.Name = "m_textBoxNoValue";
			this.m_textBoxNoValue.Size = new System.Drawing.Size(156, 21);
			this.m_textBoxNoValue.TabIndex = 2;
			this.m_textBoxNoValue.TextAlign = HorizontalAlignment.Left;
			this.m_textBoxNoValue.Value = 0;
			this.m_textBoxNoValue.TextChanged += new EventHandler(m_textBoxNoValue_TextChanged);
			// 
			// m_labelHeight
			// 
			this.m_labelHeight.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_labelHeight.AutoSize = true;
			this.m_labelHeight.BackColor = Color.Transparent;
			this.m_labelHeight.Location = new System.Drawing.Point(251, 51);
			this.m_labelHeight.Name = "m_labelHeight";
			this.m_labelHeight.Size = new System.Drawing.Size(47, 12);
			this.m_labelHeight.TabIndex = 0;
			this.m_labelHeight.Text = "Height:";
			// 
			// m_textBoxPixelFormat
			// 
			this.m_textBoxPixelFormat.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_textBoxPixelFormat.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBoxPixelFormat.Location = new System.Drawing.Point(89, 22);
			this.m_textBoxPixelFormat.Name = "m_textBoxPixelFormat";
			this.m_textBoxPixelFormat.ReadOnly = true;
			this.m_textBoxPixelFormat.Size = new System.Drawing.Size(144, 21);
			this.m_textBoxPixelFormat.TabIndex = 1;
			// 
			// m_groupBoxColorTable
			// 
			this.m_groupBoxColorTable.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_groupBoxColorTable.BackColor = Color.Transparent;
			this.m_groupBoxColorTable.Controls.Add(this.m_comboBoxColorScheme);
			this.m_groupBoxColorTable.Controls.Add(this.m_labelColorScheme);
			this.m_groupBoxColorTable.Location = new System.Drawing.Point(3, 192);
			this.m_groupBoxColorTable.Name = "m_groupBoxColorTable";
			this.m_groupBoxColorTable.Size = new System.Drawing.Size(239, 51);
			this.m_groupBoxColorTable.TabIndex = 12;
			this.m_groupBoxColorTable.TabStop = false;
			this.m_groupBoxColorTable.Text = "ColorTable";
			// 
			// m_comboBoxColorScheme
			// 
			this.m_comboBoxColorScheme.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right)));
			this.m_comboBoxColorScheme.BackColor = System.Drawing.SystemColors.Control;
			this.m_comboBoxColorScheme.DrawMode = DrawMode.OwnerDrawFixed;
			this.m_comboBoxColorScheme.DropDownHeight = 200;
			this.m_comboBoxColorScheme.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_comboBoxColorScheme.FormattingEnabled = true;
			this.m_comboBoxColorScheme.IntegralHeight = false;
			this.m_comboBoxColorScheme.Location = new System.Drawing.Point(89, 19);
			this.m_comboBoxColorScheme.Name = "m_comboBoxColorScheme";
			this.m_comboBoxColorScheme.SelectedColorScheme = null;
			this.m_comboBoxColorScheme.Size = new System.Drawing.Size(144, 22);
			this.m_comboBoxColorScheme.TabIndex = 3;
			// 
			// m_labelColorScheme
			// 
			this.m_labelColorScheme.AutoSize = true;
			this.m_labelColorScheme.BackColor = Color.Transparent;
			this.m_labelColorScheme.Location = new System.Drawing.Point(6, 23);
			this.m_labelColorScheme.Name = "m_labelColorScheme";
			this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
			this.m_labelColorScheme.TabIndex = 0;
			this.m_labelColorScheme.Text = "ColorScheme:";
			// 
			// m_buttonSetClipRegion
			// 
			this.m_buttonSetClipRegion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_buttonSetClipRegion.Location = new System.Drawing.Point(65, 42);
			this.m_buttonSetClipRegion.Name = "m_buttonSetClipRegion";
			this.m_buttonSetClipRegion.Size = new System.Drawing.Size(75, 23);
			this.m_buttonSetClipRegion.TabIndex = 14;
			this.m_buttonSetClipRegion.Text = "Set";
			this.m_buttonSetClipRegion.UseVisualStyleBackColor = true;
			// 
			// m_buttonRemoveClipRegion
			// 
			this.m_buttonRemoveClipRegion.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.m_buttonRemoveClipRegion.Location = new System.Drawing.Point(146, 42);
			this.m_buttonRemoveClipRegion.Name = "m_buttonRemoveClipRegion";
			this.m_buttonRemoveClipRegion.Size = new System.Drawing.Size(75, 23);
			this.m_buttonRemoveClipRegion.TabIndex = 14;
			this.m_buttonRemoveClipRegion.Text = "Remove";
			this.m_buttonRemoveClipRegion.UseVisualStyleBackColor = true;
			// 
			// DatasetGridPropertyControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_groupBoxColorTable);
			this.Controls.Add(this.m_groupBoxExtremum);
			this.Controls.Add(this.m_groupBoxOther);
			this.Controls.Add(this.m_buttonApply);
			this.Controls.Add(this.m_buttonResume);
			this.Controls.Add(this.m_groupBoxImageProperty);
			this.MinimumSize = new System.Drawing.Size(400, 217);
			this.Name = "DatasetGridPropertyControl";
			this.Size = new System.Drawing.Size(483, 278);
			this.m_groupBoxExtremum.ResumeLayout(false);
			this.m_groupBoxExtremum.PerformLayout();
			this.m_groupBoxOther.ResumeLayout(false);
			this.m_groupBoxOther.PerformLayout();
			this.m_groupBoxImageProperty.ResumeLayout(false);
			this.m_groupBoxImageProperty.PerformLayout();
			this.m_groupBoxColorTable.ResumeLayout(false);
			this.m_groupBoxColorTable.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
