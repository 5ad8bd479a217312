namespace SuperMap.Desktop
{
    partial class ControlNetStyle3DSettingTraceSingle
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
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle3D();
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelResultEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonResultEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle3D();
            this.m_buttonStartEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle3D();
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonResultNodeStyle = new SuperMap.Desktop.UI.ButtonStyle3D();
            this.m_labelResultNode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonStopStyle = new SuperMap.Desktop.UI.ButtonStyle3D();
            this.m_labelStop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 119);
            this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
            this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(450, 52);
            this.m_groupBoxTextStyleSetting.TabIndex = 2;
            this.m_groupBoxTextStyleSetting.TabStop = false;
            this.m_groupBoxTextStyleSetting.Text = "TextStyleSetting";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonTextStyle.TabIndex = 1;
            this.m_buttonTextStyle.Type = SuperMap.Desktop.UI.StyleType.MarkerStyle;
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
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonResultEdgeStyle);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonStartEdgeStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(450, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 1;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_labelResultEdge
            // 
            this.m_labelResultEdge.AutoSize = true;
            this.m_labelResultEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultEdge.Location = new System.Drawing.Point(270, 26);
            this.m_labelResultEdge.Name = "m_labelResultEdge";
            this.m_labelResultEdge.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultEdge.TabIndex = 2;
            this.m_labelResultEdge.Text = "ResultEdge:";
            // 
            // m_labelEdge
            // 
            this.m_labelEdge.AutoSize = true;
            this.m_labelEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEdge.Location = new System.Drawing.Point(6, 26);
            this.m_labelEdge.Name = "m_labelEdge";
            this.m_labelEdge.Size = new System.Drawing.Size(35, 12);
            this.m_labelEdge.TabIndex = 0;
            this.m_labelEdge.Text = "Edge:";
            // 
            // m_buttonResultEdgeStyle
            // 
            this.m_buttonResultEdgeStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonResultEdgeStyle.Name = "m_buttonResultEdgeStyle";
            this.m_buttonResultEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonResultEdgeStyle.TabIndex = 3;
            this.m_buttonResultEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.MarkerStyle;
            this.m_buttonResultEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_buttonStartEdgeStyle
            // 
            this.m_buttonStartEdgeStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStartEdgeStyle.Name = "m_buttonStartEdgeStyle";
            this.m_buttonStartEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStartEdgeStyle.TabIndex = 1;
            this.m_buttonStartEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.MarkerStyle;
            this.m_buttonStartEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonResultNodeStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelResultNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(450, 52);
            this.m_groupBoxPointStyleSetting.TabIndex = 0;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonResultNodeStyle
            // 
            this.m_buttonResultNodeStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonResultNodeStyle.Name = "m_buttonResultNodeStyle";
            this.m_buttonResultNodeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonResultNodeStyle.TabIndex = 3;
            this.m_buttonResultNodeStyle.Type = SuperMap.Desktop.UI.StyleType.MarkerStyle;
            this.m_buttonResultNodeStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelResultNode
            // 
            this.m_labelResultNode.AutoSize = true;
            this.m_labelResultNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultNode.Location = new System.Drawing.Point(270, 26);
            this.m_labelResultNode.Name = "m_labelResultNode";
            this.m_labelResultNode.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultNode.TabIndex = 2;
            this.m_labelResultNode.Text = "ResultNode:";
            // 
            // m_buttonStopStyle
            // 
            this.m_buttonStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStopStyle.Name = "m_buttonStopStyle";
            this.m_buttonStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStopStyle.TabIndex = 1;
            this.m_buttonStopStyle.Type = SuperMap.Desktop.UI.StyleType.MarkerStyle;
            this.m_buttonStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelStop
            // 
            this.m_labelStop.AutoSize = true;
            this.m_labelStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStop.Location = new System.Drawing.Point(6, 26);
            this.m_labelStop.Name = "m_labelStop";
            this.m_labelStop.Size = new System.Drawing.Size(35, 12);
            this.m_labelStop.TabIndex = 0;
            this.m_labelStop.Text = "Stop:";
            // 
            // ControlNetStyleSettingTraceSingle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "ControlNetStyleSettingTraceSingle";
            this.Size = new System.Drawing.Size(457, 175);
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTextStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle3D m_buttonTextStyle;
        private SuperMap.Desktop.UI.UILabel m_labelText;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLineStyleSetting;
        private SuperMap.Desktop.UI.UILabel m_labelResultEdge;
        private SuperMap.Desktop.UI.UILabel m_labelEdge;
        private SuperMap.Desktop.UI.ButtonStyle3D m_buttonResultEdgeStyle;
        private SuperMap.Desktop.UI.ButtonStyle3D m_buttonStartEdgeStyle;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle3D m_buttonStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelStop;
        private SuperMap.Desktop.UI.UILabel m_labelResultNode;
        private SuperMap.Desktop.UI.ButtonStyle3D m_buttonResultNodeStyle;
    }
}
