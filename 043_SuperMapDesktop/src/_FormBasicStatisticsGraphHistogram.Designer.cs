using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.UI.Controls;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    partial class _FormBasicStatisticsGraphHistogram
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
			if( disposing && ( components != null ))
			{
				components.Dispose();
			}
            base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_groupBoxStatisticsResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxVarience = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelVariance = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStandardDeviation = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStandardDeviation = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMean = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMean = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMinValue = new SuperMap.Desktop.UI.UILabel();
            this.m_pictureBoxGraph = new System.Windows.Forms.PictureBox();
            this.m_groupBoxPixelInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxCurrentMaxValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCurrentMaxValue = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxSubCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSubCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxCurrentMinValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCurrentMinValue = new SuperMap.Desktop.UI.UILabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxStatisticsResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxGraph)).BeginInit();
            this.m_groupBoxPixelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxStatisticsResult
            // 
            this.m_groupBoxStatisticsResult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxStatisticsResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxVarience);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelVariance);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxStandardDeviation);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelStandardDeviation);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMean);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMean);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMaxValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMaxValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_textBoxMinValue);
            this.m_groupBoxStatisticsResult.Controls.Add(this.m_labelMinValue);
            this.m_groupBoxStatisticsResult.Location = new System.Drawing.Point(442, 12);
            this.m_groupBoxStatisticsResult.Name = "m_groupBoxStatisticsResult";
            this.m_groupBoxStatisticsResult.Size = new System.Drawing.Size(196, 159);
            this.m_groupBoxStatisticsResult.TabIndex = 0;
            this.m_groupBoxStatisticsResult.TabStop = false;
            this.m_groupBoxStatisticsResult.Text = "StatisticsResult";
            // 
            // m_textBoxVarience
            // 
            this.m_textBoxVarience.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxVarience.DecimalDigits = 22;
            this.m_textBoxVarience.Location = new System.Drawing.Point(90, 128);
            this.m_textBoxVarience.Name = "m_textBoxVarience";
            this.m_textBoxVarience.ReadOnly = true;
            this.m_textBoxVarience.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxVarience.TabIndex = 9;
            this.m_textBoxVarience.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxVarience.Value = 0;
            // 
            // m_labelVariance
            // 
            this.m_labelVariance.AutoSize = true;
            this.m_labelVariance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelVariance.Location = new System.Drawing.Point(6, 131);
            this.m_labelVariance.Name = "m_labelVariance";
            this.m_labelVariance.Size = new System.Drawing.Size(59, 12);
            this.m_labelVariance.TabIndex = 8;
            this.m_labelVariance.Text = "Variance:";
            // 
            // m_textBoxStandardDeviation
            // 
            this.m_textBoxStandardDeviation.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxStandardDeviation.DecimalDigits = 22;
            this.m_textBoxStandardDeviation.Location = new System.Drawing.Point(90, 101);
            this.m_textBoxStandardDeviation.Name = "m_textBoxStandardDeviation";
            this.m_textBoxStandardDeviation.ReadOnly = true;
            this.m_textBoxStandardDeviation.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxStandardDeviation.TabIndex = 7;
            this.m_textBoxStandardDeviation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStandardDeviation.Value = 0;
            // 
            // m_labelStandardDeviation
            // 
            this.m_labelStandardDeviation.AutoSize = true;
            this.m_labelStandardDeviation.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStandardDeviation.Location = new System.Drawing.Point(6, 104);
            this.m_labelStandardDeviation.Name = "m_labelStandardDeviation";
            this.m_labelStandardDeviation.Size = new System.Drawing.Size(113, 12);
            this.m_labelStandardDeviation.TabIndex = 6;
            this.m_labelStandardDeviation.Text = "StandardDeviation:";
            // 
            // m_textBoxMean
            // 
            this.m_textBoxMean.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMean.DecimalDigits = 22;
            this.m_textBoxMean.Location = new System.Drawing.Point(90, 74);
            this.m_textBoxMean.Name = "m_textBoxMean";
            this.m_textBoxMean.ReadOnly = true;
            this.m_textBoxMean.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMean.TabIndex = 5;
            this.m_textBoxMean.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMean.Value = 0;
            // 
            // m_labelMean
            // 
            this.m_labelMean.AutoSize = true;
            this.m_labelMean.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMean.Location = new System.Drawing.Point(6, 77);
            this.m_labelMean.Name = "m_labelMean";
            this.m_labelMean.Size = new System.Drawing.Size(65, 12);
            this.m_labelMean.TabIndex = 4;
            this.m_labelMean.Text = "MeanValue:";
            // 
            // m_textBoxMaxValue
            // 
            this.m_textBoxMaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMaxValue.DecimalDigits = 22;
            this.m_textBoxMaxValue.Location = new System.Drawing.Point(90, 47);
            this.m_textBoxMaxValue.Name = "m_textBoxMaxValue";
            this.m_textBoxMaxValue.ReadOnly = true;
            this.m_textBoxMaxValue.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMaxValue.TabIndex = 3;
            this.m_textBoxMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMaxValue.Value = 0;
            // 
            // m_labelMaxValue
            // 
            this.m_labelMaxValue.AutoSize = true;
            this.m_labelMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxValue.Location = new System.Drawing.Point(6, 50);
            this.m_labelMaxValue.Name = "m_labelMaxValue";
            this.m_labelMaxValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMaxValue.TabIndex = 2;
            this.m_labelMaxValue.Text = "MaxValue:";
            // 
            // m_textBoxMinValue
            // 
            this.m_textBoxMinValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMinValue.DecimalDigits = 22;
            this.m_textBoxMinValue.Location = new System.Drawing.Point(90, 20);
            this.m_textBoxMinValue.Name = "m_textBoxMinValue";
            this.m_textBoxMinValue.ReadOnly = true;
            this.m_textBoxMinValue.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxMinValue.TabIndex = 1;
            this.m_textBoxMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinValue.Value = 0;
            // 
            // m_labelMinValue
            // 
            this.m_labelMinValue.AutoSize = true;
            this.m_labelMinValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinValue.Location = new System.Drawing.Point(6, 23);
            this.m_labelMinValue.Name = "m_labelMinValue";
            this.m_labelMinValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelMinValue.TabIndex = 0;
            this.m_labelMinValue.Text = "MinValue:";
            // 
            // m_pictureBoxGraph
            // 
            this.m_pictureBoxGraph.BackColor = System.Drawing.SystemColors.Window;
            this.m_pictureBoxGraph.Location = new System.Drawing.Point(12, 12);
            this.m_pictureBoxGraph.Name = "m_pictureBoxGraph";
            this.m_pictureBoxGraph.Size = new System.Drawing.Size(420, 360);
            this.m_pictureBoxGraph.TabIndex = 1;
            this.m_pictureBoxGraph.TabStop = false;
            // 
            // m_groupBoxPixelInfo
            // 
            this.m_groupBoxPixelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPixelInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPixelInfo.Controls.Add(this.m_textBoxCurrentMaxValue);
            this.m_groupBoxPixelInfo.Controls.Add(this.m_labelCurrentMaxValue);
            this.m_groupBoxPixelInfo.Controls.Add(this.m_textBoxSubCount);
            this.m_groupBoxPixelInfo.Controls.Add(this.m_labelSubCount);
            this.m_groupBoxPixelInfo.Controls.Add(this.m_textBoxCurrentMinValue);
            this.m_groupBoxPixelInfo.Controls.Add(this.m_labelCurrentMinValue);
            this.m_groupBoxPixelInfo.Location = new System.Drawing.Point(442, 268);
            this.m_groupBoxPixelInfo.Name = "m_groupBoxPixelInfo";
            this.m_groupBoxPixelInfo.Size = new System.Drawing.Size(196, 104);
            this.m_groupBoxPixelInfo.TabIndex = 1;
            this.m_groupBoxPixelInfo.TabStop = false;
            this.m_groupBoxPixelInfo.Text = "PixelInfo";
            // 
            // m_textBoxCurrentMaxValue
            // 
            this.m_textBoxCurrentMaxValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxCurrentMaxValue.DecimalDigits = 22;
            this.m_textBoxCurrentMaxValue.Location = new System.Drawing.Point(90, 74);
            this.m_textBoxCurrentMaxValue.Name = "m_textBoxCurrentMaxValue";
            this.m_textBoxCurrentMaxValue.ReadOnly = true;
            this.m_textBoxCurrentMaxValue.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxCurrentMaxValue.TabIndex = 5;
            this.m_textBoxCurrentMaxValue.Text = "";
            this.m_textBoxCurrentMaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCurrentMaxValue.Value = 0;
            // 
            // m_labelCurrentMaxValue
            // 
            this.m_labelCurrentMaxValue.AutoSize = true;
            this.m_labelCurrentMaxValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentMaxValue.Location = new System.Drawing.Point(6, 77);
            this.m_labelCurrentMaxValue.Name = "m_labelCurrentMaxValue";
            this.m_labelCurrentMaxValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelCurrentMaxValue.TabIndex = 4;
            this.m_labelCurrentMaxValue.Text = "MaxValue:";
            // 
            // m_textBoxSubCount
            // 
            this.m_textBoxSubCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxSubCount.DecimalDigits = 22;
            this.m_textBoxSubCount.Location = new System.Drawing.Point(90, 20);
            this.m_textBoxSubCount.Name = "m_textBoxSubCount";
            this.m_textBoxSubCount.ReadOnly = true;
            this.m_textBoxSubCount.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxSubCount.TabIndex = 1;
            this.m_textBoxSubCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSubCount.Value = 0;
            // 
            // m_labelSubCount
            // 
            this.m_labelSubCount.AutoSize = true;
            this.m_labelSubCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSubCount.Location = new System.Drawing.Point(6, 23);
            this.m_labelSubCount.Name = "m_labelSubCount";
            this.m_labelSubCount.Size = new System.Drawing.Size(41, 12);
            this.m_labelSubCount.TabIndex = 0;
            this.m_labelSubCount.Text = "Count:";
            // 
            // m_textBoxCurrentMinValue
            // 
            this.m_textBoxCurrentMinValue.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxCurrentMinValue.DecimalDigits = 22;
            this.m_textBoxCurrentMinValue.Location = new System.Drawing.Point(90, 47);
            this.m_textBoxCurrentMinValue.Name = "m_textBoxCurrentMinValue";
            this.m_textBoxCurrentMinValue.ReadOnly = true;
            this.m_textBoxCurrentMinValue.Size = new System.Drawing.Size(100, 21);
            this.m_textBoxCurrentMinValue.TabIndex = 3;
            this.m_textBoxCurrentMinValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxCurrentMinValue.Value = 0;
            // 
            // m_labelCurrentMinValue
            // 
            this.m_labelCurrentMinValue.AutoSize = true;
            this.m_labelCurrentMinValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentMinValue.Location = new System.Drawing.Point(6, 50);
            this.m_labelCurrentMinValue.Name = "m_labelCurrentMinValue";
            this.m_labelCurrentMinValue.Size = new System.Drawing.Size(59, 12);
            this.m_labelCurrentMinValue.TabIndex = 2;
            this.m_labelCurrentMinValue.Text = "MinValue:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.pictureBox1.Location = new System.Drawing.Point(12, 388);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(622, 1);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(559, 395);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 2;
            this.m_buttonClose.Text = "Close";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // _FormBasicStatisticsGraphHistogram
            // 
            this.AcceptButton = this.m_buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(646, 430);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_groupBoxPixelInfo);
            this.Controls.Add(this.m_pictureBoxGraph);
            this.Controls.Add(this.m_groupBoxStatisticsResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBasicStatisticsGraphHistogram";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BasicStatisticsGraphHistogram";
            this.Load += new System.EventHandler(this._FormBasicStatisticsGraphHistogram_Load);
            this.m_groupBoxStatisticsResult.ResumeLayout(false);
            this.m_groupBoxStatisticsResult.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoxGraph)).EndInit();
            this.m_groupBoxPixelInfo.ResumeLayout(false);
            this.m_groupBoxPixelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        SuperMap.Desktop.UI.UIGroupBox m_groupBoxStatisticsResult;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStandardDeviation;
        private SuperMap.Desktop.UI.UILabel m_labelStandardDeviation;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMean;
        private SuperMap.Desktop.UI.UILabel m_labelMean;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxValue;
        private SuperMap.Desktop.UI.UILabel m_labelMaxValue;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinValue;
        private SuperMap.Desktop.UI.UILabel m_labelMinValue;
        /// <summary>
        /// The picture box size, 420 by 360, sets both the bitmap size and m_drawRectangle, which
        /// is read once in the constructor.
        /// </summary>
        private System.Windows.Forms.PictureBox m_pictureBoxGraph;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPixelInfo;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSubCount;
        private SuperMap.Desktop.UI.UILabel m_labelSubCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCurrentMinValue;
        private SuperMap.Desktop.UI.UILabel m_labelCurrentMinValue;
        private System.Windows.Forms.PictureBox pictureBox1;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxVarience;
        private SuperMap.Desktop.UI.UILabel m_labelVariance;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxCurrentMaxValue;
        private SuperMap.Desktop.UI.UILabel m_labelCurrentMaxValue;


    }
}
