using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Realspace.SpatialAnalyst;
using SuperMap.Analyst.SpatialAnalyst;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class FormExportContourMapRegion : SuperMap.Desktop.UI.UIForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 控件定义

        /// <summary>
        /// Each attribute row pairs a check box that chooses whether the attribute is saved with a
        /// text box that holds its field name.
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDataset;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxMinAltitude;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxMaxAltitude;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxInterval;
        /// <summary>
        /// OK is the form's AcceptButton and Cancel its CancelButton, so Enter and Esc trigger them
        /// too.
        /// </summary>
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxName;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMinAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMaxAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxInterval;

        #endregion

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here; the base form disposes the
            // controls added to Controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_textBoxName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxMinAltitude = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxMaxAltitude = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxInterval = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_checkBoxName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMinAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxMaxAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxInterval = new SuperMap.Desktop.UI.UICheckBox();
            this.SuspendLayout();
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.Location = new System.Drawing.Point(12, 15);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(114, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(177, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.Location = new System.Drawing.Point(12, 41);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDataset.Location = new System.Drawing.Point(114, 38);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // m_textBoxName
            // 
            this.m_textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxName.Location = new System.Drawing.Point(114, 65);
            this.m_textBoxName.Name = "m_textBoxName";
            this.m_textBoxName.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxName.TabIndex = 5;
            this.m_textBoxName.TextChanged += new System.EventHandler(this.m_textBoxName_TextChanged);
            // 
            // m_textBoxMinAltitude
            // 
            this.m_textBoxMinAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMinAltitude.Location = new System.Drawing.Point(114, 92);
            this.m_textBoxMinAltitude.Name = "m_textBoxMinAltitude";
            this.m_textBoxMinAltitude.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxMinAltitude.TabIndex = 7;
            this.m_textBoxMinAltitude.TextChanged += new System.EventHandler(this.m_textBoxMinAltitude_TextChanged);
            // 
            // m_textBoxMaxAltitude
            // 
            this.m_textBoxMaxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMaxAltitude.Location = new System.Drawing.Point(114, 119);
            this.m_textBoxMaxAltitude.Name = "m_textBoxMaxAltitude";
            this.m_textBoxMaxAltitude.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxMaxAltitude.TabIndex = 9;
            this.m_textBoxMaxAltitude.TextChanged += new System.EventHandler(this.m_textBoxMaxAltitude_TextChanged);
            // 
            // m_textBoxInterval
            // 
            this.m_textBoxInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxInterval.Location = new System.Drawing.Point(114, 146);
            this.m_textBoxInterval.Name = "m_textBoxInterval";
            this.m_textBoxInterval.Size = new System.Drawing.Size(177, 21);
            this.m_textBoxInterval.TabIndex = 11;
            this.m_textBoxInterval.TextChanged += new System.EventHandler(this.m_textBoxInterval_TextChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(135, 173);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(216, 173);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_checkBoxName
            // 
            this.m_checkBoxName.AutoSize = true;
            this.m_checkBoxName.Location = new System.Drawing.Point(14, 67);
            this.m_checkBoxName.Name = "m_checkBoxName";
            this.m_checkBoxName.Size = new System.Drawing.Size(54, 16);
            this.m_checkBoxName.TabIndex = 4;
            this.m_checkBoxName.Text = "Name:";
            this.m_checkBoxName.UseVisualStyleBackColor = true;
            this.m_checkBoxName.CheckedChanged += new System.EventHandler(this.m_checkBoxName_CheckedChanged);
            // 
            // m_checkBoxMinAltitude
            // 
            this.m_checkBoxMinAltitude.AutoSize = true;
            this.m_checkBoxMinAltitude.Location = new System.Drawing.Point(14, 94);
            this.m_checkBoxMinAltitude.Name = "m_checkBoxMinAltitude";
            this.m_checkBoxMinAltitude.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxMinAltitude.TabIndex = 6;
            this.m_checkBoxMinAltitude.Text = "MinAltitude:";
            this.m_checkBoxMinAltitude.UseVisualStyleBackColor = true;
            this.m_checkBoxMinAltitude.CheckedChanged += new System.EventHandler(this.m_checkBoxMinAltitude_CheckedChanged);
            // 
            // m_checkBoxMaxAltitude
            // 
            this.m_checkBoxMaxAltitude.AutoSize = true;
            this.m_checkBoxMaxAltitude.Location = new System.Drawing.Point(14, 121);
            this.m_checkBoxMaxAltitude.Name = "m_checkBoxMaxAltitude";
            this.m_checkBoxMaxAltitude.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxMaxAltitude.TabIndex = 8;
            this.m_checkBoxMaxAltitude.Text = "MaxAltitude:";
            this.m_checkBoxMaxAltitude.UseVisualStyleBackColor = true;
            this.m_checkBoxMaxAltitude.CheckedChanged += new System.EventHandler(this.m_checkBoxMaxAltitude_CheckedChanged);
            // 
            // m_checkBoxInterval
            // 
            this.m_checkBoxInterval.AutoSize = true;
            this.m_checkBoxInterval.Location = new System.Drawing.Point(14, 148);
            this.m_checkBoxInterval.Name = "m_checkBoxInterval";
            this.m_checkBoxInterval.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxInterval.TabIndex = 10;
            this.m_checkBoxInterval.Text = "Interval:";
            this.m_checkBoxInterval.UseVisualStyleBackColor = true;
            this.m_checkBoxInterval.CheckedChanged += new System.EventHandler(this.m_checkBoxInterval_CheckedChanged);
            // 
            // FormExportContourMapRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(303, 205);
            this.Controls.Add(this.m_checkBoxInterval);
            this.Controls.Add(this.m_checkBoxMaxAltitude);
            this.Controls.Add(this.m_checkBoxMinAltitude);
            this.Controls.Add(this.m_checkBoxName);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_textBoxInterval);
            this.Controls.Add(this.m_textBoxMaxAltitude);
            this.Controls.Add(this.m_textBoxMinAltitude);
            this.Controls.Add(this.m_textBoxName);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportContourMapRegion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExportContourMapRegion";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
