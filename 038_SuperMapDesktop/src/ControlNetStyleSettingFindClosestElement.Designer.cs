using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class ControlNetStyleSettingFindClosestElement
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
            this.m_groupBoxLineStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelConnectedNode = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonConnectedNodeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelConnectedEdge = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonConnectedEdgeStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_groupBoxPointStyleSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonEventStopStyle = new SuperMap.Desktop.UI.ButtonStyle(this.components);
            this.m_labelEventStop = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonTextStyle = new ButtonStyle(this.components);
            this.m_labelText = new UILabel();
            this.m_groupBoxTextStyleSetting = new UIGroupBox();
            this.m_groupBoxLineStyleSetting.SuspendLayout();
            this.m_groupBoxPointStyleSetting.SuspendLayout();
            this.m_groupBoxTextStyleSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxLineStyleSetting
            // 
            this.m_groupBoxLineStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLineStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelConnectedNode);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonConnectedNodeStyle);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_labelConnectedEdge);
            this.m_groupBoxLineStyleSetting.Controls.Add(this.m_buttonConnectedEdgeStyle);
            this.m_groupBoxLineStyleSetting.Location = new System.Drawing.Point(3, 61);
            this.m_groupBoxLineStyleSetting.Name = "m_groupBoxLineStyleSetting";
            this.m_groupBoxLineStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxLineStyleSetting.TabIndex = 2;
            this.m_groupBoxLineStyleSetting.TabStop = false;
            this.m_groupBoxLineStyleSetting.Text = "LineStyleSetting";
            // 
            // m_labelConnectedNode
            // 
            this.m_labelConnectedNode.AutoSize = true;
            this.m_labelConnectedNode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConnectedNode.Location = new System.Drawing.Point(6, 26);
            this.m_labelConnectedNode.Name = "m_labelConnectedNode";
            this.m_labelConnectedNode.Size = new System.Drawing.Size(35, 12);
            this.m_labelConnectedNode.TabIndex = 0;
            this.m_labelConnectedNode.Text = "Node:";
            // 
            // m_buttonConnectedNodeStyle
            // 
            this.m_buttonConnectedNodeStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonConnectedNodeStyle.Name = "m_buttonConnectedNodeStyle";
            this.m_buttonConnectedNodeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonConnectedNodeStyle.TabIndex = 1;
            this.m_buttonConnectedNodeStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonConnectedNodeStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelConnectedEdge
            // 
            this.m_labelConnectedEdge.AutoSize = true;
            this.m_labelConnectedEdge.BackColor = System.Drawing.Color.Transparent;
            this.m_labelConnectedEdge.Location = new System.Drawing.Point(270, 26);
            this.m_labelConnectedEdge.Name = "m_labelConnectedEdge";
            this.m_labelConnectedEdge.Size = new System.Drawing.Size(35, 12);
            this.m_labelConnectedEdge.TabIndex = 2;
            this.m_labelConnectedEdge.Text = "Edge:";
            // 
            // m_buttonConnectedEdgeStyle
            // 
            this.m_buttonConnectedEdgeStyle.Location = new System.Drawing.Point(380, 20);
            this.m_buttonConnectedEdgeStyle.Name = "m_buttonConnectedEdgeStyle";
            this.m_buttonConnectedEdgeStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonConnectedEdgeStyle.TabIndex = 4;
            this.m_buttonConnectedEdgeStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonConnectedEdgeStyle.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxPointStyleSetting
            // 
            this.m_groupBoxPointStyleSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPointStyleSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_buttonEventStopStyle);
            this.m_groupBoxPointStyleSetting.Controls.Add(this.m_labelEventStop);
            this.m_groupBoxPointStyleSetting.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPointStyleSetting.Name = "m_groupBoxPointStyleSetting";
            this.m_groupBoxPointStyleSetting.Size = new System.Drawing.Size(451, 52);
            this.m_groupBoxPointStyleSetting.TabIndex = 1;
            this.m_groupBoxPointStyleSetting.TabStop = false;
            this.m_groupBoxPointStyleSetting.Text = "PointStyleSetting";
            // 
            // m_buttonEventStopStyle
            // 
            this.m_buttonEventStopStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonEventStopStyle.Name = "m_buttonEventStopStyle";
            this.m_buttonEventStopStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonEventStopStyle.TabIndex = 1;
            this.m_buttonEventStopStyle.Type = SuperMap.Desktop.UI.StyleType.Point;
            this.m_buttonEventStopStyle.UseVisualStyleBackColor = true;
            // 
            // m_labelEventStop
            // 
            this.m_labelEventStop.AutoSize = true;
            this.m_labelEventStop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEventStop.Location = new System.Drawing.Point(6, 26);
            this.m_labelEventStop.Name = "m_labelEventStop";
            this.m_labelEventStop.Size = new System.Drawing.Size(65, 12);
            this.m_labelEventStop.TabIndex = 0;
            this.m_labelEventStop.Text = "EventStop:";
            // 
            // m_buttonTextStyle
            // 
            this.m_buttonTextStyle.Location = new System.Drawing.Point(114, 20);
            this.m_buttonTextStyle.Name = "m_buttonTextStyle";
            this.m_buttonTextStyle.Size = new System.Drawing.Size(65, 23);
            this.m_buttonTextStyle.TabIndex = 1;
            this.m_buttonTextStyle.Type = StyleType.Point;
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
            // ControlNetStyleSettingFindClosestElement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxLineStyleSetting);
            this.Controls.Add(this.m_groupBoxTextStyleSetting);
            this.Controls.Add(this.m_groupBoxPointStyleSetting);
            this.Name = "ControlNetStyleSettingFindClosestElement";
            this.Size = new System.Drawing.Size(457, 177);
            this.m_groupBoxLineStyleSetting.ResumeLayout(false);
            this.m_groupBoxLineStyleSetting.PerformLayout();
            this.m_groupBoxPointStyleSetting.ResumeLayout(false);
            this.m_groupBoxPointStyleSetting.PerformLayout();
            this.m_groupBoxTextStyleSetting.ResumeLayout(false);
            this.m_groupBoxTextStyleSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private UIGroupBox m_groupBoxLineStyleSetting;
        private UILabel m_labelConnectedEdge;
        private ButtonStyle m_buttonConnectedEdgeStyle;
        private UIGroupBox m_groupBoxPointStyleSetting;
        private ButtonStyle m_buttonEventStopStyle;
        private UILabel m_labelEventStop;
        private UILabel m_labelConnectedNode;
        private ButtonStyle m_buttonConnectedNodeStyle;
        private ButtonStyle m_buttonTextStyle;
        private UILabel m_labelText;
        private UIGroupBox m_groupBoxTextStyleSetting;
    }
}
