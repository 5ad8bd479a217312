namespace SuperMap.Desktop
{
    internal partial class ControlNetStyleSettingFindLocation
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxPointStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonOptionalCenterStyle;
        private SuperMap.Desktop.UI.UILabel m_labelOptionalCenter;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonRouteStyle;
        private SuperMap.Desktop.UI.UILabel m_labelResultRoute;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTextStyleSetting;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonTextStyle;
        private SuperMap.Desktop.UI.UILabel m_labelText;
        private SuperMap.Desktop.UI.ButtonStyle m_buttonFixedCenterStyle;
        private SuperMap.Desktop.UI.UILabel m_labelFixedCenter;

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
            this.m_labelResultRoute = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonFixedCenterStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_buttonOptionalCenterStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelFixedCenter = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonRouteStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelOptionalCenter = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxTextStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonTextStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelText = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelResultRoute);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonFixedCenterStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonOptionalCenterStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelFixedCenter);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonRouteStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelOptionalCenter);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 81);
            this.m_groupBoxPointStyleSetting.TabIndex = 1;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            //
            // m_labelResultRoute
            //
            this.m_labelResultRoute.AutoSize = true;
            this.m_labelResultRoute.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultRoute.Location = new System.Drawing.Point(6, 54);
            this.m_labelResultRoute.Name = "m_labelResultRoute";
            this.m_labelResultRoute.Size = new System.Drawing.Size(59, 12);
            this.m_labelResultRoute.TabIndex = 4;
            this.m_labelResultRoute.Text = "Location:";
            // 
            // m_buttonFixedCenterStyle
            // 
            this.m_buttonFixedCenterStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonFixedCenterStyle.Name = "m_buttonFixedCenterStyle";
            this.m_buttonFixedCenterStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonFixedCenterStyle.TabIndex = 3;
            this.m_buttonFixedCenterStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonFixedCenterStyle.UseVisualStyleBackColor = true;
            // 
            // m_buttonOptionalCenterStyle
            // 
            this.m_buttonOptionalCenterStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonOptionalCenterStyle.Name = "m_buttonOptionalCenterStyle";
            this.m_buttonOptionalCenterStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonOptionalCenterStyle.TabIndex = 1;
            this.m_buttonOptionalCenterStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonOptionalCenterStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelFixedCenter
            // 
            this.m_labelFixedCenter.AutoSize = true;
            this.m_labelFixedCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFixedCenter.Location = new System.Drawing.Point(270, 26);
            this.m_labelFixedCenter.Name = "m_labelFixedCenter";
            this.m_labelFixedCenter.Size = new System.Drawing.Size(41, 12);
            this.m_labelFixedCenter.TabIndex = 2;
            this.m_labelFixedCenter.Text = "Fixed:";
            // 
            // m_buttonRouteStyle
            // 
            this.m_buttonRouteStyle.Location = new System.Drawing.Point(114, 49);
            this.m_buttonRouteStyle.Name = "m_buttonRouteStyle";
            this.m_buttonRouteStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonRouteStyle.TabIndex = 5;
            this.m_buttonRouteStyle.Type = SuperMap.Desktop.UI.StyleType.Marker;
            this.m_buttonRouteStyle.UseVisualStyleBackColor = true;
            //
            // m_labelOptionalCenter
            //
            this.m_labelOptionalCenter.AutoSize = true;
            this.m_labelOptionalCenter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelOptionalCenter.Location = new System.Drawing.Point(6, 26);
            this.m_labelOptionalCenter.Name = "m_labelOptionalCenter";
            this.m_labelOptionalCenter.Size = new System.Drawing.Size(59, 12);
            this.m_labelOptionalCenter.TabIndex = 0;
            this.m_labelOptionalCenter.Text = "Optional:";
            // 
            // m_groupBoxTextStyleSetting
            // 
            this.m_groupBoxTextStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxTextStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_buttonTextStyle);
            this.m_groupBoxTextStyleSetting.Controls.Add(this.m_labelText);
            this.m_groupBoxTextStyleSetting.Location = new System.Drawing.Point(3, 90);
            this.m_groupBoxTextStyleSetting.Name = "m_groupBoxTextStyleSetting";
            this.m_groupBoxTextStyleSetting.Size = new System.Drawing.Size(451, 52);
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
            // ControlNetStyleSettingFindLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindLocation";
            this.Size = new System.Drawing.Size(457, 150);
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
