using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
namespace SuperMap.Desktop.UI
{
    partial class GeometryPropertyGeoModelControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UIGroupBox m_groupBoxPosition;
        private UILabel m_labelPostionZ;
        private UILabel m_labelPostionY;
        private UILabel m_labelPostionX;
        private TextBoxNumeric m_textBoxPositionZ;
        private TextBoxNumeric m_textBoxPositionY;
        private TextBoxNumeric m_textBoxPositionX;
        private UIGroupBox m_groupBoxRotation;
        private UILabel m_labelRotationZ;
        private UILabel m_labelRotationY;
        private UILabel m_labelRotationX;
        private TextBoxNumeric m_textBoxRotationZ;
        private TextBoxNumeric m_textBoxRotationY;
        private TextBoxNumeric m_textBoxRotationX;
        private UIGroupBox m_groupBoxScale;
        private UILabel m_labelScaleZ;
        private UILabel m_labelScaleY;
        private UILabel m_labelScaleX;
        private TextBoxNumeric m_textBoxScaleZ;
        private TextBoxNumeric m_textBoxScaleY;
        private TextBoxNumeric m_textBoxScaleX;
        private TextBoxNumeric numericTextBox2;
        private TextBoxNumeric numericTextBox1;
        private UILabel m_labelStyleAltitudeMode;
        private UIComboBox m_comboBoxStyleAltitudeMode;
        private UIButton m_ButtonApply;
        private UIButton m_ButtonReset;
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
            this.m_groupBoxPosition = new UIGroupBox();
            this.m_labelStyleAltitudeMode = new UILabel();
            this.m_comboBoxStyleAltitudeMode = new UIComboBox();
            this.m_labelPostionZ = new UILabel();
            this.m_labelPostionY = new UILabel();
            this.m_labelPostionX = new UILabel();
            this.m_textBoxPositionZ = new TextBoxNumeric();
            this.m_textBoxPositionY = new TextBoxNumeric();
            this.m_textBoxPositionX = new TextBoxNumeric();
            this.m_groupBoxRotation = new UIGroupBox();
            this.m_labelRotationZ = new UILabel();
            this.m_labelRotationY = new UILabel();
            this.m_labelRotationX = new UILabel();
            this.m_textBoxRotationZ = new TextBoxNumeric();
            this.m_textBoxRotationY = new TextBoxNumeric();
            this.m_textBoxRotationX = new TextBoxNumeric();
            this.m_groupBoxScale = new UIGroupBox();
            this.m_labelScaleZ = new UILabel();
            this.m_labelScaleY = new UILabel();
            this.m_labelScaleX = new UILabel();
            this.m_textBoxScaleZ = new TextBoxNumeric();
            this.m_textBoxScaleY = new TextBoxNumeric();
            this.m_textBoxScaleX = new TextBoxNumeric();
            this.numericTextBox2 = new TextBoxNumeric();
            this.numericTextBox1 = new TextBoxNumeric();
            this.m_ButtonApply = new UIButton();
            this.m_ButtonReset = new UIButton();
            this.m_groupBoxPosition.SuspendLayout();
            this.m_groupBoxRotation.SuspendLayout();
            this.m_groupBoxScale.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxPosition
            // 
            this.m_groupBoxPosition.Controls.Add(this.m_labelStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_comboBoxStyleAltitudeMode);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionY);
            this.m_groupBoxPosition.Controls.Add(this.m_labelPostionX);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionZ);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionY);
            this.m_groupBoxPosition.Controls.Add(this.m_textBoxPositionX);
            this.m_groupBoxPosition.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxPosition.Name = "m_groupBoxPosition";
            this.m_groupBoxPosition.Size = new System.Drawing.Size(444, 76);
            this.m_groupBoxPosition.TabIndex = 0;
            this.m_groupBoxPosition.TabStop = false;
            this.m_groupBoxPosition.Text = "Position";
            // 
            // m_labelStyleAltitudeMode
            // 
            this.m_labelStyleAltitudeMode.AutoSize = true;
            this.m_labelStyleAltitudeMode.Location = new System.Drawing.Point(235, 20);
            this.m_labelStyleAltitudeMode.Name = "m_labelStyleAltitudeMode";
            this.m_labelStyleAltitudeMode.Size = new System.Drawing.Size(83, 12);
            this.m_labelStyleAltitudeMode.TabIndex = 4;
            this.m_labelStyleAltitudeMode.Text = "AltitudeMode:";
            // 
            // m_comboBoxStyleAltitudeMode
            // 
            this.m_comboBoxStyleAltitudeMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStyleAltitudeMode.FormattingEnabled = true;
            this.m_comboBoxStyleAltitudeMode.Location = new System.Drawing.Point(319, 16);
            this.m_comboBoxStyleAltitudeMode.Name = "m_comboBoxStyleAltitudeMode";
            this.m_comboBoxStyleAltitudeMode.Size = new System.Drawing.Size(114, 20);
            this.m_comboBoxStyleAltitudeMode.TabIndex = 5;
            this.m_comboBoxStyleAltitudeMode.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxStyleAltitudeMode_SelectedIndexChanged);
            // 
            // m_labelPostionZ
            // 
            this.m_labelPostionZ.AutoSize = true;
            this.m_labelPostionZ.Location = new System.Drawing.Point(235, 51);
            this.m_labelPostionZ.Name = "m_labelPostionZ";
            this.m_labelPostionZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionZ.TabIndex = 6;
            this.m_labelPostionZ.Text = "Z:";
            // 
            // m_labelPostionY
            // 
            this.m_labelPostionY.AutoSize = true;
            this.m_labelPostionY.Location = new System.Drawing.Point(12, 51);
            this.m_labelPostionY.Name = "m_labelPostionY";
            this.m_labelPostionY.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionY.TabIndex = 2;
            this.m_labelPostionY.Text = "Y:";
            // 
            // m_labelPostionX
            // 
            this.m_labelPostionX.AutoSize = true;
            this.m_labelPostionX.Location = new System.Drawing.Point(12, 20);
            this.m_labelPostionX.Name = "m_labelPostionX";
            this.m_labelPostionX.Size = new System.Drawing.Size(17, 12);
            this.m_labelPostionX.TabIndex = 0;
            this.m_labelPostionX.Text = "X:";
            // 
            // m_textBoxPositionZ
            // 
            this.m_textBoxPositionZ.Location = new System.Drawing.Point(319, 47);
            this.m_textBoxPositionZ.Name = "m_textBoxPositionZ";
            this.m_textBoxPositionZ.NeedLimitDecimalDigits = true;
            this.m_textBoxPositionZ.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxPositionZ.TabIndex = 7;
            // 
            // m_textBoxPositionY
            // 
            this.m_textBoxPositionY.Location = new System.Drawing.Point(96, 47);
            this.m_textBoxPositionY.Name = "m_textBoxPositionY";
            this.m_textBoxPositionY.NeedLimitDecimalDigits = true;
            this.m_textBoxPositionY.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxPositionY.TabIndex = 3;
            // 
            // m_textBoxPositionX
            // 
            this.m_textBoxPositionX.Location = new System.Drawing.Point(96, 16);
            this.m_textBoxPositionX.Name = "m_textBoxPositionX";
            this.m_textBoxPositionX.NeedLimitDecimalDigits = true;
            this.m_textBoxPositionX.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxPositionX.TabIndex = 1;
            // 
            // m_groupBoxRotation
            // 
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationZ);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationY);
            this.m_groupBoxRotation.Controls.Add(this.m_labelRotationX);
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationZ);
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationY);
            this.m_groupBoxRotation.Controls.Add(this.m_textBoxRotationX);
            this.m_groupBoxRotation.Location = new System.Drawing.Point(3, 85);
            this.m_groupBoxRotation.Name = "m_groupBoxRotation";
            this.m_groupBoxRotation.Size = new System.Drawing.Size(219, 102);
            this.m_groupBoxRotation.TabIndex = 1;
            this.m_groupBoxRotation.TabStop = false;
            this.m_groupBoxRotation.Text = "Rotation";
            // 
            // m_labelRotationZ
            // 
            this.m_labelRotationZ.AutoSize = true;
            this.m_labelRotationZ.Location = new System.Drawing.Point(12, 75);
            this.m_labelRotationZ.Name = "m_labelRotationZ";
            this.m_labelRotationZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotationZ.TabIndex = 4;
            this.m_labelRotationZ.Text = "Z:";
            // 
            // m_labelRotationY
            // 
            this.m_labelRotationY.AutoSize = true;
            this.m_labelRotationY.Location = new System.Drawing.Point(12, 48);
            this.m_labelRotationY.Name = "m_labelRotationY";
            this.m_labelRotationY.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotationY.TabIndex = 2;
            this.m_labelRotationY.Text = "Y:";
            // 
            // m_labelRotationX
            // 
            this.m_labelRotationX.AutoSize = true;
            this.m_labelRotationX.Location = new System.Drawing.Point(12, 20);
            this.m_labelRotationX.Name = "m_labelRotationX";
            this.m_labelRotationX.Size = new System.Drawing.Size(17, 12);
            this.m_labelRotationX.TabIndex = 0;
            this.m_labelRotationX.Text = "X:";
            // 
            // m_textBoxRotationZ
            // 
            this.m_textBoxRotationZ.Location = new System.Drawing.Point(96, 72);
            this.m_textBoxRotationZ.Name = "m_textBoxRotationZ";
            this.m_textBoxRotationZ.NeedLimitDecimalDigits = true;
            this.m_textBoxRotationZ.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxRotationZ.TabIndex = 5;
            // 
            // m_textBoxRotationY
            // 
            this.m_textBoxRotationY.Location = new System.Drawing.Point(96, 44);
            this.m_textBoxRotationY.Name = "m_textBoxRotationY";
            this.m_textBoxRotationY.NeedLimitDecimalDigits = true;
            this.m_textBoxRotationY.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxRotationY.TabIndex = 3;
            // 
            // m_textBoxRotationX
            // 
            this.m_textBoxRotationX.Location = new System.Drawing.Point(96, 17);
            this.m_textBoxRotationX.Name = "m_textBoxRotationX";
            this.m_textBoxRotationX.NeedLimitDecimalDigits = true;
            this.m_textBoxRotationX.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxRotationX.TabIndex = 1;
            // 
            // m_groupBoxScale
            // 
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleZ);
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleY);
            this.m_groupBoxScale.Controls.Add(this.m_labelScaleX);
            this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleZ);
            this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleY);
            this.m_groupBoxScale.Controls.Add(this.m_textBoxScaleX);
            this.m_groupBoxScale.Location = new System.Drawing.Point(228, 85);
            this.m_groupBoxScale.Name = "m_groupBoxScale";
            this.m_groupBoxScale.Size = new System.Drawing.Size(219, 102);
            this.m_groupBoxScale.TabIndex = 2;
            this.m_groupBoxScale.TabStop = false;
            this.m_groupBoxScale.Text = "Scale";
            // 
            // m_labelScaleZ
            // 
            this.m_labelScaleZ.AutoSize = true;
            this.m_labelScaleZ.Location = new System.Drawing.Point(12, 75);
            this.m_labelScaleZ.Name = "m_labelScaleZ";
            this.m_labelScaleZ.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleZ.TabIndex = 4;
            this.m_labelScaleZ.Text = "Z:";
            // 
            // m_labelScaleY
            // 
            this.m_labelScaleY.AutoSize = true;
            this.m_labelScaleY.Location = new System.Drawing.Point(12, 47);
            this.m_labelScaleY.Name = "m_labelScaleY";
            this.m_labelScaleY.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleY.TabIndex = 2;
            this.m_labelScaleY.Text = "Y:";
            // 
            // m_labelScaleX
            // 
            this.m_labelScaleX.AutoSize = true;
            this.m_labelScaleX.Location = new System.Drawing.Point(12, 20);
            this.m_labelScaleX.Name = "m_labelScaleX";
            this.m_labelScaleX.Size = new System.Drawing.Size(17, 12);
            this.m_labelScaleX.TabIndex = 0;
            this.m_labelScaleX.Text = "X:";
            // 
            // m_textBoxScaleZ
            // 
            this.m_textBoxScaleZ.Location = new System.Drawing.Point(96, 71);
            this.m_textBoxScaleZ.Name = "m_textBoxScaleZ";
            this.m_textBoxScaleZ.NeedLimitDecimalDigits = true;
            this.m_textBoxScaleZ.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxScaleZ.TabIndex = 5;
            // 
            // m_textBoxScaleY
            // 
            this.m_textBoxScaleY.Location = new System.Drawing.Point(96, 43);
            this.m_textBoxScaleY.Name = "m_textBoxScaleY";
            this.m_textBoxScaleY.NeedLimitDecimalDigits = true;
            this.m_textBoxScaleY.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxScaleY.TabIndex = 3;
            // 
            // m_textBoxScaleX
            // 
            this.m_textBoxScaleX.Location = new System.Drawing.Point(96, 11);
            this.m_textBoxScaleX.Name = "m_textBoxScaleX";
            this.m_textBoxScaleX.NeedLimitDecimalDigits = true;
            this.m_textBoxScaleX.Size = new System.Drawing.Size(114, 21);
            this.m_textBoxScaleX.TabIndex = 1;
            // 
            // numericTextBox2
            // 
            this.numericTextBox2.Value = ((double)(0));
            this.numericTextBox2.Location = new System.Drawing.Point(205, 12);
            this.numericTextBox2.Name = "numericTextBox2";
            this.numericTextBox2.Size = new System.Drawing.Size(101, 21);
            this.numericTextBox2.TabIndex = 5;
            this.numericTextBox2.Text = "0";
            // 
            // numericTextBox1
            // 
            this.numericTextBox1.Value = ((double)(0));
            this.numericTextBox1.Location = new System.Drawing.Point(48, 18);
            this.numericTextBox1.Name = "numericTextBox1";
            this.numericTextBox1.Size = new System.Drawing.Size(101, 21);
            this.numericTextBox1.TabIndex = 3;
            this.numericTextBox1.Text = "0";
            // 
            // m_ButtonApply
            // 
            this.m_ButtonApply.Location = new System.Drawing.Point(343, 193);
            this.m_ButtonApply.Name = "m_ButtonApply";
            this.m_ButtonApply.Size = new System.Drawing.Size(104, 23);
            this.m_ButtonApply.TabIndex = 6;
            this.m_ButtonApply.Text = "Apply";
            this.m_ButtonApply.UseVisualStyleBackColor = true;
            this.m_ButtonApply.Click += new System.EventHandler(this.m_ButtonApply_Click);
            // 
            // m_ButtonReset
            // 
            this.m_ButtonReset.Location = new System.Drawing.Point(223, 193);
            this.m_ButtonReset.Name = "m_ButtonReset";
            this.m_ButtonReset.Size = new System.Drawing.Size(114, 23);
            this.m_ButtonReset.TabIndex = 5;
            this.m_ButtonReset.Text = "Reset";
            this.m_ButtonReset.UseVisualStyleBackColor = true;
            this.m_ButtonReset.Click += new System.EventHandler(this.m_ButtonReset_Click);
            // 
            // GeometryPropertyGeoModelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_ButtonApply);
            this.Controls.Add(this.m_ButtonReset);
            this.Controls.Add(this.m_groupBoxScale);
            this.Controls.Add(this.m_groupBoxRotation);
            this.Controls.Add(this.m_groupBoxPosition);
            this.Name = "GeometryPropertyGeoModelControl";
            this.Size = new System.Drawing.Size(452, 230);
            this.m_groupBoxPosition.ResumeLayout(false);
            this.m_groupBoxPosition.PerformLayout();
            this.m_groupBoxRotation.ResumeLayout(false);
            this.m_groupBoxRotation.PerformLayout();
            this.m_groupBoxScale.ResumeLayout(false);
            this.m_groupBoxScale.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        
    }
}
