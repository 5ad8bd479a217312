using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop.UI
{
    public partial class GeoCompoundPropertyVertexControl : GeometryPropertyControlBase
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UITextBox m_textBoxTotalNodeCount;
        private UITextBox m_textBoxPartCount;
        private UILabel m_labelTotalNodeCount;
        private UILabel m_labelPartCount;
        private System.Windows.Forms.Panel m_panelCurrentPart;
        private UILabel m_labelGeometryType;
        private UITextBox m_textBoxGeometryType;
        private UIButton m_buttonSelectCurrentPart;
        private UIGroupBox m_groupBoxCurrentPart;
        private UILabel m_labelCurrentPart;
        private GeoCompound m_currentGeoCompound;
        private System.Windows.Forms.ToolStripControlHost m_treeViewHost;
        private System.Windows.Forms.ToolStripDropDown m_dropDown;
        private System.Windows.Forms.TreeView m_treeViewGeometryPart;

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
            this.m_textBoxTotalNodeCount = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxPartCount = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelTotalNodeCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPartCount = new SuperMap.Desktop.UI.UILabel();
            this.m_panelCurrentPart = new System.Windows.Forms.Panel();
            this.m_labelGeometryType = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxGeometryType = new SuperMap.Desktop.UI.UITextBox();
            this.m_buttonSelectCurrentPart = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxCurrentPart = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelCurrentPart = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            // 
            // m_textBoxTotalNodeCount
            // 
            this.m_textBoxTotalNodeCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTotalNodeCount.Information = "";
            this.m_textBoxTotalNodeCount.Location = new System.Drawing.Point(116, 43);
            this.m_textBoxTotalNodeCount.Name = "m_textBoxTotalNodeCount";
            this.m_textBoxTotalNodeCount.ReadOnly = true;
            this.m_textBoxTotalNodeCount.Size = new System.Drawing.Size(83, 21);
            this.m_textBoxTotalNodeCount.TabIndex = 5;
            // 
            // m_textBoxPartCount
            // 
            this.m_textBoxPartCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxPartCount.Information = "";
            this.m_textBoxPartCount.Location = new System.Drawing.Point(116, 16);
            this.m_textBoxPartCount.Name = "m_textBoxPartCount";
            this.m_textBoxPartCount.ReadOnly = true;
            this.m_textBoxPartCount.Size = new System.Drawing.Size(83, 21);
            this.m_textBoxPartCount.TabIndex = 1;
            // 
            // m_labelTotalNodeCount
            // 
            this.m_labelTotalNodeCount.AutoSize = true;
            this.m_labelTotalNodeCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalNodeCount.Location = new System.Drawing.Point(15, 46);
            this.m_labelTotalNodeCount.Name = "m_labelTotalNodeCount";
            this.m_labelTotalNodeCount.Size = new System.Drawing.Size(95, 12);
            this.m_labelTotalNodeCount.TabIndex = 4;
            this.m_labelTotalNodeCount.Text = "totalNodeCount:";
            // 
            // m_labelPartCount
            // 
            this.m_labelPartCount.AutoSize = true;
            this.m_labelPartCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPartCount.Location = new System.Drawing.Point(15, 19);
            this.m_labelPartCount.Name = "m_labelPartCount";
            this.m_labelPartCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelPartCount.TabIndex = 0;
            this.m_labelPartCount.Text = "partCount:";
            // 
            // m_panelCurrentPart
            // 
            this.m_panelCurrentPart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelCurrentPart.AutoScroll = true;
            this.m_panelCurrentPart.Location = new System.Drawing.Point(17, 98);
            this.m_panelCurrentPart.Name = "m_panelCurrentPart";
            this.m_panelCurrentPart.Size = new System.Drawing.Size(468, 390);
            this.m_panelCurrentPart.TabIndex = 22;
            this.m_panelCurrentPart.Visible = false;
            // 
            // m_labelGeometryType
            // 
            this.m_labelGeometryType.AutoSize = true;
            this.m_labelGeometryType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGeometryType.Location = new System.Drawing.Point(282, 20);
            this.m_labelGeometryType.Name = "m_labelGeometryType";
            this.m_labelGeometryType.Size = new System.Drawing.Size(83, 12);
            this.m_labelGeometryType.TabIndex = 2;
            this.m_labelGeometryType.Text = "geometryType:";
            // 
            // m_textBoxGeometryType
            // 
            this.m_textBoxGeometryType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxGeometryType.Information = "";
            this.m_textBoxGeometryType.Location = new System.Drawing.Point(371, 17);
            this.m_textBoxGeometryType.Name = "m_textBoxGeometryType";
            this.m_textBoxGeometryType.ReadOnly = true;
            this.m_textBoxGeometryType.Size = new System.Drawing.Size(102, 21);
            this.m_textBoxGeometryType.TabIndex = 3;
            // 
            // m_buttonSelectCurrentPart
            // 
            this.m_buttonSelectCurrentPart.Location = new System.Drawing.Point(284, 44);
            this.m_buttonSelectCurrentPart.Name = "m_buttonSelectCurrentPart";
            this.m_buttonSelectCurrentPart.Size = new System.Drawing.Size(189, 21);
            this.m_buttonSelectCurrentPart.TabIndex = 6;
            this.m_buttonSelectCurrentPart.Text = "selectCurrentPart";
            this.m_buttonSelectCurrentPart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.m_buttonSelectCurrentPart.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxCurrentPart
            // 
            this.m_groupBoxCurrentPart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxCurrentPart.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxCurrentPart.Location = new System.Drawing.Point(17, 82);
            this.m_groupBoxCurrentPart.Name = "m_groupBoxCurrentPart";
            this.m_groupBoxCurrentPart.Size = new System.Drawing.Size(468, 406);
            this.m_groupBoxCurrentPart.TabIndex = 0;
            this.m_groupBoxCurrentPart.TabStop = false;
            // 
            // m_labelCurrentPart
            // 
            this.m_labelCurrentPart.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_labelCurrentPart.AutoSize = true;
            this.m_labelCurrentPart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentPart.Location = new System.Drawing.Point(206, 82);
            this.m_labelCurrentPart.Name = "m_labelCurrentPart";
            this.m_labelCurrentPart.Size = new System.Drawing.Size(95, 12);
            this.m_labelCurrentPart.TabIndex = 0;
            this.m_labelCurrentPart.Text = "CurrentPartInfo";
            this.m_labelCurrentPart.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // GeoCompoundPropertyVertexControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_labelCurrentPart);
            this.Controls.Add(this.m_groupBoxCurrentPart);
            this.Controls.Add(this.m_buttonSelectCurrentPart);
            this.Controls.Add(this.m_textBoxGeometryType);
            this.Controls.Add(this.m_labelGeometryType);
            this.Controls.Add(this.m_panelCurrentPart);
            this.Controls.Add(this.m_textBoxTotalNodeCount);
            this.Controls.Add(this.m_textBoxPartCount);
            this.Controls.Add(this.m_labelTotalNodeCount);
            this.Controls.Add(this.m_labelPartCount);
            this.Name = "GeoCompoundPropertyVertexControl";
            this.Size = new System.Drawing.Size(501, 491);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
