namespace SuperMap.Desktop
{
    partial class SlopeAnalystControl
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
            this.m_CheckBoxIsShowText = new SuperMap.Desktop.UI.UICheckBox();
            this.m_GroupBoxDispalySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_panelPickUp = new System.Windows.Forms.Panel();
            this.m_buttonPickUP = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_labelShowSlopInfo = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxColorScheme = new SuperMap.Desktop.UI.ComboBoxColorScheme();
            this.m_LabelDisplayMode = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelOpacity = new SuperMap.Desktop.UI.UILabel();
            this.m_ComboBoxDisplayMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_LabelColorTable = new SuperMap.Desktop.UI.UILabel();
            this.m_TrackBarTextBoxOpacity = new SuperMap.Desktop.UI.UITrackBarTextBox();
            this.m_GroupBoxDispalySetting.SuspendLayout();
            this.m_panelPickUp.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_CheckBoxIsShowText
            // 
            this.m_CheckBoxIsShowText.AutoSize = true;
            this.m_CheckBoxIsShowText.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxIsShowText.Location = new System.Drawing.Point(11, 143);
            this.m_CheckBoxIsShowText.Name = "m_CheckBoxIsShowText";
            this.m_CheckBoxIsShowText.Size = new System.Drawing.Size(84, 16);
            this.m_CheckBoxIsShowText.TabIndex = 1;
            this.m_CheckBoxIsShowText.Text = "IsShowText";
            this.m_CheckBoxIsShowText.UseVisualStyleBackColor = false;
            this.m_CheckBoxIsShowText.Visible = false;
            // 
            // m_GroupBoxDispalySetting
            // 
            this.m_GroupBoxDispalySetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxDispalySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_panelPickUp);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_labelShowSlopInfo);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_comboBoxColorScheme);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_LabelDisplayMode);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_LabelOpacity);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_ComboBoxDisplayMode);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_LabelColorTable);
            this.m_GroupBoxDispalySetting.Controls.Add(this.m_TrackBarTextBoxOpacity);
            this.m_GroupBoxDispalySetting.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxDispalySetting.Name = "m_GroupBoxDispalySetting";
            this.m_GroupBoxDispalySetting.Size = new System.Drawing.Size(284, 134);
            this.m_GroupBoxDispalySetting.TabIndex = 31;
            this.m_GroupBoxDispalySetting.TabStop = false;
            this.m_GroupBoxDispalySetting.Text = "DispalySetting";
            // 
            // m_panelPickUp
            // 
            this.m_panelPickUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelPickUp.Controls.Add(this.m_buttonPickUP);
            this.m_panelPickUp.Location = new System.Drawing.Point(253, 101);
            this.m_panelPickUp.Name = "m_panelPickUp";
            this.m_panelPickUp.Size = new System.Drawing.Size(24, 24);
            this.m_panelPickUp.TabIndex = 28;
            // 
            // m_buttonPickUP
            // 
            this.m_buttonPickUP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonPickUP.Duration = 2000;
            this.m_buttonPickUP.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonPickUP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonPickUP.IsShowTip = true;
            this.m_buttonPickUP.Location = new System.Drawing.Point(0, 0);
            this.m_buttonPickUP.Name = "m_buttonPickUP";
            this.m_buttonPickUP.Offset = new System.Drawing.Point(0, 0);
            this.m_buttonPickUP.Size = new System.Drawing.Size(24, 24);
            this.m_buttonPickUP.TabIndex = 32;
            this.m_buttonPickUP.TipText = "";
            this.m_buttonPickUP.UseVisualStyleBackColor = true;
            this.m_buttonPickUP.Click += new System.EventHandler(this.m_buttonPickUP_Click);
            // 
            // m_labelShowSlopInfo
            // 
            this.m_labelShowSlopInfo.AutoSize = true;
            this.m_labelShowSlopInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_labelShowSlopInfo.Location = new System.Drawing.Point(6, 107);
            this.m_labelShowSlopInfo.Name = "m_labelShowSlopInfo";
            this.m_labelShowSlopInfo.Size = new System.Drawing.Size(77, 12);
            this.m_labelShowSlopInfo.TabIndex = 27;
            this.m_labelShowSlopInfo.Text = "ShowSlopInfo";
            // 
            // m_comboBoxColorScheme
            // 
            this.m_comboBoxColorScheme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxColorScheme.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxColorScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_comboBoxColorScheme.DropDownHeight = 200;
            this.m_comboBoxColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxColorScheme.FormattingEnabled = true;
            this.m_comboBoxColorScheme.IntegralHeight = false;
            this.m_comboBoxColorScheme.Location = new System.Drawing.Point(84, 73);
            this.m_comboBoxColorScheme.MaxDropDownItems = 22;
            this.m_comboBoxColorScheme.Name = "m_comboBoxColorScheme";
            this.m_comboBoxColorScheme.Size = new System.Drawing.Size(193, 22);
            this.m_comboBoxColorScheme.TabIndex = 6;
            // 
            // m_LabelDisplayMode
            // 
            this.m_LabelDisplayMode.AutoSize = true;
            this.m_LabelDisplayMode.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDisplayMode.Location = new System.Drawing.Point(6, 23);
            this.m_LabelDisplayMode.Name = "m_LabelDisplayMode";
            this.m_LabelDisplayMode.Size = new System.Drawing.Size(71, 12);
            this.m_LabelDisplayMode.TabIndex = 13;
            this.m_LabelDisplayMode.Text = "DisplayMode";
            // 
            // m_LabelOpacity
            // 
            this.m_LabelOpacity.AutoSize = true;
            this.m_LabelOpacity.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelOpacity.Location = new System.Drawing.Point(6, 50);
            this.m_LabelOpacity.Name = "m_LabelOpacity";
            this.m_LabelOpacity.Size = new System.Drawing.Size(47, 12);
            this.m_LabelOpacity.TabIndex = 12;
            this.m_LabelOpacity.Text = "Opacity";
            // 
            // m_ComboBoxDisplayMode
            // 
            this.m_ComboBoxDisplayMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ComboBoxDisplayMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_ComboBoxDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDisplayMode.FormattingEnabled = true;
            this.m_ComboBoxDisplayMode.Location = new System.Drawing.Point(84, 20);
            this.m_ComboBoxDisplayMode.Name = "m_ComboBoxDisplayMode";
            this.m_ComboBoxDisplayMode.Size = new System.Drawing.Size(193, 20);
            this.m_ComboBoxDisplayMode.TabIndex = 4;
            // 
            // m_LabelColorTable
            // 
            this.m_LabelColorTable.AutoSize = true;
            this.m_LabelColorTable.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelColorTable.Location = new System.Drawing.Point(6, 76);
            this.m_LabelColorTable.Name = "m_LabelColorTable";
            this.m_LabelColorTable.Size = new System.Drawing.Size(65, 12);
            this.m_LabelColorTable.TabIndex = 26;
            this.m_LabelColorTable.Text = "ColorTable";
            // 
            // m_TrackBarTextBoxOpacity
            // 
            this.m_TrackBarTextBoxOpacity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_TrackBarTextBoxOpacity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_TrackBarTextBoxOpacity.Increment = 1;
            this.m_TrackBarTextBoxOpacity.Location = new System.Drawing.Point(84, 46);
            this.m_TrackBarTextBoxOpacity.MaxValue = 2147483647;
            this.m_TrackBarTextBoxOpacity.MinValue = -2147483648;
            this.m_TrackBarTextBoxOpacity.Name = "m_TrackBarTextBoxOpacity";
            this.m_TrackBarTextBoxOpacity.ReadOnly = false;
            this.m_TrackBarTextBoxOpacity.Size = new System.Drawing.Size(193, 21);
            this.m_TrackBarTextBoxOpacity.TabIndex = 5;
            this.m_TrackBarTextBoxOpacity.Value = 0;
            // 
            // SlopeAnalystControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.m_GroupBoxDispalySetting);
            this.Controls.Add(this.m_CheckBoxIsShowText);
            this.Name = "SlopeAnalystControl";
            this.Size = new System.Drawing.Size(291, 529);
            this.m_GroupBoxDispalySetting.ResumeLayout(false);
            this.m_GroupBoxDispalySetting.PerformLayout();
            this.m_panelPickUp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UI.UICheckBox m_CheckBoxIsShowText;
        private UI.UIGroupBox m_GroupBoxDispalySetting;
        private UI.ComboBoxColorScheme m_comboBoxColorScheme;
        private UI.UILabel m_LabelDisplayMode;
        private UI.UILabel m_LabelOpacity;
        private UI.UIComboBox m_ComboBoxDisplayMode;
        private UI.UILabel m_LabelColorTable;
        private UI.UITrackBarTextBox m_TrackBarTextBoxOpacity;
        private UI.UILabel m_labelShowSlopInfo;
        private System.Windows.Forms.Panel m_panelPickUp;
        private UI.ButtonWithTip m_buttonPickUP;
    }
}
