using System.Drawing;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    partial class _FormBoundsSelect
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Controls
        private UI.ComboBoxDatasource m_comboBoxDatasource;
        private UI.ComboBoxDataset m_comboBoxCovageDataset;
        private UI.UILabel m_LabelDatasource;
        private UI.UILabel m_LabelCovageDataset;

        private SuperMap.Desktop.UI.UIButton m_ButtonOK;
        private SuperMap.Desktop.UI.UIButton m_ButtonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxBounds;
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxCovageDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelCovageDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_GroupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_GroupBoxBounds.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(101, 20);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(168, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_comboBoxCovageDataset
            // 
            this.m_comboBoxCovageDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxCovageDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxCovageDataset.FormattingEnabled = true;
            this.m_comboBoxCovageDataset.Location = new System.Drawing.Point(101, 51);
            this.m_comboBoxCovageDataset.Name = "m_comboBoxCovageDataset";
            this.m_comboBoxCovageDataset.Size = new System.Drawing.Size(168, 22);
            this.m_comboBoxCovageDataset.TabIndex = 3;
            // 
            // m_LabelDatasource
            // 
            this.m_LabelDatasource.AutoSize = true;
            this.m_LabelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_LabelDatasource.Name = "m_LabelDatasource";
            this.m_LabelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelDatasource.TabIndex = 0;
            this.m_LabelDatasource.Text = "Datasource:";
            // 
            // m_LabelCovageDataset
            // 
            this.m_LabelCovageDataset.AutoSize = true;
            this.m_LabelCovageDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCovageDataset.Location = new System.Drawing.Point(6, 54);
            this.m_LabelCovageDataset.Name = "m_LabelCovageDataset";
            this.m_LabelCovageDataset.Size = new System.Drawing.Size(89, 12);
            this.m_LabelCovageDataset.TabIndex = 2;
            this.m_LabelCovageDataset.Text = "CovageDataset:";
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(134, 101);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 1;
            this.m_ButtonOK.Text = "OK";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(215, 101);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 2;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxBounds
            // 
            this.m_GroupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxBounds.Controls.Add(this.m_comboBoxDatasource);
            this.m_GroupBoxBounds.Controls.Add(this.m_comboBoxCovageDataset);
            this.m_GroupBoxBounds.Controls.Add(this.m_LabelDatasource);
            this.m_GroupBoxBounds.Controls.Add(this.m_LabelCovageDataset);
            this.m_GroupBoxBounds.Location = new System.Drawing.Point(12, 12);
            this.m_GroupBoxBounds.Name = "m_GroupBoxBounds";
            this.m_GroupBoxBounds.Size = new System.Drawing.Size(278, 83);
            this.m_GroupBoxBounds.TabIndex = 0;
            this.m_GroupBoxBounds.TabStop = false;
            this.m_GroupBoxBounds.Text = "Bounds";
            // 
            // _FormBoundsSelect
            // 
            this.AcceptButton = this.m_ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(302, 129);
            this.Controls.Add(this.m_GroupBoxBounds);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormBoundsSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormBoundsSelect";
            this.m_GroupBoxBounds.ResumeLayout(false);
            this.m_GroupBoxBounds.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
