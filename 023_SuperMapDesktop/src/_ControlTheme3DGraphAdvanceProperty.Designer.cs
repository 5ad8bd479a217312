using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _ControlTheme3DGraphAdvanceProperty
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxLabelInfo;
        private UIButton m_buttonGraphLabelStyle;
        private UIComboBox m_comboBoxGraphLabelFormat;
        private UICheckBox m_checkBoxDisplayLabel;
        private UILabel m_labelGraphLabelFormat;
        private UILabel m_labelGraphLabelStyle;
        private UIGroupBox m_groupBoxLimited;
        private TextBoxNumeric m_numericTextBoxMinSize;
        private TextBoxNumeric m_numericTextBoxMaxSize;
        private UILabel m_labelMaxSize;
        private UILabel m_labelMinSize;
        private UIGroupBox m_groupBoxPie;
        private NumericUpDownAutoPlaces m_numericUpDownStartAngle;
        private UILabel m_labelStartAngle;
        private UIGroupBox m_groupBoxBarStyle;
        private NumericUpDownAutoPlaces m_numericUpDownBarWidth;
        private UILabel m_labelBarWidth;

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
            this.m_groupBoxLabelInfo = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonGraphLabelStyle = new SuperMap.Desktop.UI.UIButton();
            this.m_comboBoxGraphLabelFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_checkBoxDisplayLabel = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelGraphLabelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_labelGraphLabelStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLimited = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericTextBoxMinSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_numericTextBoxMaxSize = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelMaxSize = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMinSize = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPie = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownStartAngle = new SuperMap.Desktop.UI.NumericUpDownAutoPlaces();
            this.m_labelStartAngle = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBarStyle = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_numericUpDownBarWidth = new SuperMap.Desktop.UI.NumericUpDownAutoPlaces();
            this.m_labelBarWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLabelInfo.SuspendLayout();
            this.m_groupBoxLimited.SuspendLayout();
            this.m_groupBoxPie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownStartAngle)).BeginInit();
            this.m_groupBoxBarStyle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBarWidth)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxLabelInfo
            // 
            this.m_groupBoxLabelInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLabelInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLabelInfo.Controls.Add(this.m_buttonGraphLabelStyle);
            this.m_groupBoxLabelInfo.Controls.Add(this.m_comboBoxGraphLabelFormat);
            this.m_groupBoxLabelInfo.Controls.Add(this.m_labelGraphLabelFormat);
            this.m_groupBoxLabelInfo.Controls.Add(this.m_labelGraphLabelStyle);
            this.m_groupBoxLabelInfo.Location = new System.Drawing.Point(3, 75);
            this.m_groupBoxLabelInfo.Name = "m_groupBoxLabelInfo";
            this.m_groupBoxLabelInfo.Size = new System.Drawing.Size(179, 73);
            this.m_groupBoxLabelInfo.TabIndex = 36;
            this.m_groupBoxLabelInfo.TabStop = false;
            // 
            // m_buttonGraphLabelStyle
            // 
            this.m_buttonGraphLabelStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonGraphLabelStyle.Location = new System.Drawing.Point(89, 44);
            this.m_buttonGraphLabelStyle.Name = "m_buttonGraphLabelStyle";
            this.m_buttonGraphLabelStyle.Size = new System.Drawing.Size(84, 21);
            this.m_buttonGraphLabelStyle.TabIndex = 4;
            this.m_buttonGraphLabelStyle.Text = "...";
            this.m_buttonGraphLabelStyle.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxGraphLabelFormat
            // 
            this.m_comboBoxGraphLabelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxGraphLabelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGraphLabelFormat.FormattingEnabled = true;
            this.m_comboBoxGraphLabelFormat.Location = new System.Drawing.Point(89, 21);
            this.m_comboBoxGraphLabelFormat.Name = "m_comboBoxGraphLabelFormat";
            this.m_comboBoxGraphLabelFormat.Size = new System.Drawing.Size(84, 20);
            this.m_comboBoxGraphLabelFormat.TabIndex = 2;
            // 
            // m_checkBoxDisplayLabel
            // 
            this.m_checkBoxDisplayLabel.AutoSize = true;
            this.m_checkBoxDisplayLabel.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxDisplayLabel.Location = new System.Drawing.Point(3, 75);
            this.m_checkBoxDisplayLabel.Name = "m_checkBoxDisplayLabel";
            this.m_checkBoxDisplayLabel.Size = new System.Drawing.Size(132, 16);
            this.m_checkBoxDisplayLabel.TabIndex = 0;
            this.m_checkBoxDisplayLabel.Text = "GraphTextDisplayed";
            this.m_checkBoxDisplayLabel.UseVisualStyleBackColor = true;
            // 
            // m_labelGraphLabelFormat
            // 
            this.m_labelGraphLabelFormat.AutoSize = true;
            this.m_labelGraphLabelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGraphLabelFormat.Location = new System.Drawing.Point(6, 24);
            this.m_labelGraphLabelFormat.Name = "m_labelGraphLabelFormat";
            this.m_labelGraphLabelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelGraphLabelFormat.TabIndex = 1;
            this.m_labelGraphLabelFormat.Text = "LabelFormat:";
            // 
            // m_labelGraphLabelStyle
            // 
            this.m_labelGraphLabelStyle.AutoSize = true;
            this.m_labelGraphLabelStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelGraphLabelStyle.Location = new System.Drawing.Point(6, 48);
            this.m_labelGraphLabelStyle.Name = "m_labelGraphLabelStyle";
            this.m_labelGraphLabelStyle.Size = new System.Drawing.Size(71, 12);
            this.m_labelGraphLabelStyle.TabIndex = 3;
            this.m_labelGraphLabelStyle.Text = "LabelStyle:";
            // 
            // m_groupBoxLimited
            // 
            this.m_groupBoxLimited.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLimited.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLimited.Controls.Add(this.m_numericTextBoxMinSize);
            this.m_groupBoxLimited.Controls.Add(this.m_numericTextBoxMaxSize);
            this.m_groupBoxLimited.Controls.Add(this.m_labelMaxSize);
            this.m_groupBoxLimited.Controls.Add(this.m_labelMinSize);
            this.m_groupBoxLimited.Location = new System.Drawing.Point(4, 4);
            this.m_groupBoxLimited.Name = "m_groupBoxLimited";
            this.m_groupBoxLimited.Size = new System.Drawing.Size(179, 69);
            this.m_groupBoxLimited.TabIndex = 35;
            this.m_groupBoxLimited.TabStop = false;
            this.m_groupBoxLimited.Text = "SizeLimited";
            // 
            // m_numericTextBoxMinSize
            // 
            this.m_numericTextBoxMinSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxMinSize.Value = 0;
            this.m_numericTextBoxMinSize.Location = new System.Drawing.Point(89, 40);
            this.m_numericTextBoxMinSize.Name = "m_numericTextBoxMinSize";
            this.m_numericTextBoxMinSize.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxMinSize.ShowErrorTip = true;
            this.m_numericTextBoxMinSize.Size = new System.Drawing.Size(84, 21);
            this.m_numericTextBoxMinSize.TabIndex = 3;
            this.m_numericTextBoxMinSize.Text = "";
            this.m_numericTextBoxMinSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_numericTextBoxMaxSize
            // 
            this.m_numericTextBoxMaxSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericTextBoxMaxSize.Value = 0;
            this.m_numericTextBoxMaxSize.Location = new System.Drawing.Point(89, 16);
            this.m_numericTextBoxMaxSize.Name = "m_numericTextBoxMaxSize";
            this.m_numericTextBoxMaxSize.NeedLimitDecimalDigits = false;
            this.m_numericTextBoxMaxSize.ShowErrorTip = true;
            this.m_numericTextBoxMaxSize.Size = new System.Drawing.Size(84, 21);
            this.m_numericTextBoxMaxSize.TabIndex = 1;
            this.m_numericTextBoxMaxSize.Text = "";
            this.m_numericTextBoxMaxSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelMaxSize
            // 
            this.m_labelMaxSize.AutoSize = true;
            this.m_labelMaxSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMaxSize.Location = new System.Drawing.Point(6, 19);
            this.m_labelMaxSize.Name = "m_labelMaxSize";
            this.m_labelMaxSize.Size = new System.Drawing.Size(83, 12);
            this.m_labelMaxSize.TabIndex = 0;
            this.m_labelMaxSize.Text = "MaxGraphSize:";
            // 
            // m_labelMinSize
            // 
            this.m_labelMinSize.AutoSize = true;
            this.m_labelMinSize.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMinSize.Location = new System.Drawing.Point(6, 43);
            this.m_labelMinSize.Name = "m_labelMinSize";
            this.m_labelMinSize.Size = new System.Drawing.Size(83, 12);
            this.m_labelMinSize.TabIndex = 2;
            this.m_labelMinSize.Text = "MinGraphSize:";
            // 
            // m_groupBoxPie
            // 
            this.m_groupBoxPie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxPie.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPie.Controls.Add(this.m_numericUpDownStartAngle);
            this.m_groupBoxPie.Controls.Add(this.m_labelStartAngle);
            this.m_groupBoxPie.Location = new System.Drawing.Point(3, 196);
            this.m_groupBoxPie.Name = "m_groupBoxPie";
            this.m_groupBoxPie.Size = new System.Drawing.Size(180, 46);
            this.m_groupBoxPie.TabIndex = 39;
            this.m_groupBoxPie.TabStop = false;
            this.m_groupBoxPie.Text = "Pie";
            // 
            // m_numericUpDownStartAngle
            // 
            this.m_numericUpDownStartAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownStartAngle.Location = new System.Drawing.Point(90, 16);
            this.m_numericUpDownStartAngle.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.m_numericUpDownStartAngle.Name = "m_numericUpDownStartAngle";
            this.m_numericUpDownStartAngle.Size = new System.Drawing.Size(84, 21);
            this.m_numericUpDownStartAngle.TabIndex = 1;
            // 
            // m_labelStartAngle
            // 
            this.m_labelStartAngle.AutoSize = true;
            this.m_labelStartAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartAngle.Location = new System.Drawing.Point(6, 19);
            this.m_labelStartAngle.Name = "m_labelStartAngle";
            this.m_labelStartAngle.Size = new System.Drawing.Size(71, 12);
            this.m_labelStartAngle.TabIndex = 0;
            this.m_labelStartAngle.Text = "StartAngle:";
            // 
            // m_groupBoxBarStyle
            // 
            this.m_groupBoxBarStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxBarStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBarStyle.Controls.Add(this.m_numericUpDownBarWidth);
            this.m_groupBoxBarStyle.Controls.Add(this.m_labelBarWidth);
            this.m_groupBoxBarStyle.Location = new System.Drawing.Point(3, 149);
            this.m_groupBoxBarStyle.Name = "m_groupBoxBarStyle";
            this.m_groupBoxBarStyle.Size = new System.Drawing.Size(180, 46);
            this.m_groupBoxBarStyle.TabIndex = 38;
            this.m_groupBoxBarStyle.TabStop = false;
            this.m_groupBoxBarStyle.Text = "BarStyle";
            // 
            // m_numericUpDownBarWidth
            // 
            this.m_numericUpDownBarWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownBarWidth.Location = new System.Drawing.Point(90, 16);
            this.m_numericUpDownBarWidth.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.m_numericUpDownBarWidth.Name = "m_numericUpDownBarWidth";
            this.m_numericUpDownBarWidth.Size = new System.Drawing.Size(84, 21);
            this.m_numericUpDownBarWidth.TabIndex = 1;
            // 
            // m_labelBarWidth
            // 
            this.m_labelBarWidth.AutoSize = true;
            this.m_labelBarWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBarWidth.Location = new System.Drawing.Point(6, 19);
            this.m_labelBarWidth.Name = "m_labelBarWidth";
            this.m_labelBarWidth.Size = new System.Drawing.Size(59, 12);
            this.m_labelBarWidth.TabIndex = 0;
            this.m_labelBarWidth.Text = "BarWidth:";
            // 
            // _ControlTheme3DGraphAdvanceProperty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_groupBoxPie);
            this.Controls.Add(this.m_groupBoxBarStyle);
            this.Controls.Add(this.m_checkBoxDisplayLabel);
            this.Controls.Add(this.m_groupBoxLabelInfo);
            this.Controls.Add(this.m_groupBoxLimited);
            this.Name = "_ControlTheme3DGraphAdvanceProperty";
            this.Size = new System.Drawing.Size(186, 462);
            this.m_groupBoxLabelInfo.ResumeLayout(false);
            this.m_groupBoxLabelInfo.PerformLayout();
            this.m_groupBoxLimited.ResumeLayout(false);
            this.m_groupBoxLimited.PerformLayout();
            this.m_groupBoxPie.ResumeLayout(false);
            this.m_groupBoxPie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownStartAngle)).EndInit();
            this.m_groupBoxBarStyle.ResumeLayout(false);
            this.m_groupBoxBarStyle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBarWidth)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
