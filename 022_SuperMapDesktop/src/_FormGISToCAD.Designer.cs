using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormGISToCAD
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(_FormGISToCAD));
            this.m_groupBoxRootData = new UIGroupBox();
            this.m_groupBoxDesData = new UIGroupBox();
            this.m_labelRootData = new UILabel();
            this.m_labelDesData = new UILabel();
            this.m_labelDesDatasource = new UILabel();
            this.m_labelDesDataset = new UILabel();
            this.m_comboBoxDesDatasource = new ComboBoxDatasource();
            this.m_buttonOK = new UIButton();
            this.m_buttonCancel = new UIButton();
            this.m_textBoxDesDataset = new UITextBox();
            this.m_dataConversionCommonControl = new DataConversionCommonControl();
            this.SuspendLayout();
            // 
            // m_groupBoxRootData
            // 
            this.m_groupBoxRootData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxRootData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRootData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxRootData.Location = new System.Drawing.Point(52, 16);
            this.m_groupBoxRootData.Name = "m_groupBoxRootData";
            this.m_groupBoxRootData.Size = new System.Drawing.Size(290, 2);
            this.m_groupBoxRootData.TabIndex = 1;
            this.m_groupBoxRootData.TabStop = false;
            // 
            // m_groupBoxDesData
            // 
            this.m_groupBoxDesData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxDesData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxDesData.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxDesData.Location = new System.Drawing.Point(52, 276);
            this.m_groupBoxDesData.Name = "m_groupBoxDesData";
            this.m_groupBoxDesData.Size = new System.Drawing.Size(290, 2);
            this.m_groupBoxDesData.TabIndex = 8;
            this.m_groupBoxDesData.TabStop = false;
            // 
            // m_labelRootData
            // 
            this.m_labelRootData.AutoSize = true;
            this.m_labelRootData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRootData.Location = new System.Drawing.Point(12, 9);
            this.m_labelRootData.Name = "m_labelRootData";
            this.m_labelRootData.Size = new System.Drawing.Size(53, 12);
            this.m_labelRootData.TabIndex = 0;
            this.m_labelRootData.Text = "RootData";
            // 
            // m_labelDesData
            // 
            this.m_labelDesData.AutoSize = true;
            this.m_labelDesData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesData.Location = new System.Drawing.Point(12, 270);
            this.m_labelDesData.Name = "m_labelDesData";
            this.m_labelDesData.Size = new System.Drawing.Size(47, 12);
            this.m_labelDesData.TabIndex = 7;
            this.m_labelDesData.Text = "DesData";
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(25, 289);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDesDatasource.TabIndex = 9;
            this.m_labelDesDatasource.Text = "Datasource:";
            // 
            // m_labelDesDataset
            // 
            this.m_labelDesDataset.AutoSize = true;
            this.m_labelDesDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDataset.Location = new System.Drawing.Point(25, 315);
            this.m_labelDesDataset.Name = "m_labelDesDataset";
            this.m_labelDesDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDesDataset.TabIndex = 11;
            this.m_labelDesDataset.Text = "Dataset:";
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.IncludeReadOnly = false;
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(117, 286);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.SelectedDatasource = null;
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(225, 22);
            this.m_comboBoxDesDatasource.TabIndex = 10;
            this.m_comboBoxDesDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxDesDatasource_SelectedIndexChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(186, 342);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 13;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(267, 342);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 14;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // m_textBoxDesDataset
            // 
            this.m_textBoxDesDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDesDataset.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxDesDataset.Location = new System.Drawing.Point(117, 312);
            this.m_textBoxDesDataset.Name = "m_textBoxDesDataset";
            this.m_textBoxDesDataset.Size = new System.Drawing.Size(225, 21);
            this.m_textBoxDesDataset.TabIndex = 12;
            this.m_textBoxDesDataset.TextChanged += new System.EventHandler(this.m_textBoxDesDataset_TextChanged);
            // 
            // m_dataConversionCommonControl
            // 
            this.m_dataConversionCommonControl.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_dataConversionCommonControl.Location = new System.Drawing.Point(14, 25);
            this.m_dataConversionCommonControl.Name = "m_dataConversionCommonControl";
            this.m_dataConversionCommonControl.Size = new System.Drawing.Size(328, 234);
            this.m_dataConversionCommonControl.TabIndex = 16;
            // 
            // _FormGISToCAD
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(354, 374);
            this.Controls.Add(this.m_dataConversionCommonControl);
            this.Controls.Add(this.m_textBoxDesDataset);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_comboBoxDesDatasource);
            this.Controls.Add(this.m_labelDesDataset);
            this.Controls.Add(this.m_labelDesDatasource);
            this.Controls.Add(this.m_labelDesData);
            this.Controls.Add(this.m_labelRootData);
            this.Controls.Add(this.m_groupBoxDesData);
            this.Controls.Add(this.m_groupBoxRootData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGISToCAD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GISToCAD";
            this.Load += new System.EventHandler(this._FormGISToCAD_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private UIGroupBox m_groupBoxRootData;
        private UIGroupBox m_groupBoxDesData;
        private UILabel m_labelRootData;
        private UILabel m_labelDesData;
        private UILabel m_labelDesDatasource;
        private UILabel m_labelDesDataset;
        private ComboBoxDatasource m_comboBoxDesDatasource;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private UITextBox m_textBoxDesDataset;
        private System.Windows.Forms.ImageList m_imageList;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private FormProgressAsyn<bool> m_progressForm;
        private bool m_isSuspend;
        private DataConversionCommonControl m_dataConversionCommonControl;
        private List<SuperMap.Data.DatasetVector> m_srcDatasetList;
    }
}
