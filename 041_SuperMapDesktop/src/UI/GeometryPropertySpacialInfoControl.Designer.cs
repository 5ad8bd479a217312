using static SuperMap.Desktop.CommonToolkit;
#pragma warning disable 1591
namespace SuperMap.Desktop.UI
{
    partial class GeometryPropertySpacialInfoControl
    {
       
        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            m_groupBoxInfo = new UIGroupBox();
            m_comboBoxAreaUnit = new UIComboBox();
            m_comboBoxGirthUnit = new UIComboBox();
            m_comboBoxLengthUnit = new UIComboBox();
            m_textBoxElementArea = new TextBoxNumeric();
            m_textBoxElementLength = new TextBoxNumeric();
            m_labelArea = new UILabel();
            m_textBoxElementGirth = new TextBoxNumeric();
            m_labelLength = new UILabel();
            m_labelPerimeter = new UILabel();
            m_textBoxElementType = new UITextBox();
            m_labelType = new UILabel();
            m_groupBoxBounds = new UIGroupBox();
            m_textBoxRight = new TextBoxNumeric();
            m_textBoxBottom = new TextBoxNumeric();
            m_labelRight = new UILabel();
            m_textBoxLeft = new TextBoxNumeric();
            m_labelBottom = new UILabel();
            m_labelLeft = new UILabel();
            m_textBoxTop = new TextBoxNumeric();
            m_labelTop = new UILabel();
            m_groupBoxInfo.SuspendLayout();
            m_groupBoxBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxInfo
            // 
            this.m_groupBoxInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxInfo.Controls.Add(this.m_comboBoxAreaUnit);
            this.m_groupBoxInfo.Controls.Add(this.m_comboBoxGirthUnit);
            this.m_groupBoxInfo.Controls.Add(this.m_comboBoxLengthUnit);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxElementArea);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxElementLength);
            this.m_groupBoxInfo.Controls.Add(this.m_labelArea);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxElementGirth);
            this.m_groupBoxInfo.Controls.Add(this.m_labelLength);
            this.m_groupBoxInfo.Controls.Add(this.m_labelPerimeter);
            this.m_groupBoxInfo.Controls.Add(this.m_textBoxElementType);
            this.m_groupBoxInfo.Controls.Add(this.m_labelType);
            this.m_groupBoxInfo.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxInfo.Name = "m_groupBoxInfo";
            this.m_groupBoxInfo.Size = new System.Drawing.Size(324, 136);
            this.m_groupBoxInfo.TabIndex = 0;
            this.m_groupBoxInfo.TabStop = false;
            this.m_groupBoxInfo.Text = "info";
            // 
            // m_comboBoxAreaUnit
            // 
            this.m_comboBoxAreaUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxAreaUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxAreaUnit.FormattingEnabled = true;
            this.m_comboBoxAreaUnit.Location = new System.Drawing.Point(224, 102);
            this.m_comboBoxAreaUnit.Name = "m_comboBoxAreaUnit";
            this.m_comboBoxAreaUnit.Size = new System.Drawing.Size(94, 20);
            this.m_comboBoxAreaUnit.TabIndex = 10;
            this.m_comboBoxAreaUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxAreaUnit_SelectedIndexChanged);
            // 
            // m_comboBoxGirthUnit
            // 
            this.m_comboBoxGirthUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxGirthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxGirthUnit.FormattingEnabled = true;
            this.m_comboBoxGirthUnit.Location = new System.Drawing.Point(224, 74);
            this.m_comboBoxGirthUnit.Name = "m_comboBoxGirthUnit";
            this.m_comboBoxGirthUnit.Size = new System.Drawing.Size(94, 20);
            this.m_comboBoxGirthUnit.TabIndex = 7;
            this.m_comboBoxGirthUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxGirthUnit_SelectedIndexChanged);
            // 
            // m_comboBoxLengthUnit
            // 
            this.m_comboBoxLengthUnit.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxLengthUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLengthUnit.FormattingEnabled = true;
            this.m_comboBoxLengthUnit.Location = new System.Drawing.Point(224, 47);
            this.m_comboBoxLengthUnit.Name = "m_comboBoxLengthUnit";
            this.m_comboBoxLengthUnit.Size = new System.Drawing.Size(94, 20);
            this.m_comboBoxLengthUnit.TabIndex = 4;
            this.m_comboBoxLengthUnit.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLengthUnit_SelectedIndexChanged);
            // 
            // m_textBoxElementArea
            // 
            this.m_textBoxElementArea.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxElementArea.DecimalDigits = 22;
            this.m_textBoxElementArea.Location = new System.Drawing.Point(97, 102);
            this.m_textBoxElementArea.Name = "m_textBoxElementArea";
            this.m_textBoxElementArea.ReadOnly = true;
            this.m_textBoxElementArea.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxElementArea.TabIndex = 9;
            this.m_textBoxElementArea.Text = "";
            this.m_textBoxElementArea.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxElementArea.Value = 0;
            // 
            // m_textBoxElementLength
            // 
            this.m_textBoxElementLength.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxElementLength.DecimalDigits = 22;
            this.m_textBoxElementLength.Location = new System.Drawing.Point(97, 47);
            this.m_textBoxElementLength.Name = "m_textBoxElementLength";
            this.m_textBoxElementLength.ReadOnly = true;
            this.m_textBoxElementLength.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxElementLength.TabIndex = 3;
            this.m_textBoxElementLength.Text = "";
            this.m_textBoxElementLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxElementLength.Value = 0;
            // 
            // m_labelArea
            // 
            this.m_labelArea.AutoSize = true;
            this.m_labelArea.BackColor = System.Drawing.Color.Transparent;
            this.m_labelArea.Location = new System.Drawing.Point(8, 105);
            this.m_labelArea.Name = "m_labelArea";
            this.m_labelArea.Size = new System.Drawing.Size(35, 12);
            this.m_labelArea.TabIndex = 8;
            this.m_labelArea.Text = "area:";
            // 
            // m_textBoxElementGirth
            // 
            this.m_textBoxElementGirth.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxElementGirth.DecimalDigits = 22;
            this.m_textBoxElementGirth.Location = new System.Drawing.Point(97, 74);
            this.m_textBoxElementGirth.Name = "m_textBoxElementGirth";
            this.m_textBoxElementGirth.ReadOnly = true;
            this.m_textBoxElementGirth.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxElementGirth.TabIndex = 6;
            this.m_textBoxElementGirth.Text = "";
            this.m_textBoxElementGirth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxElementGirth.Value = 0;
            // 
            // m_labelLength
            // 
            this.m_labelLength.AutoSize = true;
            this.m_labelLength.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLength.Location = new System.Drawing.Point(8, 50);
            this.m_labelLength.Name = "m_labelLength";
            this.m_labelLength.Size = new System.Drawing.Size(47, 12);
            this.m_labelLength.TabIndex = 2;
            this.m_labelLength.Text = "length:";
            // 
            // m_labelPerimeter
            // 
            this.m_labelPerimeter.AutoSize = true;
            this.m_labelPerimeter.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPerimeter.Location = new System.Drawing.Point(8, 78);
            this.m_labelPerimeter.Name = "m_labelPerimeter";
            this.m_labelPerimeter.Size = new System.Drawing.Size(65, 12);
            this.m_labelPerimeter.TabIndex = 5;
            this.m_labelPerimeter.Text = "perimeter:";
            // 
            // m_textBoxElementType
            // 
            this.m_textBoxElementType.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxElementType.Location = new System.Drawing.Point(97, 20);
            this.m_textBoxElementType.Name = "m_textBoxElementType";
            this.m_textBoxElementType.ReadOnly = true;
            this.m_textBoxElementType.Size = new System.Drawing.Size(121, 21);
            this.m_textBoxElementType.TabIndex = 1;
            // 
            // m_labelType
            // 
            this.m_labelType.AutoSize = true;
            this.m_labelType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelType.Location = new System.Drawing.Point(9, 23);
            this.m_labelType.Name = "m_labelType";
            this.m_labelType.Size = new System.Drawing.Size(83, 12);
            this.m_labelType.TabIndex = 0;
            this.m_labelType.Text = "geometryType:";
            // 
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxTop);
            this.m_groupBoxBounds.Controls.Add(this.m_labelTop);
            this.m_groupBoxBounds.Location = new System.Drawing.Point(333, 3);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(178, 136);
            this.m_groupBoxBounds.TabIndex = 1;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "bounds";
            // 
            // m_textBoxRight
            // 
            this.m_textBoxRight.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRight.DecimalDigits = 22;
            this.m_textBoxRight.Location = new System.Drawing.Point(62, 74);
            this.m_textBoxRight.Name = "m_textBoxRight";
            this.m_textBoxRight.ReadOnly = true;
            this.m_textBoxRight.Size = new System.Drawing.Size(110, 21);
            this.m_textBoxRight.TabIndex = 5;
            this.m_textBoxRight.Text = "";
            this.m_textBoxRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRight.Value = 0;
            // 
            // m_textBoxBottom
            // 
            this.m_textBoxBottom.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxBottom.DecimalDigits = 22;
            this.m_textBoxBottom.Location = new System.Drawing.Point(62, 102);
            this.m_textBoxBottom.Name = "m_textBoxBottom";
            this.m_textBoxBottom.ReadOnly = true;
            this.m_textBoxBottom.Size = new System.Drawing.Size(110, 21);
            this.m_textBoxBottom.TabIndex = 7;
            this.m_textBoxBottom.Text = "";
            this.m_textBoxBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBottom.Value = 0;
            // 
            // m_labelRight
            // 
            this.m_labelRight.AutoSize = true;
            this.m_labelRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRight.Location = new System.Drawing.Point(9, 77);
            this.m_labelRight.Name = "m_labelRight";
            this.m_labelRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelRight.TabIndex = 4;
            this.m_labelRight.Text = "right:";
            // 
            // m_textBoxLeft
            // 
            this.m_textBoxLeft.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxLeft.DecimalDigits = 22;
            this.m_textBoxLeft.Location = new System.Drawing.Point(62, 20);
            this.m_textBoxLeft.Name = "m_textBoxLeft";
            this.m_textBoxLeft.ReadOnly = true;
            this.m_textBoxLeft.Size = new System.Drawing.Size(110, 21);
            this.m_textBoxLeft.TabIndex = 1;
            this.m_textBoxLeft.Text = "";
            this.m_textBoxLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxLeft.Value = 0;
            // 
            // m_labelBottom
            // 
            this.m_labelBottom.AutoSize = true;
            this.m_labelBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottom.Location = new System.Drawing.Point(9, 105);
            this.m_labelBottom.Name = "m_labelBottom";
            this.m_labelBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottom.TabIndex = 6;
            this.m_labelBottom.Text = "bottom:";
            // 
            // m_labelLeft
            // 
            this.m_labelLeft.AutoSize = true;
            this.m_labelLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeft.Location = new System.Drawing.Point(9, 23);
            this.m_labelLeft.Name = "m_labelLeft";
            this.m_labelLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeft.TabIndex = 0;
            this.m_labelLeft.Text = "left:";
            // 
            // m_textBoxTop
            // 
            this.m_textBoxTop.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxTop.DecimalDigits = 22;
            this.m_textBoxTop.Location = new System.Drawing.Point(62, 46);
            this.m_textBoxTop.Name = "m_textBoxTop";
            this.m_textBoxTop.ReadOnly = true;
            this.m_textBoxTop.Size = new System.Drawing.Size(110, 21);
            this.m_textBoxTop.TabIndex = 3;
            this.m_textBoxTop.Text = "";
            this.m_textBoxTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTop.Value = 0;
            // 
            // m_labelTop
            // 
            this.m_labelTop.AutoSize = true;
            this.m_labelTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTop.Location = new System.Drawing.Point(9, 50);
            this.m_labelTop.Name = "m_labelTop";
            this.m_labelTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelTop.TabIndex = 2;
            this.m_labelTop.Text = "top:";
            // 
            // GeometryPropertySpacialInfoControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_groupBoxBounds);
            this.Controls.Add(this.m_groupBoxInfo);
            this.Name = "GeometryPropertySpacialInfoControl";
            this.Size = new System.Drawing.Size(514, 144);
            this.m_groupBoxInfo.ResumeLayout(false);
            this.m_groupBoxInfo.PerformLayout();
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private UIGroupBox m_groupBoxInfo;
        private UIComboBox m_comboBoxAreaUnit;
        private UIComboBox m_comboBoxGirthUnit;
        private UIComboBox m_comboBoxLengthUnit;
        private TextBoxNumeric m_textBoxElementArea;
        private TextBoxNumeric m_textBoxElementLength;
        private UILabel m_labelArea;
        private TextBoxNumeric m_textBoxElementGirth;
        private UILabel m_labelLength;
        private UILabel m_labelPerimeter;
        private UITextBox m_textBoxElementType;
        private UILabel m_labelType;
        private UIGroupBox m_groupBoxBounds;
        private TextBoxNumeric m_textBoxRight;
        private TextBoxNumeric m_textBoxBottom;
        private UILabel m_labelRight;
        private TextBoxNumeric m_textBoxLeft;
        private UILabel m_labelBottom;
        private UILabel m_labelLeft;
        private TextBoxNumeric m_textBoxTop;
        private UILabel m_labelTop;
    }
}
#pragma warning restore 1591
