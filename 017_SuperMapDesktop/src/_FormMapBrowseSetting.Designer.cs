// 此代码由工具生成。
//     运行时版本:2.0.50727.3053
//
// 对此文件的更改可能会导致不正确的行为，并且如果
// 重新生成代码，这些更改将会丢失。
// </auto-generated>
//------------------------------------------------------------------------------
namespace SuperMap.Desktop {
	using System.Drawing;
	using System.Windows.Forms;
	using SuperMap.UI;
	using SuperMap.Mapping;
	using SuperMap.Data;
	using GeometryType = SuperMap.Data.GeometryType;
    
    
    public partial class _FormMapBrowseSetting {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRollingWheelWithoutDelay;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSelectionTolerance;
        private SuperMap.Desktop.UI.UILabel m_labelSelectionTolerance;
        private SuperMap.Desktop.UI.UIButton m_buttonSnapSetting;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxSelectionMode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMarginPan;
        private SuperMap.Desktop.UI.UILabel m_labelSelectionMode;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxIsRefreshAtTracked;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxRefreshInvalidArea;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowNavigationBar;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxRollingWheelWithoutDelay = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSelectionTolerance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSelectionTolerance = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonSnapSetting = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxSelectionMode = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxMarginPan = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSelectionMode = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxIsRefreshAtTracked = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxRefreshInvalidArea = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxShowNavigationBar = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_buttonOK.Location = new System.Drawing.Point(110, 164);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 10;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(191, 164);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 11;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxRollingWheelWithoutDelay
            // 
            this.m_checkBoxRollingWheelWithoutDelay.AutoSize = true;
            this.m_checkBoxRollingWheelWithoutDelay.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRollingWheelWithoutDelay.Location = new System.Drawing.Point(12, 12);
            this.m_checkBoxRollingWheelWithoutDelay.Name = "m_checkBoxRollingWheelWithoutDelay";
            this.m_checkBoxRollingWheelWithoutDelay.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxRollingWheelWithoutDelay.TabIndex = 0;
            this.m_checkBoxRollingWheelWithoutDelay.Text = "RollWheelDelay";
            this.m_checkBoxRollingWheelWithoutDelay.UseVisualStyleBackColor = false;
            // 
            // m_textBoxSelectionTolerance
            // 
            this.m_textBoxSelectionTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSelectionTolerance.DecimalDigits = 22;
            this.m_textBoxSelectionTolerance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxSelectionTolerance.Location = new System.Drawing.Point(90, 104);
            this.m_textBoxSelectionTolerance.MinValue = 0;
            this.m_textBoxSelectionTolerance.Name = "m_textBoxSelectionTolerance";
            this.m_textBoxSelectionTolerance.Size = new System.Drawing.Size(176, 21);
            this.m_textBoxSelectionTolerance.TabIndex = 8;
            this.m_textBoxSelectionTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSelectionTolerance.Value = 0;
            // 
            // m_labelSelectionTolerance
            // 
            this.m_labelSelectionTolerance.AutoSize = true;
            this.m_labelSelectionTolerance.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSelectionTolerance.Location = new System.Drawing.Point(12, 108);
            this.m_labelSelectionTolerance.Name = "m_labelSelectionTolerance";
            this.m_labelSelectionTolerance.Size = new System.Drawing.Size(65, 12);
            this.m_labelSelectionTolerance.TabIndex = 7;
            this.m_labelSelectionTolerance.Text = "Tolerance:";
            // 
            // m_buttonSnapSetting
            // 
            this.m_buttonSnapSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonSnapSetting.Location = new System.Drawing.Point(12, 131);
            this.m_buttonSnapSetting.Name = "m_buttonSnapSetting";
            this.m_buttonSnapSetting.Size = new System.Drawing.Size(254, 23);
            this.m_buttonSnapSetting.TabIndex = 9;
            this.m_buttonSnapSetting.Text = "SnapSetting";
            this.m_buttonSnapSetting.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxSelectionMode
            // 
            this.m_comboBoxSelectionMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSelectionMode.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSelectionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSelectionMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxSelectionMode.FormattingEnabled = true;
            this.m_comboBoxSelectionMode.Location = new System.Drawing.Point(90, 78);
            this.m_comboBoxSelectionMode.Name = "m_comboBoxSelectionMode";
            this.m_comboBoxSelectionMode.Size = new System.Drawing.Size(176, 20);
            this.m_comboBoxSelectionMode.TabIndex = 6;
            // 
            // m_checkBoxMarginPan
            // 
            this.m_checkBoxMarginPan.AutoSize = true;
            this.m_checkBoxMarginPan.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxMarginPan.Location = new System.Drawing.Point(140, 12);
            this.m_checkBoxMarginPan.Name = "m_checkBoxMarginPan";
            this.m_checkBoxMarginPan.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxMarginPan.TabIndex = 1;
            this.m_checkBoxMarginPan.Text = "MarginPan";
            this.m_checkBoxMarginPan.UseVisualStyleBackColor = false;
            // 
            // m_labelSelectionMode
            // 
            this.m_labelSelectionMode.AutoSize = true;
            this.m_labelSelectionMode.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSelectionMode.Location = new System.Drawing.Point(12, 82);
            this.m_labelSelectionMode.Name = "m_labelSelectionMode";
            this.m_labelSelectionMode.Size = new System.Drawing.Size(71, 12);
            this.m_labelSelectionMode.TabIndex = 5;
            this.m_labelSelectionMode.Text = "SelectMode:";
            // 
            // m_checkBoxIsRefreshAtTracked
            // 
            this.m_checkBoxIsRefreshAtTracked.AutoSize = true;
            this.m_checkBoxIsRefreshAtTracked.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIsRefreshAtTracked.Location = new System.Drawing.Point(12, 56);
            this.m_checkBoxIsRefreshAtTracked.Name = "m_checkBoxIsRefreshAtTracked";
            this.m_checkBoxIsRefreshAtTracked.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxIsRefreshAtTracked.TabIndex = 4;
            this.m_checkBoxIsRefreshAtTracked.Text = "RefreshAtTracked";
            this.m_checkBoxIsRefreshAtTracked.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxRefreshInvalidArea
            // 
            this.m_checkBoxRefreshInvalidArea.AutoSize = true;
            this.m_checkBoxRefreshInvalidArea.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxRefreshInvalidArea.Location = new System.Drawing.Point(140, 34);
            this.m_checkBoxRefreshInvalidArea.Name = "m_checkBoxRefreshInvalidArea";
            this.m_checkBoxRefreshInvalidArea.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxRefreshInvalidArea.TabIndex = 3;
            this.m_checkBoxRefreshInvalidArea.Text = "RefreshInvalidArea";
            this.m_checkBoxRefreshInvalidArea.UseVisualStyleBackColor = false;
            // 
            // m_checkBoxShowNavigationBar
            // 
            this.m_checkBoxShowNavigationBar.AutoSize = true;
            this.m_checkBoxShowNavigationBar.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowNavigationBar.Location = new System.Drawing.Point(12, 34);
            this.m_checkBoxShowNavigationBar.Name = "m_checkBoxShowNavigationBar";
            this.m_checkBoxShowNavigationBar.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxShowNavigationBar.TabIndex = 2;
            this.m_checkBoxShowNavigationBar.Text = "ShowNavigation";
            this.m_checkBoxShowNavigationBar.UseVisualStyleBackColor = false;
            // 
            // _FormMapBrowseSetting
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(278, 197);
            this.Controls.Add(this.m_checkBoxIsRefreshAtTracked);
            this.Controls.Add(this.m_checkBoxRefreshInvalidArea);
            this.Controls.Add(this.m_checkBoxShowNavigationBar);
            this.Controls.Add(this.m_checkBoxRollingWheelWithoutDelay);
            this.Controls.Add(this.m_textBoxSelectionTolerance);
            this.Controls.Add(this.m_labelSelectionTolerance);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonSnapSetting);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_comboBoxSelectionMode);
            this.Controls.Add(this.m_labelSelectionMode);
            this.Controls.Add(this.m_checkBoxMarginPan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormMapBrowseSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormMapBrowseSetting";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
