using System.Windows.Forms;

namespace SuperMap.Desktop
{
    partial class _FormSetUnitValue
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxAddHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxViewRadiuse = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxStartAngle = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxViewAngle = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_checkBoxViewAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxViewRadiuse = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxStartAngle = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxAddHeight = new SuperMap.Desktop.UI.UICheckBox();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.SuspendLayout();
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(162, 123);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 9;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(243, 123);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 10;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxAddHeight
            // 
            this.m_textBoxAddHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxAddHeight.DecimalDigits = 22;
            this.m_textBoxAddHeight.Location = new System.Drawing.Point(128, 6);
            this.m_textBoxAddHeight.MinValue = 0;
            this.m_textBoxAddHeight.Name = "m_textBoxAddHeight";
            this.m_textBoxAddHeight.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxAddHeight.TabIndex = 1;
            this.m_textBoxAddHeight.Text = "";
            this.m_textBoxAddHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxAddHeight.Value = 0;
            this.m_textBoxAddHeight.TextChanged += new System.EventHandler(this.m_textBoxAddHeight_TextChanged);
            // 
            // m_textBoxViewRadiuse
            // 
            this.m_textBoxViewRadiuse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxViewRadiuse.DecimalDigits = 22;
            this.m_textBoxViewRadiuse.Location = new System.Drawing.Point(128, 33);
            this.m_textBoxViewRadiuse.MinValue = 0;
            this.m_textBoxViewRadiuse.Name = "m_textBoxViewRadiuse";
            this.m_textBoxViewRadiuse.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxViewRadiuse.TabIndex = 3;
            this.m_textBoxViewRadiuse.Text = "";
            this.m_textBoxViewRadiuse.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxViewRadiuse.Value = 0;
            this.m_textBoxViewRadiuse.TextChanged += new System.EventHandler(this.m_textBoxViewRadiuse_TextChanged);
            // 
            // m_textBoxStartAngle
            // 
            this.m_textBoxStartAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxStartAngle.DecimalDigits = 22;
            this.m_textBoxStartAngle.Location = new System.Drawing.Point(128, 60);
            this.m_textBoxStartAngle.MaxValue = 360;
            this.m_textBoxStartAngle.MinValue = 0;
            this.m_textBoxStartAngle.Name = "m_textBoxStartAngle";
            this.m_textBoxStartAngle.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxStartAngle.TabIndex = 5;
            this.m_textBoxStartAngle.Text = "";
            this.m_textBoxStartAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartAngle.Value = 0;
            this.m_textBoxStartAngle.TextChanged += new System.EventHandler(this.m_textBoxStartAngle_TextChanged);
            // 
            // m_textBoxViewAngle
            // 
            this.m_textBoxViewAngle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxViewAngle.DecimalDigits = 22;
            this.m_textBoxViewAngle.Location = new System.Drawing.Point(128, 87);
            this.m_textBoxViewAngle.MaxValue = 360;
            this.m_textBoxViewAngle.MinValue = -360;
            this.m_textBoxViewAngle.Name = "m_textBoxViewAngle";
            this.m_textBoxViewAngle.Size = new System.Drawing.Size(190, 21);
            this.m_textBoxViewAngle.TabIndex = 7;
            this.m_textBoxViewAngle.Text = "";
            this.m_textBoxViewAngle.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxViewAngle.Value = 0;
            this.m_textBoxViewAngle.TextChanged += new System.EventHandler(this.m_textBoxViewAngle_TextChanged);
            // 
            // m_checkBoxViewAngle
            // 
            this.m_checkBoxViewAngle.AutoSize = true;
            this.m_checkBoxViewAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxViewAngle.Location = new System.Drawing.Point(12, 89);
            this.m_checkBoxViewAngle.Name = "m_checkBoxViewAngle";
            this.m_checkBoxViewAngle.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxViewAngle.TabIndex = 6;
            this.m_checkBoxViewAngle.Text = "ViewAngle";
            this.m_checkBoxViewAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxViewAngle.CheckedChanged += new System.EventHandler(this.m_checkBoxViewAngle_CheckedChanged);
            // 
            // m_checkBoxViewRadiuse
            // 
            this.m_checkBoxViewRadiuse.AutoSize = true;
            this.m_checkBoxViewRadiuse.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxViewRadiuse.Location = new System.Drawing.Point(12, 35);
            this.m_checkBoxViewRadiuse.Name = "m_checkBoxViewRadiuse";
            this.m_checkBoxViewRadiuse.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxViewRadiuse.TabIndex = 2;
            this.m_checkBoxViewRadiuse.Text = "ViewRadiuse";
            this.m_checkBoxViewRadiuse.UseVisualStyleBackColor = true;
            this.m_checkBoxViewRadiuse.CheckedChanged += new System.EventHandler(this.m_checkBoxViewRadiuse_CheckedChanged);
            // 
            // m_checkBoxStartAngle
            // 
            this.m_checkBoxStartAngle.AutoSize = true;
            this.m_checkBoxStartAngle.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStartAngle.Location = new System.Drawing.Point(12, 62);
            this.m_checkBoxStartAngle.Name = "m_checkBoxStartAngle";
            this.m_checkBoxStartAngle.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxStartAngle.TabIndex = 4;
            this.m_checkBoxStartAngle.Text = "StartAngle";
            this.m_checkBoxStartAngle.UseVisualStyleBackColor = true;
            this.m_checkBoxStartAngle.CheckedChanged += new System.EventHandler(this.m_checkBoxStartAngle_CheckedChanged);
            // 
            // m_checkBoxAddHeight
            // 
            this.m_checkBoxAddHeight.AutoSize = true;
            this.m_checkBoxAddHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxAddHeight.Location = new System.Drawing.Point(12, 8);
            this.m_checkBoxAddHeight.Name = "m_checkBoxAddHeight";
            this.m_checkBoxAddHeight.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxAddHeight.TabIndex = 0;
            this.m_checkBoxAddHeight.Text = "AddHeight";
            this.m_checkBoxAddHeight.UseVisualStyleBackColor = true;
            this.m_checkBoxAddHeight.CheckedChanged += new System.EventHandler(this.m_checkBoxAddHeight_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Location = new System.Drawing.Point(7, 114);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(313, 2);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // _FormSetUnitValue
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(330, 151);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_checkBoxAddHeight);
            this.Controls.Add(this.m_checkBoxStartAngle);
            this.Controls.Add(this.m_checkBoxViewRadiuse);
            this.Controls.Add(this.m_checkBoxViewAngle);
            this.Controls.Add(this.m_textBoxViewAngle);
            this.Controls.Add(this.m_textBoxStartAngle);
            this.Controls.Add(this.m_textBoxViewRadiuse);
            this.Controls.Add(this.m_textBoxAddHeight);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormSetUnitValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Set Unit Value";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxAddHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxViewRadiuse;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxStartAngle;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxViewAngle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxViewAngle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxViewRadiuse;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxStartAngle;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxAddHeight;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
    }
}
