using System;
using System.Collections.Generic;

namespace SuperMap.Desktop
{
    partial class FormExportShadowRegion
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
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxShadowName = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxShadowName = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_textBoxMinAltitude = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxMinAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxMaxAltitude = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxMaxAltitude = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxSpacing = new SuperMap.Desktop.UI.TextBoxFieldName();
            this.m_checkBoxSpacing = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxDataset = new SuperMap.Desktop.UI.TextBoxDatasetName();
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
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(114, 12);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(171, 20);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_checkBoxShadowName
            // 
            this.m_checkBoxShadowName.AutoSize = true;
            this.m_checkBoxShadowName.Location = new System.Drawing.Point(14, 67);
            this.m_checkBoxShadowName.Name = "m_checkBoxShadowName";
            this.m_checkBoxShadowName.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxShadowName.TabIndex = 4;
            this.m_checkBoxShadowName.Text = "ShadowName:";
            this.m_checkBoxShadowName.UseVisualStyleBackColor = true;
            this.m_checkBoxShadowName.CheckedChanged += new System.EventHandler(this.m_checkBoxShadowName_CheckedChanged);
            // 
            // m_textBoxShadowName
            // 
            this.m_textBoxShadowName.Location = new System.Drawing.Point(114, 65);
            this.m_textBoxShadowName.Name = "m_textBoxShadowName";
            this.m_textBoxShadowName.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxShadowName.TabIndex = 5;
            this.m_textBoxShadowName.TextChanged += new System.EventHandler(this.m_textBoxShadowName_TextChanged);
            // 
            // m_textBoxMinAltitude
            // 
            this.m_textBoxMinAltitude.Location = new System.Drawing.Point(114, 92);
            this.m_textBoxMinAltitude.Name = "m_textBoxMinAltitude";
            this.m_textBoxMinAltitude.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxMinAltitude.TabIndex = 7;
            this.m_textBoxMinAltitude.TextChanged += new System.EventHandler(this.m_textBoxMinAltitude_TextChanged);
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
            // m_textBoxMaxAltitude
            // 
            this.m_textBoxMaxAltitude.Location = new System.Drawing.Point(114, 121);
            this.m_textBoxMaxAltitude.Name = "m_textBoxMaxAltitude";
            this.m_textBoxMaxAltitude.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxMaxAltitude.TabIndex = 9;
            this.m_textBoxMaxAltitude.TextChanged += new System.EventHandler(this.m_textBoxMaxAltitude_TextChanged);
            // 
            // m_checkBoxMaxAltitude
            // 
            this.m_checkBoxMaxAltitude.AutoSize = true;
            this.m_checkBoxMaxAltitude.Location = new System.Drawing.Point(14, 123);
            this.m_checkBoxMaxAltitude.Name = "m_checkBoxMaxAltitude";
            this.m_checkBoxMaxAltitude.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxMaxAltitude.TabIndex = 8;
            this.m_checkBoxMaxAltitude.Text = "MaxAltitude:";
            this.m_checkBoxMaxAltitude.UseVisualStyleBackColor = true;
            this.m_checkBoxMaxAltitude.CheckedChanged += new System.EventHandler(this.m_checkBoxMaxAltitude_CheckedChanged);
            // 
            // m_textBoxSpacing
            // 
            this.m_textBoxSpacing.Location = new System.Drawing.Point(114, 148);
            this.m_textBoxSpacing.Name = "m_textBoxSpacing";
            this.m_textBoxSpacing.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxSpacing.TabIndex = 11;
            this.m_textBoxSpacing.TextChanged += new System.EventHandler(this.m_textBoxSpacing_TextChanged);
            // 
            // m_checkBoxSpacing
            // 
            this.m_checkBoxSpacing.AutoSize = true;
            this.m_checkBoxSpacing.Location = new System.Drawing.Point(14, 150);
            this.m_checkBoxSpacing.Name = "m_checkBoxSpacing";
            this.m_checkBoxSpacing.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxSpacing.TabIndex = 10;
            this.m_checkBoxSpacing.Text = "Spacing:";
            this.m_checkBoxSpacing.UseVisualStyleBackColor = true;
            this.m_checkBoxSpacing.CheckedChanged += new System.EventHandler(this.m_checkBoxSpacing_CheckedChanged);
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
            // m_buttonOK
            // 
            this.m_buttonOK.Location = new System.Drawing.Point(129, 175);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Location = new System.Drawing.Point(210, 175);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxDataset
            // 
            this.m_textBoxDataset.Location = new System.Drawing.Point(114, 38);
            this.m_textBoxDataset.Name = "m_textBoxDataset";
            this.m_textBoxDataset.Size = new System.Drawing.Size(171, 21);
            this.m_textBoxDataset.TabIndex = 3;
            this.m_textBoxDataset.TextChanged += new System.EventHandler(this.m_textBoxDataset_TextChanged);
            // 
            // FormExportShadowRegion
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(297, 210);
            this.Controls.Add(this.m_textBoxDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_labelDataset);
            this.Controls.Add(this.m_textBoxSpacing);
            this.Controls.Add(this.m_checkBoxSpacing);
            this.Controls.Add(this.m_textBoxMaxAltitude);
            this.Controls.Add(this.m_checkBoxMaxAltitude);
            this.Controls.Add(this.m_textBoxMinAltitude);
            this.Controls.Add(this.m_checkBoxMinAltitude);
            this.Controls.Add(this.m_textBoxShadowName);
            this.Controls.Add(this.m_checkBoxShadowName);
            this.Controls.Add(this.m_comboBoxDatasource);
            this.Controls.Add(this.m_labelDatasource);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportShadowRegion";
            this.Text = "FormExportShadowRegion";
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShadowName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxShadowName;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxMinAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMinAltitude;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxMaxAltitude;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxMaxAltitude;
        private SuperMap.Desktop.UI.TextBoxFieldName m_textBoxSpacing;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxSpacing;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDataset;
        private List<ShadowAnalystInstance> m_listShadowInstance;
        private SuperMap.Realspace.SceneType m_sceneType;

        private string m_datasetName;
        private bool m_isSaveShadowName;
        private bool m_isSaveMinAltitude;
        private bool m_isSaveMaxAltitude;
        private bool m_isSaveSpacing;
        private string m_shadowNameField;
        private string m_minAltitudeField;
        private string m_maxAltitudeField;
        private string m_spacingField;
    }
}
