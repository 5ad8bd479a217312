namespace SuperMap.Desktop
{
    partial class _ControlLayerVectorProperty
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 窗体控件变量
        protected SuperMap.Desktop.UI.UIGroupBox m_GroupBoxVector;
        protected SuperMap.Desktop.UI.UIButton m_buttonDisplayFilter;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxSymbolScale;
        protected SuperMap.Desktop.UI.UITextBox m_textBoxDisplayFilter;
        protected SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinVisibleSize;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxCrossroadOptimized;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxCompleteLineDis;
        protected SuperMap.Desktop.UI.UILabel m_labelZoomSymbolScale;
        protected SuperMap.Desktop.UI.UILabel m_labelDisplayFilter;
        protected SuperMap.Desktop.UI.UILabel m_labelMinVisibleSize;
        protected SuperMap.Desktop.UI.UIButton m_buttonSetJoinItems;
        protected _ComboBoxWithTextBox m_comboBoxWithTextBoxSymbolScale;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxIsAntialias;
        protected SuperMap.Desktop.UI.UILabel m_labelObjectDisplayOrder;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxIsDesc;
        protected SuperMap.Desktop.UI.UIComboBox m_comboBoxObjectDisOrderField;
        protected SuperMap.Desktop.UI.UICheckBox m_checkBoxIsOverlapDisplayed;
        #endregion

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
            this.m_GroupBoxVector = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxIsOverlapDisplayed = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxObjectDisOrderField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxIsDesc = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelObjectDisplayOrder = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsAntialias = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxWithTextBoxSymbolScale = new _ComboBoxWithTextBox();
            this.m_buttonSetJoinItems = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonDisplayFilter = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxSymbolScale = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxDisplayFilter = new SuperMap.Desktop.UI.UITextBox();
            this.m_textBoxMinVisibleSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxCrossroadOptimized = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCompleteLineDis = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelZoomSymbolScale = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDisplayFilter = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinVisibleSize = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxRelateDataset.SuspendLayout();
            this.m_groupBoxVisualControl.SuspendLayout();
            this.m_GroupBoxVector.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxVector
            // 
            this.m_GroupBoxVector.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxVector.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxIsOverlapDisplayed);
            this.m_GroupBoxVector.Controls.Add(this.m_comboBoxObjectDisOrderField);
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxIsDesc);
            this.m_GroupBoxVector.Controls.Add(this.m_labelObjectDisplayOrder);
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxIsAntialias);
            this.m_GroupBoxVector.Controls.Add(this.m_comboBoxWithTextBoxSymbolScale);
            this.m_GroupBoxVector.Controls.Add(this.m_buttonSetJoinItems);
            this.m_GroupBoxVector.Controls.Add(this.m_buttonDisplayFilter);
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxSymbolScale);
            this.m_GroupBoxVector.Controls.Add(this.m_textBoxDisplayFilter);
            this.m_GroupBoxVector.Controls.Add(this.m_textBoxMinVisibleSize);
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxCrossroadOptimized);
            this.m_GroupBoxVector.Controls.Add(this.m_checkBoxCompleteLineDis);
            this.m_GroupBoxVector.Controls.Add(this.m_labelZoomSymbolScale);
            this.m_GroupBoxVector.Controls.Add(this.m_labelDisplayFilter);
            this.m_GroupBoxVector.Controls.Add(this.m_labelMinVisibleSize);
            this.m_GroupBoxVector.Location = new System.Drawing.Point(3, 286);
            this.m_GroupBoxVector.Name = "m_GroupBoxVector";
            this.m_GroupBoxVector.Size = new System.Drawing.Size(275, 280);
            this.m_GroupBoxVector.TabIndex = 15;
            this.m_GroupBoxVector.TabStop = false;
            this.m_GroupBoxVector.Text = "VectorProperty";
            // 
            // m_checkBoxIsOverlapDisplayed
            // 
            this.m_checkBoxIsOverlapDisplayed.AutoSize = true;
            this.m_checkBoxIsOverlapDisplayed.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsOverlapDisplayed.Location = new System.Drawing.Point(8, 64);
            this.m_checkBoxIsOverlapDisplayed.Name = "m_checkBoxIsOverlapDisplayed";
            this.m_checkBoxIsOverlapDisplayed.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxIsOverlapDisplayed.TabIndex = 4;
            this.m_checkBoxIsOverlapDisplayed.Text = "IsOverlapDisplayed";
            this.m_checkBoxIsOverlapDisplayed.UseVisualStyleBackColor = false;
            this.m_checkBoxIsOverlapDisplayed.CheckedChanged += new System.EventHandler(this.m_checkBoxIsOverlapDisplayed_CheckedChanged);
            // 
            // m_comboBoxObjectDisOrderField
            // 
            this.m_comboBoxObjectDisOrderField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxObjectDisOrderField.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxObjectDisOrderField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxObjectDisOrderField.FormattingEnabled = true;
            this.m_comboBoxObjectDisOrderField.Location = new System.Drawing.Point(104, 221);
            this.m_comboBoxObjectDisOrderField.Name = "m_comboBoxObjectDisOrderField";
            this.m_comboBoxObjectDisOrderField.Size = new System.Drawing.Size(163, 20);
            this.m_comboBoxObjectDisOrderField.TabIndex = 14;
            this.m_comboBoxObjectDisOrderField.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxObjectDisOrderField_SelectedIndexChanged);
            // 
            // m_checkBoxIsDesc
            // 
            this.m_checkBoxIsDesc.AutoSize = true;
            this.m_checkBoxIsDesc.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsDesc.Location = new System.Drawing.Point(8, 223);
            this.m_checkBoxIsDesc.Name = "m_checkBoxIsDesc";
            this.m_checkBoxIsDesc.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxIsDesc.TabIndex = 13;
            this.m_checkBoxIsDesc.Text = "IsDesc";
            this.m_checkBoxIsDesc.UseVisualStyleBackColor = false;
            this.m_checkBoxIsDesc.CheckedChanged += new System.EventHandler(this.m_checkBoxIsDesc_CheckedChanged);
            // 
            // m_labelObjectDisplayOrder
            // 
            this.m_labelObjectDisplayOrder.AutoSize = true;
            this.m_labelObjectDisplayOrder.BackColor = System.Drawing.Color.Transparent;
            this.m_labelObjectDisplayOrder.Location = new System.Drawing.Point(6, 198);
            this.m_labelObjectDisplayOrder.Name = "m_labelObjectDisplayOrder";
            this.m_labelObjectDisplayOrder.Size = new System.Drawing.Size(119, 12);
            this.m_labelObjectDisplayOrder.TabIndex = 12;
            this.m_labelObjectDisplayOrder.Text = "ObjectDisplayOrder:";
            // 
            // m_checkBoxIsAntialias
            // 
            this.m_checkBoxIsAntialias.AutoSize = true;
            this.m_checkBoxIsAntialias.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsAntialias.Location = new System.Drawing.Point(145, 42);
            this.m_checkBoxIsAntialias.Name = "m_checkBoxIsAntialias";
            this.m_checkBoxIsAntialias.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxIsAntialias.TabIndex = 3;
            this.m_checkBoxIsAntialias.Text = "IsAntialias";
            this.m_checkBoxIsAntialias.UseVisualStyleBackColor = false;
            this.m_checkBoxIsAntialias.CheckedChanged += new System.EventHandler(this.m_checkBoxIsAntialias_CheckedChanged);
            // 
            // m_comboBoxWithTextBoxSymbolScale
            // 
            this.m_comboBoxWithTextBoxSymbolScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxWithTextBoxSymbolScale.Location = new System.Drawing.Point(119, 85);
            this.m_comboBoxWithTextBoxSymbolScale.Name = "m_comboBoxWithTextBoxSymbolScale";
            this.m_comboBoxWithTextBoxSymbolScale.SelectedIndex = -1;
            this.m_comboBoxWithTextBoxSymbolScale.Size = new System.Drawing.Size(148, 20);
            this.m_comboBoxWithTextBoxSymbolScale.TabIndex = 6;
            // 
            // m_buttonSetJoinItems
            // 
            this.m_buttonSetJoinItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSetJoinItems.Location = new System.Drawing.Point(8, 247);
            this.m_buttonSetJoinItems.Name = "m_buttonSetJoinItems";
            this.m_buttonSetJoinItems.Size = new System.Drawing.Size(259, 25);
            this.m_buttonSetJoinItems.TabIndex = 15;
            this.m_buttonSetJoinItems.Text = "SetJoinItems...";
            this.m_buttonSetJoinItems.UseVisualStyleBackColor = true;
            this.m_buttonSetJoinItems.Click += new System.EventHandler(this.m_buttonSetJoinItems_Click);
            // 
            // m_buttonDisplayFilter
            // 
            this.m_buttonDisplayFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDisplayFilter.Location = new System.Drawing.Point(237, 164);
            this.m_buttonDisplayFilter.Name = "m_buttonDisplayFilter";
            this.m_buttonDisplayFilter.Size = new System.Drawing.Size(30, 21);
            this.m_buttonDisplayFilter.TabIndex = 11;
            this.m_buttonDisplayFilter.Text = "...";
            this.m_buttonDisplayFilter.UseVisualStyleBackColor = true;
            this.m_buttonDisplayFilter.Click += new System.EventHandler(this.m_buttonDisplayFilter_Click);
            // 
            // m_checkBoxSymbolScale
            // 
            this.m_checkBoxSymbolScale.AutoSize = true;
            this.m_checkBoxSymbolScale.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSymbolScale.Location = new System.Drawing.Point(8, 42);
            this.m_checkBoxSymbolScale.Name = "m_checkBoxSymbolScale";
            this.m_checkBoxSymbolScale.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxSymbolScale.TabIndex = 2;
            this.m_checkBoxSymbolScale.Text = "SymbolScale";
            this.m_checkBoxSymbolScale.UseVisualStyleBackColor = false;
            this.m_checkBoxSymbolScale.CheckedChanged += new System.EventHandler(this.m_checkBoxSymbolScale_CheckedChanged);
            // 
            // m_textBoxDisplayFilter
            // 
            this.m_textBoxDisplayFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDisplayFilter.Location = new System.Drawing.Point(8, 165);
            this.m_textBoxDisplayFilter.Name = "m_textBoxDisplayFilter";
            this.m_textBoxDisplayFilter.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxDisplayFilter.TabIndex = 10;
            this.m_textBoxDisplayFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_textBoxDisplayFilter_KeyDown);
            // 
            // m_textBoxMinVisibleSize
            // 
            this.m_textBoxMinVisibleSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinVisibleSize.DecimalDigits = 22;
            this.m_textBoxMinVisibleSize.Location = new System.Drawing.Point(119, 111);
            this.m_textBoxMinVisibleSize.MinValue = 0D;
            this.m_textBoxMinVisibleSize.Name = "m_textBoxMinVisibleSize";
            this.m_textBoxMinVisibleSize.Size = new System.Drawing.Size(148, 21);
            this.m_textBoxMinVisibleSize.TabIndex = 8;
            this.m_textBoxMinVisibleSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxMinVisibleSize.Value = 0D;
            this.m_textBoxMinVisibleSize.TextChanged += new System.EventHandler(this.m_textBoxMinVisibleSize_TextChanged);
            // 
            // m_checkBoxCrossroadOptimized
            // 
            this.m_checkBoxCrossroadOptimized.AutoSize = true;
            this.m_checkBoxCrossroadOptimized.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCrossroadOptimized.Location = new System.Drawing.Point(145, 20);
            this.m_checkBoxCrossroadOptimized.Name = "m_checkBoxCrossroadOptimized";
            this.m_checkBoxCrossroadOptimized.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxCrossroadOptimized.TabIndex = 1;
            this.m_checkBoxCrossroadOptimized.Text = "CrossroadOptimized";
            this.m_checkBoxCrossroadOptimized.UseVisualStyleBackColor = false;
            this.m_checkBoxCrossroadOptimized.CheckedChanged += new System.EventHandler(this.m_checkBoxCrossroadOptimized_CheckedChanged);
            // 
            // m_checkBoxCompleteLineDis
            // 
            this.m_checkBoxCompleteLineDis.AutoSize = true;
            this.m_checkBoxCompleteLineDis.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCompleteLineDis.Location = new System.Drawing.Point(8, 20);
            this.m_checkBoxCompleteLineDis.Name = "m_checkBoxCompleteLineDis";
            this.m_checkBoxCompleteLineDis.Size = new System.Drawing.Size(138, 16);
            this.m_checkBoxCompleteLineDis.TabIndex = 0;
            this.m_checkBoxCompleteLineDis.Text = "CompleteLineDisplay";
            this.m_checkBoxCompleteLineDis.UseVisualStyleBackColor = false;
            this.m_checkBoxCompleteLineDis.CheckedChanged += new System.EventHandler(this.m_checkBoxCompleteLineDis_CheckedChanged);
            // 
            // m_labelZoomSymbolScale
            // 
            this.m_labelZoomSymbolScale.AutoSize = true;
            this.m_labelZoomSymbolScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZoomSymbolScale.Location = new System.Drawing.Point(6, 88);
            this.m_labelZoomSymbolScale.Name = "m_labelZoomSymbolScale";
            this.m_labelZoomSymbolScale.Size = new System.Drawing.Size(101, 12);
            this.m_labelZoomSymbolScale.TabIndex = 5;
            this.m_labelZoomSymbolScale.Text = "ZoomSymbolScale:";
            // 
            // m_labelDisplayFilter
            // 
            this.m_labelDisplayFilter.AutoSize = true;
            this.m_labelDisplayFilter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDisplayFilter.Location = new System.Drawing.Point(6, 140);
            this.m_labelDisplayFilter.Name = "m_labelDisplayFilter";
            this.m_labelDisplayFilter.Size = new System.Drawing.Size(89, 12);
            this.m_labelDisplayFilter.TabIndex = 9;
            this.m_labelDisplayFilter.Text = "DisplayFilter:";
            // 
            // m_labelMinVisibleSize
            // 
            this.m_labelMinVisibleSize.AutoSize = true;
            this.m_labelMinVisibleSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinVisibleSize.Location = new System.Drawing.Point(6, 114);
            this.m_labelMinVisibleSize.Name = "m_labelMinVisibleSize";
            this.m_labelMinVisibleSize.Size = new System.Drawing.Size(95, 12);
            this.m_labelMinVisibleSize.TabIndex = 7;
            this.m_labelMinVisibleSize.Text = "MinVisibleSize:";
            // 
            // _ControlLayerVectorProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_GroupBoxVector);
            this.Name = "_ControlLayerVectorProperty";
            this.Size = new System.Drawing.Size(281, 578);
            this.Controls.SetChildIndex(this.m_groupBoxVisualControl, 0);
            this.Controls.SetChildIndex(this.m_groupBoxRelateDataset, 0);
            this.Controls.SetChildIndex(this.m_GroupBoxVector, 0);
            this.m_groupBoxRelateDataset.ResumeLayout(false);
            this.m_groupBoxRelateDataset.PerformLayout();
            this.m_groupBoxVisualControl.ResumeLayout(false);
            this.m_groupBoxVisualControl.PerformLayout();
            this.m_GroupBoxVector.ResumeLayout(false);
            this.m_GroupBoxVector.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
