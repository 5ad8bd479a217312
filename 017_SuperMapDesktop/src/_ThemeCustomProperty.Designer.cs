using SuperMap.Desktop.UI;
namespace SuperMap.Desktop
{
    partial class _ThemeCustomProperty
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
            this.groupBoxFill = new SuperMap.Desktop.UI.UIGroupBox();
            this.comboBoxFillGradientAngle = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxFillGradientMode = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelFillGradientMode = new SuperMap.Desktop.UI.UILabel();
            this.labelFillGradientAngle = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxFillBackColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxFillForeColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelFillForeColor = new SuperMap.Desktop.UI.UILabel();
            this.labelFillBackColor = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxFillTransparentRate = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxFillSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelFillSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.labelFillTransparentRate = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxFillGradientOffsetRatioY = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxFillGradientOffsetRatioX = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelOffsetX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelOffsetY = new SuperMap.Desktop.UI.UILabel();
            this.groupBoxLine = new SuperMap.Desktop.UI.UIGroupBox();
            this.comboBoxLineSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelLineSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxLineWidth = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxLineColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.groupBoxSymbol = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxMarkerColor = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.m_labelMarkerColor = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxMarkerSymbolID = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelMarkerSymbolID = new SuperMap.Desktop.UI.UILabel();
            this.comboBoxMarkerAngle = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.comboBoxMarkerSize = new SuperMap.Desktop.UI.ComboBoxSearch();
            this.labelMarkerSize = new SuperMap.Desktop.UI.UILabel();
            this.labelMarkerAngle = new SuperMap.Desktop.UI.UILabel();
            this.groupBoxFill.SuspendLayout();
            this.groupBoxLine.SuspendLayout();
            this.groupBoxSymbol.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFill
            // 
            this.groupBoxFill.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFill.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxFill.Controls.Add(this.comboBoxFillGradientAngle);
            this.groupBoxFill.Controls.Add(this.comboBoxFillGradientMode);
            this.groupBoxFill.Controls.Add(this.labelFillGradientMode);
            this.groupBoxFill.Controls.Add(this.labelFillGradientAngle);
            this.groupBoxFill.Controls.Add(this.comboBoxFillBackColor);
            this.groupBoxFill.Controls.Add(this.comboBoxFillForeColor);
            this.groupBoxFill.Controls.Add(this.labelFillForeColor);
            this.groupBoxFill.Controls.Add(this.labelFillBackColor);
            this.groupBoxFill.Controls.Add(this.comboBoxFillTransparentRate);
            this.groupBoxFill.Controls.Add(this.comboBoxFillSymbolID);
            this.groupBoxFill.Controls.Add(this.labelFillSymbolID);
            this.groupBoxFill.Controls.Add(this.labelFillTransparentRate);
            this.groupBoxFill.Controls.Add(this.comboBoxFillGradientOffsetRatioY);
            this.groupBoxFill.Controls.Add(this.comboBoxFillGradientOffsetRatioX);
            this.groupBoxFill.Controls.Add(this.m_labelOffsetX);
            this.groupBoxFill.Controls.Add(this.m_labelOffsetY);
            this.groupBoxFill.Location = new System.Drawing.Point(12, 6);
            this.groupBoxFill.Name = "groupBoxFill";
            this.groupBoxFill.Size = new System.Drawing.Size(264, 225);
            this.groupBoxFill.TabIndex = 4;
            this.groupBoxFill.TabStop = false;
            this.groupBoxFill.Text = "fill";
            // 
            // comboBoxFillGradientAngle
            // 
            this.comboBoxFillGradientAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillGradientAngle.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillGradientAngle.FormattingEnabled = true;
            this.comboBoxFillGradientAngle.Information = "";
            this.comboBoxFillGradientAngle.Location = new System.Drawing.Point(118, 145);
            this.comboBoxFillGradientAngle.Name = "comboBoxFillGradientAngle";
            this.comboBoxFillGradientAngle.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillGradientAngle.TabIndex = 11;
            // 
            // comboBoxFillGradientMode
            // 
            this.comboBoxFillGradientMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillGradientMode.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillGradientMode.FormattingEnabled = true;
            this.comboBoxFillGradientMode.Information = "";
            this.comboBoxFillGradientMode.Location = new System.Drawing.Point(118, 119);
            this.comboBoxFillGradientMode.Name = "comboBoxFillGradientMode";
            this.comboBoxFillGradientMode.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillGradientMode.TabIndex = 9;
            // 
            // labelFillGradientMode
            // 
            this.labelFillGradientMode.AutoSize = true;
            this.labelFillGradientMode.BackColor = System.Drawing.Color.Transparent;
            this.labelFillGradientMode.Location = new System.Drawing.Point(11, 122);
            this.labelFillGradientMode.Name = "labelFillGradientMode";
            this.labelFillGradientMode.Size = new System.Drawing.Size(107, 12);
            this.labelFillGradientMode.TabIndex = 8;
            this.labelFillGradientMode.Text = "FillGradientMode:";
            // 
            // labelFillGradientAngle
            // 
            this.labelFillGradientAngle.AutoSize = true;
            this.labelFillGradientAngle.BackColor = System.Drawing.Color.Transparent;
            this.labelFillGradientAngle.Location = new System.Drawing.Point(11, 147);
            this.labelFillGradientAngle.Name = "labelFillGradientAngle";
            this.labelFillGradientAngle.Size = new System.Drawing.Size(113, 12);
            this.labelFillGradientAngle.TabIndex = 10;
            this.labelFillGradientAngle.Text = "FillGradientAngle:";
            // 
            // comboBoxFillBackColor
            // 
            this.comboBoxFillBackColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillBackColor.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillBackColor.FormattingEnabled = true;
            this.comboBoxFillBackColor.Information = "";
            this.comboBoxFillBackColor.Location = new System.Drawing.Point(118, 92);
            this.comboBoxFillBackColor.Name = "comboBoxFillBackColor";
            this.comboBoxFillBackColor.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillBackColor.TabIndex = 7;
            // 
            // comboBoxFillForeColor
            // 
            this.comboBoxFillForeColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillForeColor.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillForeColor.FormattingEnabled = true;
            this.comboBoxFillForeColor.Information = "";
            this.comboBoxFillForeColor.Location = new System.Drawing.Point(118, 66);
            this.comboBoxFillForeColor.Name = "comboBoxFillForeColor";
            this.comboBoxFillForeColor.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillForeColor.TabIndex = 5;
            // 
            // labelFillForeColor
            // 
            this.labelFillForeColor.AutoSize = true;
            this.labelFillForeColor.BackColor = System.Drawing.Color.Transparent;
            this.labelFillForeColor.Location = new System.Drawing.Point(11, 69);
            this.labelFillForeColor.Name = "labelFillForeColor";
            this.labelFillForeColor.Size = new System.Drawing.Size(89, 12);
            this.labelFillForeColor.TabIndex = 4;
            this.labelFillForeColor.Text = "FillForeColor:";
            // 
            // labelFillBackColor
            // 
            this.labelFillBackColor.AutoSize = true;
            this.labelFillBackColor.BackColor = System.Drawing.Color.Transparent;
            this.labelFillBackColor.Location = new System.Drawing.Point(11, 94);
            this.labelFillBackColor.Name = "labelFillBackColor";
            this.labelFillBackColor.Size = new System.Drawing.Size(89, 12);
            this.labelFillBackColor.TabIndex = 6;
            this.labelFillBackColor.Text = "FillBackColor:";
            // 
            // comboBoxFillTransparentRate
            // 
            this.comboBoxFillTransparentRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillTransparentRate.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillTransparentRate.FormattingEnabled = true;
            this.comboBoxFillTransparentRate.Information = "";
            this.comboBoxFillTransparentRate.Location = new System.Drawing.Point(118, 40);
            this.comboBoxFillTransparentRate.Name = "comboBoxFillTransparentRate";
            this.comboBoxFillTransparentRate.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillTransparentRate.TabIndex = 3;
            // 
            // comboBoxFillSymbolID
            // 
            this.comboBoxFillSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillSymbolID.FormattingEnabled = true;
            this.comboBoxFillSymbolID.Information = "";
            this.comboBoxFillSymbolID.Location = new System.Drawing.Point(118, 14);
            this.comboBoxFillSymbolID.Name = "comboBoxFillSymbolID";
            this.comboBoxFillSymbolID.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillSymbolID.TabIndex = 1;
            // 
            // labelFillSymbolID
            // 
            this.labelFillSymbolID.AutoSize = true;
            this.labelFillSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.labelFillSymbolID.Location = new System.Drawing.Point(11, 17);
            this.labelFillSymbolID.Name = "labelFillSymbolID";
            this.labelFillSymbolID.Size = new System.Drawing.Size(89, 12);
            this.labelFillSymbolID.TabIndex = 0;
            this.labelFillSymbolID.Text = "FillForeColor:";
            // 
            // labelFillTransparentRate
            // 
            this.labelFillTransparentRate.AutoSize = true;
            this.labelFillTransparentRate.BackColor = System.Drawing.Color.Transparent;
            this.labelFillTransparentRate.Location = new System.Drawing.Point(11, 42);
            this.labelFillTransparentRate.Name = "labelFillTransparentRate";
            this.labelFillTransparentRate.Size = new System.Drawing.Size(125, 12);
            this.labelFillTransparentRate.TabIndex = 2;
            this.labelFillTransparentRate.Text = "FillTransparentRate:";
            // 
            // comboBoxFillGradientOffsetRatioY
            // 
            this.comboBoxFillGradientOffsetRatioY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillGradientOffsetRatioY.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillGradientOffsetRatioY.FormattingEnabled = true;
            this.comboBoxFillGradientOffsetRatioY.Information = "";
            this.comboBoxFillGradientOffsetRatioY.Location = new System.Drawing.Point(118, 197);
            this.comboBoxFillGradientOffsetRatioY.Name = "comboBoxFillGradientOffsetRatioY";
            this.comboBoxFillGradientOffsetRatioY.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillGradientOffsetRatioY.TabIndex = 15;
            // 
            // comboBoxFillGradientOffsetRatioX
            // 
            this.comboBoxFillGradientOffsetRatioX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFillGradientOffsetRatioX.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxFillGradientOffsetRatioX.FormattingEnabled = true;
            this.comboBoxFillGradientOffsetRatioX.Information = "";
            this.comboBoxFillGradientOffsetRatioX.Location = new System.Drawing.Point(118, 171);
            this.comboBoxFillGradientOffsetRatioX.Name = "comboBoxFillGradientOffsetRatioX";
            this.comboBoxFillGradientOffsetRatioX.Size = new System.Drawing.Size(137, 20);
            this.comboBoxFillGradientOffsetRatioX.TabIndex = 13;
            // 
            // m_labelOffsetX
            // 
            this.m_labelOffsetX.AutoSize = true;
            this.m_labelOffsetX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOffsetX.Location = new System.Drawing.Point(11, 174);
            this.m_labelOffsetX.Name = "m_labelOffsetX";
            this.m_labelOffsetX.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetX.TabIndex = 12;
            this.m_labelOffsetX.Text = "OffsetX:";
            // 
            // m_labelOffsetY
            // 
            this.m_labelOffsetY.AutoSize = true;
            this.m_labelOffsetY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOffsetY.Location = new System.Drawing.Point(11, 199);
            this.m_labelOffsetY.Name = "m_labelOffsetY";
            this.m_labelOffsetY.Size = new System.Drawing.Size(53, 12);
            this.m_labelOffsetY.TabIndex = 14;
            this.m_labelOffsetY.Text = "OffsetY:";
            // 
            // groupBoxLine
            // 
            this.groupBoxLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxLine.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxLine.Controls.Add(this.comboBoxLineSymbolID);
            this.groupBoxLine.Controls.Add(this.labelLineSymbolID);
            this.groupBoxLine.Controls.Add(this.comboBoxLineWidth);
            this.groupBoxLine.Controls.Add(this.comboBoxLineColor);
            this.groupBoxLine.Controls.Add(this.labelLineColor);
            this.groupBoxLine.Controls.Add(this.labelLineWidth);
            this.groupBoxLine.Location = new System.Drawing.Point(12, 232);
            this.groupBoxLine.Name = "groupBoxLine";
            this.groupBoxLine.Size = new System.Drawing.Size(264, 99);
            this.groupBoxLine.TabIndex = 5;
            this.groupBoxLine.TabStop = false;
            this.groupBoxLine.Text = "line";
            // 
            // comboBoxLineSymbolID
            // 
            this.comboBoxLineSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLineSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxLineSymbolID.FormattingEnabled = true;
            this.comboBoxLineSymbolID.Information = "";
            this.comboBoxLineSymbolID.Location = new System.Drawing.Point(118, 15);
            this.comboBoxLineSymbolID.Name = "comboBoxLineSymbolID";
            this.comboBoxLineSymbolID.Size = new System.Drawing.Size(137, 20);
            this.comboBoxLineSymbolID.TabIndex = 1;
            // 
            // labelLineSymbolID
            // 
            this.labelLineSymbolID.AutoSize = true;
            this.labelLineSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.labelLineSymbolID.Location = new System.Drawing.Point(11, 17);
            this.labelLineSymbolID.Name = "labelLineSymbolID";
            this.labelLineSymbolID.Size = new System.Drawing.Size(83, 12);
            this.labelLineSymbolID.TabIndex = 0;
            this.labelLineSymbolID.Text = "LineSymbolID:";
            // 
            // comboBoxLineWidth
            // 
            this.comboBoxLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLineWidth.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxLineWidth.FormattingEnabled = true;
            this.comboBoxLineWidth.Information = "";
            this.comboBoxLineWidth.Location = new System.Drawing.Point(118, 67);
            this.comboBoxLineWidth.Name = "comboBoxLineWidth";
            this.comboBoxLineWidth.Size = new System.Drawing.Size(137, 20);
            this.comboBoxLineWidth.TabIndex = 5;
            // 
            // comboBoxLineColor
            // 
            this.comboBoxLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxLineColor.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxLineColor.FormattingEnabled = true;
            this.comboBoxLineColor.Information = "";
            this.comboBoxLineColor.Location = new System.Drawing.Point(118, 41);
            this.comboBoxLineColor.Name = "comboBoxLineColor";
            this.comboBoxLineColor.Size = new System.Drawing.Size(137, 20);
            this.comboBoxLineColor.TabIndex = 3;
            // 
            // labelLineColor
            // 
            this.labelLineColor.AutoSize = true;
            this.labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.labelLineColor.Location = new System.Drawing.Point(11, 44);
            this.labelLineColor.Name = "labelLineColor";
            this.labelLineColor.Size = new System.Drawing.Size(65, 12);
            this.labelLineColor.TabIndex = 2;
            this.labelLineColor.Text = "LineColor:";
            // 
            // labelLineWidth
            // 
            this.labelLineWidth.AutoSize = true;
            this.labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.labelLineWidth.Location = new System.Drawing.Point(11, 69);
            this.labelLineWidth.Name = "labelLineWidth";
            this.labelLineWidth.Size = new System.Drawing.Size(65, 12);
            this.labelLineWidth.TabIndex = 4;
            this.labelLineWidth.Text = "LineWidth:";
            // 
            // groupBoxSymbol
            // 
            this.groupBoxSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSymbol.BackColor = System.Drawing.Color.Transparent;
            this.groupBoxSymbol.Controls.Add(this.m_comboBoxMarkerColor);
            this.groupBoxSymbol.Controls.Add(this.m_labelMarkerColor);
            this.groupBoxSymbol.Controls.Add(this.comboBoxMarkerSymbolID);
            this.groupBoxSymbol.Controls.Add(this.labelMarkerSymbolID);
            this.groupBoxSymbol.Controls.Add(this.comboBoxMarkerAngle);
            this.groupBoxSymbol.Controls.Add(this.comboBoxMarkerSize);
            this.groupBoxSymbol.Controls.Add(this.labelMarkerSize);
            this.groupBoxSymbol.Controls.Add(this.labelMarkerAngle);
            this.groupBoxSymbol.Location = new System.Drawing.Point(12, 334);
            this.groupBoxSymbol.Name = "groupBoxSymbol";
            this.groupBoxSymbol.Size = new System.Drawing.Size(264, 124);
            this.groupBoxSymbol.TabIndex = 6;
            this.groupBoxSymbol.TabStop = false;
            this.groupBoxSymbol.Text = "symbol";
            // 
            // m_comboBoxMarkerColor
            // 
            this.m_comboBoxMarkerColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxMarkerColor.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxMarkerColor.FormattingEnabled = true;
            this.m_comboBoxMarkerColor.Information = "";
            this.m_comboBoxMarkerColor.Location = new System.Drawing.Point(118, 41);
            this.m_comboBoxMarkerColor.Name = "m_comboBoxMarkerColor";
            this.m_comboBoxMarkerColor.Size = new System.Drawing.Size(137, 20);
            this.m_comboBoxMarkerColor.TabIndex = 3;
            // 
            // m_labelMarkerColor
            // 
            this.m_labelMarkerColor.AutoSize = true;
            this.m_labelMarkerColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMarkerColor.Location = new System.Drawing.Point(11, 44);
            this.m_labelMarkerColor.Name = "m_labelMarkerColor";
            this.m_labelMarkerColor.Size = new System.Drawing.Size(77, 12);
            this.m_labelMarkerColor.TabIndex = 2;
            this.m_labelMarkerColor.Text = "MarkerColor:";
            // 
            // comboBoxMarkerSymbolID
            // 
            this.comboBoxMarkerSymbolID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMarkerSymbolID.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxMarkerSymbolID.FormattingEnabled = true;
            this.comboBoxMarkerSymbolID.Information = "";
            this.comboBoxMarkerSymbolID.Location = new System.Drawing.Point(118, 15);
            this.comboBoxMarkerSymbolID.Name = "comboBoxMarkerSymbolID";
            this.comboBoxMarkerSymbolID.Size = new System.Drawing.Size(137, 20);
            this.comboBoxMarkerSymbolID.TabIndex = 1;
            // 
            // labelMarkerSymbolID
            // 
            this.labelMarkerSymbolID.AutoSize = true;
            this.labelMarkerSymbolID.BackColor = System.Drawing.Color.Transparent;
            this.labelMarkerSymbolID.Location = new System.Drawing.Point(11, 17);
            this.labelMarkerSymbolID.Name = "labelMarkerSymbolID";
            this.labelMarkerSymbolID.Size = new System.Drawing.Size(95, 12);
            this.labelMarkerSymbolID.TabIndex = 0;
            this.labelMarkerSymbolID.Text = "MarkerSymbolID:";
            // 
            // comboBoxMarkerAngle
            // 
            this.comboBoxMarkerAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMarkerAngle.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxMarkerAngle.FormattingEnabled = true;
            this.comboBoxMarkerAngle.Information = "";
            this.comboBoxMarkerAngle.Location = new System.Drawing.Point(118, 95);
            this.comboBoxMarkerAngle.Name = "comboBoxMarkerAngle";
            this.comboBoxMarkerAngle.Size = new System.Drawing.Size(137, 20);
            this.comboBoxMarkerAngle.TabIndex = 7;
            // 
            // comboBoxMarkerSize
            // 
            this.comboBoxMarkerSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxMarkerSize.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxMarkerSize.FormattingEnabled = true;
            this.comboBoxMarkerSize.Information = "";
            this.comboBoxMarkerSize.Location = new System.Drawing.Point(118, 69);
            this.comboBoxMarkerSize.Name = "comboBoxMarkerSize";
            this.comboBoxMarkerSize.Size = new System.Drawing.Size(137, 20);
            this.comboBoxMarkerSize.TabIndex = 5;
            // 
            // labelMarkerSize
            // 
            this.labelMarkerSize.AutoSize = true;
            this.labelMarkerSize.BackColor = System.Drawing.Color.Transparent;
            this.labelMarkerSize.Location = new System.Drawing.Point(11, 72);
            this.labelMarkerSize.Name = "labelMarkerSize";
            this.labelMarkerSize.Size = new System.Drawing.Size(71, 12);
            this.labelMarkerSize.TabIndex = 4;
            this.labelMarkerSize.Text = "MarkerSize:";
            // 
            // labelMarkerAngle
            // 
            this.labelMarkerAngle.AutoSize = true;
            this.labelMarkerAngle.BackColor = System.Drawing.Color.Transparent;
            this.labelMarkerAngle.Location = new System.Drawing.Point(11, 97);
            this.labelMarkerAngle.Name = "labelMarkerAngle";
            this.labelMarkerAngle.Size = new System.Drawing.Size(77, 12);
            this.labelMarkerAngle.TabIndex = 6;
            this.labelMarkerAngle.Text = "MarkerAngle:";
            // 
            // _ThemeCustomProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxSymbol);
            this.Controls.Add(this.groupBoxLine);
            this.Controls.Add(this.groupBoxFill);
            this.Name = "_ThemeCustomProperty";
            this.Size = new System.Drawing.Size(285, 460);
            this.groupBoxFill.ResumeLayout(false);
            this.groupBoxFill.PerformLayout();
            this.groupBoxLine.ResumeLayout(false);
            this.groupBoxLine.PerformLayout();
            this.groupBoxSymbol.ResumeLayout(false);
            this.groupBoxSymbol.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UI.UIGroupBox groupBoxFill;
        private UI.UIGroupBox groupBoxLine;
        private UI.UIGroupBox groupBoxSymbol;
        private ComboBoxSearch comboBoxFillGradientOffsetRatioY;
        private ComboBoxSearch comboBoxFillGradientOffsetRatioX;
        private UI.UILabel m_labelOffsetX;
        private UI.UILabel m_labelOffsetY;
        private ComboBoxSearch comboBoxFillGradientAngle;
        private ComboBoxSearch comboBoxFillGradientMode;
        private UI.UILabel labelFillGradientMode;
        private UI.UILabel labelFillGradientAngle;
        private ComboBoxSearch comboBoxFillBackColor;
        private ComboBoxSearch comboBoxFillForeColor;
        private UI.UILabel labelFillForeColor;
        private UI.UILabel labelFillBackColor;
        private ComboBoxSearch comboBoxFillTransparentRate;
        private ComboBoxSearch comboBoxFillSymbolID;
        private UI.UILabel labelFillSymbolID;
        private UI.UILabel labelFillTransparentRate;
        private ComboBoxSearch comboBoxLineSymbolID;
        private UI.UILabel labelLineSymbolID;
        private ComboBoxSearch comboBoxLineWidth;
        private ComboBoxSearch comboBoxLineColor;
        private UI.UILabel labelLineColor;
        private UI.UILabel labelLineWidth;
        private ComboBoxSearch comboBoxMarkerSymbolID;
        private UI.UILabel labelMarkerSymbolID;
        private ComboBoxSearch comboBoxMarkerAngle;
        private ComboBoxSearch comboBoxMarkerSize;
        private UI.UILabel labelMarkerSize;
        private UI.UILabel labelMarkerAngle;
        private UI.UILabel m_labelMarkerColor;
        private ComboBoxSearch m_comboBoxMarkerColor;
    }
}
