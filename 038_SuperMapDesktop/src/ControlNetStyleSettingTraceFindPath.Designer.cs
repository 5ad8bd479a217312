namespace SuperMap.Desktop
{
    partial class ControlNetStyleSettingTraceFindPath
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonResultEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelResultEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEndEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStartEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonEndEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_buttonStartEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_buttonResultNodeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelResultPoint = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonEndStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelEndStop = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonStartStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelStartStop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonResultEdgeStyle);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelEndEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelStartEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonEndEdgeStyle);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonStartEdgeStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 90);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 81);
            this.m_groupBoxLineStyleSetting.TabIndex = 1;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_buttonResultEdgeStyle
            // 
            this.m_buttonResultEdgeStyle.Location = new System.Drawing.Point(114, 49);
            this.m_buttonResultEdgeStyle.Name = "m_buttonResultEdgeStyle";
            this.m_buttonResultEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonResultEdgeStyle.TabIndex = 7;
            this.m_buttonResultEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonResultEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelResultEdge
            // 
            this.m_labelResultEdge.AutoSize = true;
            this.m_labelResultEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultEdge.Location = new System.Drawing.Point(6, 54);
            this.m_labelResultEdge.Name = "m_labelResultEdge";
            this.m_labelResultEdge.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultEdge.TabIndex = 6;
            this.m_labelResultEdge.Text = "ResultEdge:";
            // 
            // m_labelEndEdge
            // 
            this.m_labelEndEdge.AutoSize = true;
            this.m_labelEndEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndEdge.Location = new System.Drawing.Point(270, 26);
            this.m_labelEndEdge.Name = "m_labelEndEdge";
            this.m_labelEndEdge.Size = new System.Drawing.Size(53, 12);
            this.m_labelEndEdge.TabIndex = 2;
            this.m_labelEndEdge.Text = "EndEdge:";
            // 
            // m_labelStartEdge
            // 
            this.m_labelStartEdge.AutoSize = true;
            this.m_labelStartEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartEdge.Location = new System.Drawing.Point(6, 26);
            this.m_labelStartEdge.Name = "m_labelStartEdge";
            this.m_labelStartEdge.Size = new System.Drawing.Size(65, 12);
            this.m_labelStartEdge.TabIndex = 0;
            this.m_labelStartEdge.Text = "StartEdge:";
            // 
            // m_buttonEndEdgeStyle
            // 
            this.m_buttonEndEdgeStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonEndEdgeStyle.Name = "m_buttonEndEdgeStyle";
            this.m_buttonEndEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonEndEdgeStyle.TabIndex = 3;
            this.m_buttonEndEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonEndEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_buttonStartEdgeStyle
            // 
            this.m_buttonStartEdgeStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStartEdgeStyle.Name = "m_buttonStartEdgeStyle";
            this.m_buttonStartEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStartEdgeStyle.TabIndex = 1;
            this.m_buttonStartEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonStartEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_buttonResultNodeStyle
            // 
            this.m_buttonResultNodeStyle.Location = new System.Drawing.Point(114, 49);
            this.m_buttonResultNodeStyle.Name = "m_buttonResultNodeStyle";
            this.m_buttonResultNodeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonResultNodeStyle.TabIndex = 5;
            this.m_buttonResultNodeStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonResultNodeStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelResultPoint
            // 
            this.m_labelResultPoint.AutoSize = true;
            this.m_labelResultPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultPoint.Location = new System.Drawing.Point(6, 54);
            this.m_labelResultPoint.Name = "m_labelResultPoint";
            this.m_labelResultPoint.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultPoint.TabIndex = 4;
            this.m_labelResultPoint.Text = "ResultNode:";
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonEndStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelEndStop);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonResultNodeStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonStartStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelResultPoint);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelStartStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 81);
            this.m_groupBoxPointStyleSetting.TabIndex = 0;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonEndStopStyle
            // 
            this.m_buttonEndStopStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonEndStopStyle.Name = "m_buttonEndStopStyle";
            this.m_buttonEndStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonEndStopStyle.TabIndex = 3;
            this.m_buttonEndStopStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonEndStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelEndStop
            // 
            this.m_labelEndStop.AutoSize = true;
            this.m_labelEndStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndStop.Location = new System.Drawing.Point(270, 26);
            this.m_labelEndStop.Name = "m_labelEndStop";
            this.m_labelEndStop.Size = new System.Drawing.Size(53, 12);
            this.m_labelEndStop.TabIndex = 2;
            this.m_labelEndStop.Text = "EndStop:";
            // 
            // m_buttonStartStopStyle
            // 
            this.m_buttonStartStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStartStopStyle.Name = "m_buttonStartStopStyle";
            this.m_buttonStartStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStartStopStyle.TabIndex = 1;
            this.m_buttonStartStopStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonStartStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelStartStop
            // 
            this.m_labelStartStop.AutoSize = true;
            this.m_labelStartStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartStop.Location = new System.Drawing.Point(6, 26);
            this.m_labelStartStop.Name = "m_labelStartStop";
            this.m_labelStartStop.Size = new System.Drawing.Size(65, 12);
            this.m_labelStartStop.TabIndex = 0;
            this.m_labelStartStop.Text = "StartStop:";
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 177);
            this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
            this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxTextStyleSetting.TabIndex = 3;
            this.m_groupBoxTextStyleSetting.TabStop = false;
            this.m_groupBoxTextStyleSetting.Text = "TextStyleSetting";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonTextStyle.TabIndex = 1;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonTextStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelText
            // 
            this.m_labelText.AutoSize = true;
            this.m_labelText.BackColor = System.Drawing.Color.Transparent;
            this.m_labelText.Location = new System.Drawing.Point(6, 26);
            this.m_labelText.Name = "m_labelText";
            this.m_labelText.Size = new System.Drawing.Size(35, 12);
            this.m_labelText.TabIndex = 0;
            this.m_labelText.Text = "Text:";
            // 
            // ControlNetStyleSettingTraceFindPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingTraceFindPath";
            this.Size = new System.Drawing.Size(457, 236);
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineStyleSetting;
        private SuperMap.Desktop.UI.UILabel m_labelResultPoint;
        private SuperMap.Desktop.UI.UILabel m_labelEndEdge;
        private SuperMap.Desktop.UI.UILabel m_labelStartEdge;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonResultNodeStyle;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonEndEdgeStyle;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonStartEdgeStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonEndStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelEndStop;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonStartStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelStartStop;
        private SuperMap.Desktop.UI.UILabel m_labelResultEdge;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonResultEdgeStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTextStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonTextStyle;
        private SuperMap.Desktop.UI.UILabel m_labelText;
    }
}
