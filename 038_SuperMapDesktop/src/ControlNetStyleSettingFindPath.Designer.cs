namespace SuperMap.Desktop
{
    partial class ControlNetStyleSettingFindPath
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
            this.components = new System.ComponentModel.Container();
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonBarrierNode = new UI.ButtonStyle(this.components);
            this.m_labelBarrierNode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonStopStyle = new UI.ButtonStyle(this.components);
            this.m_labelStop = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonRouteStyle = new UI.ButtonStyle(this.components);
            this.m_labelResultRoute = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new UI.ButtonStyle(this.components);
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelBarrierNode);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxPointStyleSetting.TabIndex = 0;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonBarrierNode
            // 
            this.m_buttonBarrierNode.Location = new System.Drawing.Point(380, 20);
            this.m_buttonBarrierNode.Name = "m_buttonBarrierNode";
            this.m_buttonBarrierNode.Size = new System.Drawing.Size(65, 23);
            this.m_buttonBarrierNode.TabIndex = 3;
            this.m_buttonBarrierNode.Type = UI.StyleType.Point;
            this.m_buttonBarrierNode.UseVisualStyleBackColor = true;
            // 
            // m_labelBarrierNode
            // 
            this.m_labelBarrierNode.AutoSize = true;
            this.m_labelBarrierNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBarrierNode.Location = new System.Drawing.Point(270, 26);
            this.m_labelBarrierNode.Name = "m_labelBarrierNode";
            this.m_labelBarrierNode.Size = new System.Drawing.Size(53, 12);
            this.m_labelBarrierNode.TabIndex = 2;
            this.m_labelBarrierNode.Text = "Barrier:";
            // 
            // m_buttonStopStyle
            // 
            this.m_buttonStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonStopStyle.Name = "m_buttonStopStyle";
            this.m_buttonStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonStopStyle.TabIndex = 1;
            this.m_buttonStopStyle.Type = UI.StyleType.Point;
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
            // m_buttonRouteStyle
            // 
            this.m_buttonRouteStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonRouteStyle.Name = "m_buttonRouteStyle";
            this.m_buttonRouteStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonRouteStyle.TabIndex = 1;
            this.m_buttonRouteStyle.Type = UI.StyleType.Point;
            this.m_buttonRouteStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelResultRoute
            // 
            this.m_labelResultRoute.AutoSize = true;
            this.m_labelResultRoute.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultRoute.Location = new System.Drawing.Point(6, 26);
            this.m_labelResultRoute.Name = "m_labelResultRoute";
            this.m_labelResultRoute.Size = new System.Drawing.Size(41, 12);
            this.m_labelResultRoute.TabIndex = 0;
            this.m_labelResultRoute.Text = "Route:";
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelResultRoute);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonRouteStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 1;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 119);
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
            this.m_buttonTextStyle.Type = UI.StyleType.Point;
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
            // ControlNetStyleSettingFindPath
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindPath";
            this.Size = new System.Drawing.Size(457, 177);
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonStopStyle;
        private SuperMap.Desktop.UI.UILabel m_labelStop;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonRouteStyle;
        private SuperMap.Desktop.UI.UILabel m_labelResultRoute;
        private UI.UIGroupBox m_groupBoxLineStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonBarrierNode;
        private SuperMap.Desktop.UI.UILabel m_labelBarrierNode;
        private UI.UIGroupBox m_groupBoxTextStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonTextStyle;
        private SuperMap.Desktop.UI.UILabel m_labelText;
    }
}
