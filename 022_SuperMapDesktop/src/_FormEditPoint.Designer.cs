using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    partial class _FormEditPoint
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
            this.m_groupBoxOriginal = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxOriginalY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelOriginalY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxOriginalX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelOriginalX = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxReference = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxReferY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelReferY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxReferX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelReferX = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxOriginal.SuspendLayout();
            this.m_groupBoxReference.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxOriginal
            // 
            this.m_groupBoxOriginal.Controls.Add(this.m_textBoxOriginalY);
            this.m_groupBoxOriginal.Controls.Add(this.m_labelOriginalY);
            this.m_groupBoxOriginal.Controls.Add(this.m_textBoxOriginalX);
            this.m_groupBoxOriginal.Controls.Add(this.m_labelOriginalX);
            this.m_groupBoxOriginal.Location = new System.Drawing.Point(3, 3);
            this.m_groupBoxOriginal.Name = "m_groupBoxOriginal";
            this.m_groupBoxOriginal.Size = new System.Drawing.Size(183, 76);
            this.m_groupBoxOriginal.TabIndex = 0;
            this.m_groupBoxOriginal.TabStop = false;
            this.m_groupBoxOriginal.Text = "Original";
            // 
            // m_textBoxOriginalY
            // 
            this.m_textBoxOriginalY.Value = 0D;
            this.m_textBoxOriginalY.Location = new System.Drawing.Point(54, 45);
            this.m_textBoxOriginalY.Name = "m_textBoxOriginalY";
            this.m_textBoxOriginalY.NeedLimitDecimalDigits = true;
            this.m_textBoxOriginalY.ShowErrorTip = true;
            this.m_textBoxOriginalY.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxOriginalY.TabIndex = 3;
            this.m_textBoxOriginalY.Text = "";
            this.m_textBoxOriginalY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelOriginalY
            // 
            this.m_labelOriginalY.AutoSize = true;
            this.m_labelOriginalY.Location = new System.Drawing.Point(9, 48);
            this.m_labelOriginalY.Name = "m_labelOriginalY";
            this.m_labelOriginalY.Size = new System.Drawing.Size(17, 12);
            this.m_labelOriginalY.TabIndex = 2;
            this.m_labelOriginalY.Text = "Y:";
            // 
            // m_textBoxOriginalX
            // 
            this.m_textBoxOriginalX.Value = 0D;
            this.m_textBoxOriginalX.Location = new System.Drawing.Point(54, 18);
            this.m_textBoxOriginalX.Name = "m_textBoxOriginalX";
            this.m_textBoxOriginalX.NeedLimitDecimalDigits = true;
            this.m_textBoxOriginalX.ShowErrorTip = true;
            this.m_textBoxOriginalX.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxOriginalX.TabIndex = 1;
            this.m_textBoxOriginalX.Text = "";
            this.m_textBoxOriginalX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelOriginalX
            // 
            this.m_labelOriginalX.AutoSize = true;
            this.m_labelOriginalX.Location = new System.Drawing.Point(9, 21);
            this.m_labelOriginalX.Name = "m_labelOriginalX";
            this.m_labelOriginalX.Size = new System.Drawing.Size(17, 12);
            this.m_labelOriginalX.TabIndex = 0;
            this.m_labelOriginalX.Text = "X:";
            // 
            // m_groupBoxReference
            // 
            this.m_groupBoxReference.Controls.Add(this.m_textBoxReferY);
            this.m_groupBoxReference.Controls.Add(this.m_labelReferY);
            this.m_groupBoxReference.Controls.Add(this.m_textBoxReferX);
            this.m_groupBoxReference.Controls.Add(this.m_labelReferX);
            this.m_groupBoxReference.Location = new System.Drawing.Point(3, 85);
            this.m_groupBoxReference.Name = "m_groupBoxReference";
            this.m_groupBoxReference.Size = new System.Drawing.Size(183, 76);
            this.m_groupBoxReference.TabIndex = 1;
            this.m_groupBoxReference.TabStop = false;
            this.m_groupBoxReference.Text = "Reference";
            // 
            // m_textBoxReferY
            // 
            this.m_textBoxReferY.Value = 0D;
            this.m_textBoxReferY.Location = new System.Drawing.Point(54, 45);
            this.m_textBoxReferY.Name = "m_textBoxReferY";
            this.m_textBoxReferY.NeedLimitDecimalDigits = true;
            this.m_textBoxReferY.ShowErrorTip = true;
            this.m_textBoxReferY.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxReferY.TabIndex = 3;
            this.m_textBoxReferY.Text = "";
            this.m_textBoxReferY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelReferY
            // 
            this.m_labelReferY.AutoSize = true;
            this.m_labelReferY.Location = new System.Drawing.Point(9, 48);
            this.m_labelReferY.Name = "m_labelReferY";
            this.m_labelReferY.Size = new System.Drawing.Size(17, 12);
            this.m_labelReferY.TabIndex = 2;
            this.m_labelReferY.Text = "Y:";
            // 
            // m_textBoxReferX
            // 
            this.m_textBoxReferX.Value = 0D;
            this.m_textBoxReferX.Location = new System.Drawing.Point(54, 18);
            this.m_textBoxReferX.Name = "m_textBoxReferX";
            this.m_textBoxReferX.NeedLimitDecimalDigits = true;
            this.m_textBoxReferX.ShowErrorTip = true;
            this.m_textBoxReferX.Size = new System.Drawing.Size(123, 21);
            this.m_textBoxReferX.TabIndex = 1;
            this.m_textBoxReferX.Text = "";
            this.m_textBoxReferX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // m_labelReferX
            // 
            this.m_labelReferX.AutoSize = true;
            this.m_labelReferX.Location = new System.Drawing.Point(9, 21);
            this.m_labelReferX.Name = "m_labelReferX";
            this.m_labelReferX.Size = new System.Drawing.Size(17, 12);
            this.m_labelReferX.TabIndex = 0;
            this.m_labelReferX.Text = "X:";
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(24, 168);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(105, 168);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // _FormEditPoint
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(189, 203);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxReference);
            this.Controls.Add(this.m_groupBoxOriginal);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormEditPoint";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormEditPoint";
            this.m_groupBoxOriginal.ResumeLayout(false);
            this.m_groupBoxOriginal.PerformLayout();
            this.m_groupBoxReference.ResumeLayout(false);
            this.m_groupBoxReference.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxOriginal;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOriginalX;
        private SuperMap.Desktop.UI.UILabel m_labelOriginalX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxOriginalY;
        private SuperMap.Desktop.UI.UILabel m_labelOriginalY;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxReference;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxReferY;
        private SuperMap.Desktop.UI.UILabel m_labelReferY;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxReferX;
        private SuperMap.Desktop.UI.UILabel m_labelReferX;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
    }
}
