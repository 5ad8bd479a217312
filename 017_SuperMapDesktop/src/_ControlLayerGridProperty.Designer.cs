namespace SuperMap.Desktop
{
    partial class _ControlLayerGridProperty
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected SuperMap.Desktop.UI.UIPanel m_PanelGrid;
        protected SuperMap.Desktop.UI.UILabel m_labelSetRasterColor;
        protected SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRasterValue;
        protected SuperMap.Desktop.UI.UILabel m_labelRasterValue;
        protected SuperMap.Desktop.UI.ColorButton m_colorButtonSetRasterColor;
        protected SuperMap.Desktop.UI.UIButton m_buttonSetColorTable;
        protected SuperMap.Desktop.UI.UILabel m_labelColorTable;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsSpecialValueTransparent;
        /// <summary>
        /// 颜色表编辑窗口
        /// </summary>
        private SuperMap.Desktop.UI.FormColorTable m_formColorTable;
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
            this.m_PanelGrid = new SuperMap.Desktop.UI.UIPanel();
            this.m_checkBoxIsSpecialValueTransparent = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSetRasterColor = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRasterValue = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelColorTable = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRasterValue = new SuperMap.Desktop.UI.UILabel();
            this.m_colorButtonSetRasterColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_buttonSetColorTable = new SuperMap.Desktop.UI.UIButton();
            this.m_GroupBoxRaster.SuspendLayout();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.m_PanelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxRaster
            // 
            this.m_GroupBoxRaster.Controls.Add(this.m_PanelGrid);
            this.m_GroupBoxRaster.Size = new System.Drawing.Size(275, 184);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_labelBrightness, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_trackBarTextBoxBrightness, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_labelContrast, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_trackBarTextBoxContrast, 0);
            this.m_GroupBoxRaster.Controls.SetChildIndex(this.m_PanelGrid, 0);
            //
            //m_PanelGrid
            //
            this.m_PanelGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelGrid.BackColor = System.Drawing.Color.Transparent;
            this.m_PanelGrid.Controls.Add(this.m_checkBoxIsSpecialValueTransparent);
            this.m_PanelGrid.Controls.Add(this.m_labelSetRasterColor);
            this.m_PanelGrid.Controls.Add(this.m_textBoxRasterValue);
            this.m_PanelGrid.Controls.Add(this.m_labelColorTable);
            this.m_PanelGrid.Controls.Add(this.m_labelRasterValue);
            this.m_PanelGrid.Controls.Add(this.m_colorButtonSetRasterColor);
            this.m_PanelGrid.Controls.Add(this.m_buttonSetColorTable);
            this.m_PanelGrid.Location = new System.Drawing.Point(6, 70);
            this.m_PanelGrid.Name = "m_PanelGrid";
            this.m_PanelGrid.Size = new System.Drawing.Size(262, 107);
            this.m_PanelGrid.TabIndex = 4;
            //
            //m_checkBoxIsSpecialValueTransparent
            //
            this.m_checkBoxIsSpecialValueTransparent.AutoSize = true;
            this.m_checkBoxIsSpecialValueTransparent.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsSpecialValueTransparent.Location = new System.Drawing.Point(0, 85);
            this.m_checkBoxIsSpecialValueTransparent.Name = "m_checkBoxIsSpecialValueTransparent";
            this.m_checkBoxIsSpecialValueTransparent.Size = new System.Drawing.Size(174, 16);
            this.m_checkBoxIsSpecialValueTransparent.TabIndex = 6;
            this.m_checkBoxIsSpecialValueTransparent.Text = "IsSpecialValueTransparent";
            this.m_checkBoxIsSpecialValueTransparent.UseVisualStyleBackColor = false;
            // 
            // m_labelSetRasterColor
            // 
            this.m_labelSetRasterColor.AutoSize = true;
            this.m_labelSetRasterColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSetRasterColor.Location = new System.Drawing.Point(-2, 61);
            this.m_labelSetRasterColor.Name = "m_labelSetRasterColor";
            this.m_labelSetRasterColor.Size = new System.Drawing.Size(95, 12);
            this.m_labelSetRasterColor.TabIndex = 4;
            this.m_labelSetRasterColor.Text = "SetRasterColor:";
            // 
            // m_textBoxRasterValue
            // 
            this.m_textBoxRasterValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxRasterValue.DecimalDigits = 22;
            this.m_textBoxRasterValue.Location = new System.Drawing.Point(96, 29);
            this.m_textBoxRasterValue.MaxValue = 2.147483647E+09D;
            this.m_textBoxRasterValue.MinValue = -2.147483648E+09D;
            this.m_textBoxRasterValue.Name = "m_textBoxRasterValue";
            this.m_textBoxRasterValue.Size = new System.Drawing.Size(166, 21);
            this.m_textBoxRasterValue.TabIndex = 3;
            this.m_textBoxRasterValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRasterValue.Value = 0D;
            this.m_textBoxRasterValue.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Float;
            // 
            // m_labelColorTable
            // 
            this.m_labelColorTable.AutoSize = true;
            this.m_labelColorTable.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColorTable.Location = new System.Drawing.Point(-2, 5);
            this.m_labelColorTable.Name = "m_labelColorTable";
            this.m_labelColorTable.Size = new System.Drawing.Size(71, 12);
            this.m_labelColorTable.TabIndex = 0;
            this.m_labelColorTable.Text = "ColorTable:";
            // 
            // m_labelRasterValue
            // 
            this.m_labelRasterValue.AutoSize = true;
            this.m_labelRasterValue.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRasterValue.Location = new System.Drawing.Point(-2, 32);
            this.m_labelRasterValue.Name = "m_labelRasterValue";
            this.m_labelRasterValue.Size = new System.Drawing.Size(77, 12);
            this.m_labelRasterValue.TabIndex = 2;
            this.m_labelRasterValue.Text = "RasterValue:";
            // 
            // m_colorButtonSetRasterColor
            // 
            this.m_colorButtonSetRasterColor.AlphaEnabled = false;
            this.m_colorButtonSetRasterColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_colorButtonSetRasterColor.Color = System.Drawing.Color.Transparent;
            this.m_colorButtonSetRasterColor.Location = new System.Drawing.Point(96, 56);
            this.m_colorButtonSetRasterColor.Name = "m_colorButtonSetRasterColor";
            this.m_colorButtonSetRasterColor.ShowOtherColor = false;
            this.m_colorButtonSetRasterColor.Size = new System.Drawing.Size(166, 23);
            this.m_colorButtonSetRasterColor.TabIndex = 5;
            this.m_colorButtonSetRasterColor.UseVisualStyleBackColor = true;
            // 
            // m_buttonSetColorTable
            // 
            this.m_buttonSetColorTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetColorTable.Location = new System.Drawing.Point(96, 0);
            this.m_buttonSetColorTable.Name = "m_buttonSetColorTable";
            this.m_buttonSetColorTable.Size = new System.Drawing.Size(166, 23);
            this.m_buttonSetColorTable.TabIndex = 0;
            this.m_buttonSetColorTable.Text = "SetColorTable";
            this.m_buttonSetColorTable.UseVisualStyleBackColor = true;
            this.m_buttonSetColorTable.Click += new System.EventHandler(this.m_buttonSetColorTable_Click);
            // 
            // _ControlLayerGridProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "_ControlLayerGridProperty";
            this.Size = new System.Drawing.Size(281, 497);
            this.m_GroupBoxRaster.ResumeLayout(false);
            this.m_GroupBoxRaster.PerformLayout();
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.m_PanelGrid.ResumeLayout(false);
            this.m_PanelGrid.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
