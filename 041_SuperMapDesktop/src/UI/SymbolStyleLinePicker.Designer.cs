using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
	partial class SymbolStyleLinePicker
	{
		/// <summary>
		/// 设计器所需的变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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
		/// 设计器支持所需的方法 - 不要
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.m_listViewSymbol = new SuperMap.Desktop.UI.SymbolListControl();
            this.m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonLineColor = new SuperMap.Desktop.UI.UIButton();
            this.m_numericUpDownLineWidth = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLineWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // m_listViewSymbol
            // 
            this.m_listViewSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewSymbol.BackColor = System.Drawing.Color.Transparent;
            this.m_listViewSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_listViewSymbol.Location = new System.Drawing.Point(3, 3);
            this.m_listViewSymbol.Name = "m_listViewSymbol";
            this.m_listViewSymbol.Size = new System.Drawing.Size(263, 237);
            this.m_listViewSymbol.SymbolID = 0;
            this.m_listViewSymbol.SymbolLibrary = null;
            this.m_listViewSymbol.TabIndex = 2;
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLineColor.AutoSize = true;
            this.m_labelLineColor.Location = new System.Drawing.Point(272, 6);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineColor.TabIndex = 1;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLineWidth.AutoSize = true;
            this.m_labelLineWidth.Location = new System.Drawing.Point(272, 30);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.m_labelLineWidth.TabIndex = 1;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_buttonLineColor
            // 
            this.m_buttonLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLineColor.Location = new System.Drawing.Point(348, 2);
            this.m_buttonLineColor.Name = "m_buttonLineColor";
            this.m_buttonLineColor.Size = new System.Drawing.Size(120, 21);
            this.m_buttonLineColor.TabIndex = 0;
            this.m_buttonLineColor.UseVisualStyleBackColor = true;
            this.m_buttonLineColor.Click += new System.EventHandler(this.m_buttonLineColor_Click);
            // 
            // m_numericUpDownLineWidth
            // 
            this.m_numericUpDownLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownLineWidth.DecimalPlaces = 1;
            this.m_numericUpDownLineWidth.Location = new System.Drawing.Point(348, 28);
            this.m_numericUpDownLineWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownLineWidth.Name = "m_numericUpDownLineWidth";
            this.m_numericUpDownLineWidth.Size = new System.Drawing.Size(120, 21);
            this.m_numericUpDownLineWidth.TabIndex = 1;
            this.m_numericUpDownLineWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.m_numericUpDownLineWidth.ValueChanged += new System.EventHandler(this.m_numericUpDownLineWidth_ValueChanged);
            // 
            // SymbolStyleLinePicker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_numericUpDownLineWidth);
            this.Controls.Add(this.m_buttonLineColor);
            this.Controls.Add(this.m_labelLineWidth);
            this.Controls.Add(this.m_labelLineColor);
            this.Controls.Add(this.m_listViewSymbol);
            this.Name = "SymbolStyleLinePicker";
            this.Size = new System.Drawing.Size(475, 243);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLineWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private SymbolListControl m_listViewSymbol;
        private SuperMap.Desktop.UI.UILabel m_labelLineColor;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidth;
        private SuperMap.Desktop.UI.UIButton m_buttonLineColor;
        private NumericUpDown m_numericUpDownLineWidth;
    }
}
