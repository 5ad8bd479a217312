using System;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.Controls;

namespace SuperMap.Desktop
{
    partial class _FormTransformStart 
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private SuperMap.Desktop.UI.UILabel m_labelTargetDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxTargetDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelTargetDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxTargetDataset;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxReferDataset;
        private SuperMap.Desktop.UI.UILabel m_labelReferDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxReferDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelReferDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResaveDatasource;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxResave;
        private SuperMap.Desktop.UI.UIButton m_buttonOK;
        private SuperMap.Desktop.UI.UIButton m_buttonCancel;
        private SuperMap.Desktop.UI.UITextBox m_textBoxDatasetName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxtargetLayer;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxReference;
        private SuperMap.Desktop.UI.UIGroupBox groupBox1;
        private TransformationData m_transformationData;
        private ErrorProvider m_errorProvider;

        /// <summary>
        /// 初始化所有组件
        /// </summary>
        private void InitializeComponent()
        {


            this.m_labelTargetDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelTargetDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelReferDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelReferDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResaveDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxResave = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.UITextBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxReferDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxReferDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxTargetDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_comboBoxTargetDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxtargetLayer = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxReference = new SuperMap.Desktop.UI.UIGroupBox();
            this.groupBox1 = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxtargetLayer.SuspendLayout();
            this.m_groupBoxReference.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelTargetDatasource
            // 
            this.m_labelTargetDatasource.AutoSize = true;
            this.m_labelTargetDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelTargetDatasource.Name = "m_labelTargetDatasource";
            this.m_labelTargetDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelTargetDatasource.TabIndex = 1;
            this.m_labelTargetDatasource.Text = "TargetDatasource:";
            // 
            // m_labelTargetDataset
            // 
            this.m_labelTargetDataset.AutoSize = true;
            this.m_labelTargetDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTargetDataset.Location = new System.Drawing.Point(11, 50);
            this.m_labelTargetDataset.Name = "m_labelTargetDataset";
            this.m_labelTargetDataset.Size = new System.Drawing.Size(89, 12);
            this.m_labelTargetDataset.TabIndex = 3;
            this.m_labelTargetDataset.Text = "TargetDataset:";
            // 
            // m_labelReferDataset
            // 
            this.m_labelReferDataset.AutoSize = true;
            this.m_labelReferDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelReferDataset.Location = new System.Drawing.Point(11, 50);
            this.m_labelReferDataset.Name = "m_labelReferDataset";
            this.m_labelReferDataset.Size = new System.Drawing.Size(83, 12);
            this.m_labelReferDataset.TabIndex = 2;
            this.m_labelReferDataset.Text = "ReferDataset:";
            // 
            // m_labelReferDatasource
            // 
            this.m_labelReferDatasource.AutoSize = true;
            this.m_labelReferDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelReferDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelReferDatasource.Name = "m_labelReferDatasource";
            this.m_labelReferDatasource.Size = new System.Drawing.Size(101, 12);
            this.m_labelReferDatasource.TabIndex = 0;
            this.m_labelReferDatasource.Text = "ReferDatasource:";
            // 
            // m_labelDatasetName
            // 
            this.m_labelDatasetName.AutoSize = true;
            this.m_labelDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasetName.Location = new System.Drawing.Point(11, 52);
            this.m_labelDatasetName.Name = "m_labelDatasetName";
            this.m_labelDatasetName.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasetName.TabIndex = 3;
            this.m_labelDatasetName.Text = "DatasetName";
            // 
            // m_labelResaveDatasource
            // 
            this.m_labelResaveDatasource.AutoSize = true;
            this.m_labelResaveDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResaveDatasource.Location = new System.Drawing.Point(11, 23);
            this.m_labelResaveDatasource.Name = "m_labelResaveDatasource";
            this.m_labelResaveDatasource.Size = new System.Drawing.Size(107, 12);
            this.m_labelResaveDatasource.TabIndex = 1;
            this.m_labelResaveDatasource.Text = "TargetDatasource:";
            // 
            // m_checkBoxResave
            // 
            this.m_checkBoxResave.AutoSize = true;
            this.m_checkBoxResave.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxResave.Location = new System.Drawing.Point(18, 178);
            this.m_checkBoxResave.Name = "m_checkBoxResave";
            this.m_checkBoxResave.Size = new System.Drawing.Size(60, 16);
            this.m_checkBoxResave.TabIndex = 2;
            this.m_checkBoxResave.Text = "Resave";
            this.m_checkBoxResave.UseVisualStyleBackColor = true;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(116, 261);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(202, 261);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(124, 48);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(141, 21);
            this.m_textBoxDatasetName.TabIndex = 4;
            this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.m_textBoxDatasetName_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(124, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.SelectedDatasource = null;
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxResultDatasource.TabIndex = 2;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_comboBoxReferDataset
            // 
            this.m_comboBoxReferDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxReferDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxReferDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxReferDataset.FormattingEnabled = true;
            this.m_comboBoxReferDataset.IsFirstItemEmpty = false;
            this.m_comboBoxReferDataset.Location = new System.Drawing.Point(124, 47);
            this.m_comboBoxReferDataset.Name = "m_comboBoxReferDataset";
            this.m_comboBoxReferDataset.SelectedDataset = null;
            this.m_comboBoxReferDataset.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxReferDataset.TabIndex = 3;
            // 
            // m_comboBoxReferDatasource
            // 
            this.m_comboBoxReferDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxReferDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxReferDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxReferDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxReferDatasource.FormattingEnabled = true;
            this.m_comboBoxReferDatasource.Location = new System.Drawing.Point(124, 20);
            this.m_comboBoxReferDatasource.Name = "m_comboBoxReferDatasource";
            this.m_comboBoxReferDatasource.SelectedDatasource = null;
            this.m_comboBoxReferDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxReferDatasource.TabIndex = 1;
            // 
            // m_comboBoxTargetDataset
            // 
            this.m_comboBoxTargetDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDataset.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDataset.FormattingEnabled = true;
            this.m_comboBoxTargetDataset.IsFirstItemEmpty = false;
            this.m_comboBoxTargetDataset.Location = new System.Drawing.Point(124, 47);
            this.m_comboBoxTargetDataset.Name = "m_comboBoxTargetDataset";
            this.m_comboBoxTargetDataset.SelectedDataset = null;
            this.m_comboBoxTargetDataset.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxTargetDataset.TabIndex = 4;
            this.m_comboBoxTargetDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTargetDataset_SelectedIndexChanged);
            // 
            // m_comboBoxTargetDatasource
            // 
            this.m_comboBoxTargetDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxTargetDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTargetDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxTargetDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTargetDatasource.FormattingEnabled = true;
            this.m_comboBoxTargetDatasource.IncludeReadOnly = false;
            this.m_comboBoxTargetDatasource.Location = new System.Drawing.Point(124, 20);
            this.m_comboBoxTargetDatasource.Name = "m_comboBoxTargetDatasource";
            this.m_comboBoxTargetDatasource.SelectedDatasource = null;
            this.m_comboBoxTargetDatasource.Size = new System.Drawing.Size(141, 22);
            this.m_comboBoxTargetDatasource.TabIndex = 2;
            // 
            // m_groupBoxtargetLayer
            // 
            this.m_groupBoxtargetLayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxtargetLayer.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxtargetLayer.Controls.Add(this.m_comboBoxTargetDataset);
            this.m_groupBoxtargetLayer.Controls.Add(this.m_labelTargetDataset);
            this.m_groupBoxtargetLayer.Controls.Add(this.m_comboBoxTargetDatasource);
            this.m_groupBoxtargetLayer.Controls.Add(this.m_labelTargetDatasource);
            this.m_groupBoxtargetLayer.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxtargetLayer.Name = "m_groupBoxtargetLayer";
            this.m_groupBoxtargetLayer.Size = new System.Drawing.Size(271, 76);
            this.m_groupBoxtargetLayer.TabIndex = 0;
            this.m_groupBoxtargetLayer.TabStop = false;
            this.m_groupBoxtargetLayer.Text = "targetLayer";
            // 
            // m_groupBoxReference
            // 
            this.m_groupBoxReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxReference.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxReference.Controls.Add(this.m_comboBoxReferDatasource);
            this.m_groupBoxReference.Controls.Add(this.m_labelReferDatasource);
            this.m_groupBoxReference.Controls.Add(this.m_labelReferDataset);
            this.m_groupBoxReference.Controls.Add(this.m_comboBoxReferDataset);
            this.m_groupBoxReference.Location = new System.Drawing.Point(12, 94);
            this.m_groupBoxReference.Name = "m_groupBoxReference";
            this.m_groupBoxReference.Size = new System.Drawing.Size(271, 76);
            this.m_groupBoxReference.TabIndex = 1;
            this.m_groupBoxReference.TabStop = false;
            this.m_groupBoxReference.Text = "Reference";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.m_comboBoxResultDatasource);
            this.groupBox1.Controls.Add(this.m_labelResaveDatasource);
            this.groupBox1.Controls.Add(this.m_textBoxDatasetName);
            this.groupBox1.Controls.Add(this.m_labelDatasetName);
            this.groupBox1.Location = new System.Drawing.Point(12, 179);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(271, 76);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // _FormTransformStart
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(295, 296);
            this.Controls.Add(this.m_checkBoxResave);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.m_groupBoxReference);
            this.Controls.Add(this.m_groupBoxtargetLayer);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormTransformStart";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormTransformStart";
            this.m_groupBoxtargetLayer.ResumeLayout(false);
            this.m_groupBoxtargetLayer.PerformLayout();
            this.m_groupBoxReference.ResumeLayout(false);
            this.m_groupBoxReference.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
