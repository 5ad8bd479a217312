using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    internal partial class FormExportServiceArea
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
            this.m_textBoxRouteResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelRouteDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRouteDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_labelRouteDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxRouteResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_groupBoxRegionResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxRegionResultName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelRegionDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxRegionDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelRegionDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxStatistics = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxStatisticsInfo = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelStatisticField = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxStatisticField = new SuperMap.Desktop.UI.UIComboBox();
            this.m_groupBoxRouteResult.SuspendLayout();
            this.m_groupBoxRegionResult.SuspendLayout();
            this.m_groupBoxStatistics.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_textBoxRouteResultName
            // 
            this.m_textBoxRouteResultName.ComboboxDatasource = null;
            this.m_textBoxRouteResultName.Datasoruce = null;
            this.m_textBoxRouteResultName.Information = "";
            this.m_textBoxRouteResultName.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxRouteResultName.Name = "m_textBoxRouteResultName";
            this.m_textBoxRouteResultName.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxRouteResultName.TabIndex = 3;
            this.m_textBoxRouteResultName.TextChanged += new System.EventHandler(this.m_textBoxRouteResultName_TextChanged);
            // 
            // m_labelRouteDataset
            // 
            this.m_labelRouteDataset.AutoSize = true;
            this.m_labelRouteDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelRouteDataset.Name = "m_labelRouteDataset";
            this.m_labelRouteDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRouteDataset.TabIndex = 2;
            this.m_labelRouteDataset.Text = "Dataset:";
            // 
            // m_comboBoxRouteDatasource
            // 
            this.m_comboBoxRouteDatasource.AutoDropDownHeight = false;
            this.m_comboBoxRouteDatasource.AutoDropDownWidth = false;
            this.m_comboBoxRouteDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRouteDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRouteDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRouteDatasource.FormattingEnabled = true;
            this.m_comboBoxRouteDatasource.IncludeReadOnly = false;
            this.m_comboBoxRouteDatasource.Information = "";
            this.m_comboBoxRouteDatasource.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxRouteDatasource.Name = "m_comboBoxRouteDatasource";
            this.m_comboBoxRouteDatasource.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxRouteDatasource.TabIndex = 1;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_buttonOK.Location = new System.Drawing.Point(180, 240);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 2;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_labelRouteDatasource
            // 
            this.m_labelRouteDatasource.AutoSize = true;
            this.m_labelRouteDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRouteDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelRouteDatasource.Name = "m_labelRouteDatasource";
            this.m_labelRouteDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRouteDatasource.TabIndex = 0;
            this.m_labelRouteDatasource.Text = "Datasource:";
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(261, 240);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 3;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxRouteResult
            // 
            this.m_groupBoxRouteResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRouteResult.Controls.Add(this.m_textBoxRouteResultName);
            this.m_groupBoxRouteResult.Controls.Add(this.m_labelRouteDataset);
            this.m_groupBoxRouteResult.Controls.Add(this.m_comboBoxRouteDatasource);
            this.m_groupBoxRouteResult.Controls.Add(this.m_labelRouteDatasource);
            this.m_groupBoxRouteResult.Location = new System.Drawing.Point(8, 9);
            this.m_groupBoxRouteResult.Name = "m_groupBoxRouteResult";
            this.m_groupBoxRouteResult.Size = new System.Drawing.Size(328, 79);
            this.m_groupBoxRouteResult.TabIndex = 0;
            this.m_groupBoxRouteResult.TabStop = false;
            this.m_groupBoxRouteResult.Text = "RouteResult";
            // 
            // m_groupBoxRegionResult
            // 
            this.m_groupBoxRegionResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxRegionResult.Controls.Add(this.m_textBoxRegionResultName);
            this.m_groupBoxRegionResult.Controls.Add(this.m_labelRegionDataset);
            this.m_groupBoxRegionResult.Controls.Add(this.m_comboBoxRegionDatasource);
            this.m_groupBoxRegionResult.Controls.Add(this.m_labelRegionDatasource);
            this.m_groupBoxRegionResult.Location = new System.Drawing.Point(8, 153);
            this.m_groupBoxRegionResult.Name = "m_groupBoxRegionResult";
            this.m_groupBoxRegionResult.Size = new System.Drawing.Size(328, 81);
            this.m_groupBoxRegionResult.TabIndex = 1;
            this.m_groupBoxRegionResult.TabStop = false;
            this.m_groupBoxRegionResult.Text = "RegionResult";
            // 
            // m_textBoxRegionResultName
            // 
            this.m_textBoxRegionResultName.ComboboxDatasource = null;
            this.m_textBoxRegionResultName.Datasoruce = null;
            this.m_textBoxRegionResultName.Information = "";
            this.m_textBoxRegionResultName.Location = new System.Drawing.Point(96, 48);
            this.m_textBoxRegionResultName.Name = "m_textBoxRegionResultName";
            this.m_textBoxRegionResultName.Size = new System.Drawing.Size(226, 21);
            this.m_textBoxRegionResultName.TabIndex = 3;
            this.m_textBoxRegionResultName.TextChanged += new System.EventHandler(this.m_textBoxRegionResultName_TextChanged);
            // 
            // m_labelRegionDataset
            // 
            this.m_labelRegionDataset.AutoSize = true;
            this.m_labelRegionDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRegionDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelRegionDataset.Name = "m_labelRegionDataset";
            this.m_labelRegionDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelRegionDataset.TabIndex = 2;
            this.m_labelRegionDataset.Text = "Dataset:";
            // 
            // m_comboBoxRegionDatasource
            // 
            this.m_comboBoxRegionDatasource.AutoDropDownHeight = false;
            this.m_comboBoxRegionDatasource.AutoDropDownWidth = false;
            this.m_comboBoxRegionDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxRegionDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxRegionDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxRegionDatasource.FormattingEnabled = true;
            this.m_comboBoxRegionDatasource.IncludeReadOnly = false;
            this.m_comboBoxRegionDatasource.Information = "";
            this.m_comboBoxRegionDatasource.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxRegionDatasource.Name = "m_comboBoxRegionDatasource";
            this.m_comboBoxRegionDatasource.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxRegionDatasource.TabIndex = 1;
            // 
            // m_labelRegionDatasource
            // 
            this.m_labelRegionDatasource.AutoSize = true;
            this.m_labelRegionDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRegionDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelRegionDatasource.Name = "m_labelRegionDatasource";
            this.m_labelRegionDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelRegionDatasource.TabIndex = 0;
            this.m_labelRegionDatasource.Text = "Datasource:";
            // 
            // m_groupBoxStatistics
            // 
            this.m_groupBoxStatistics.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxStatistics.Controls.Add(this.m_checkBoxStatisticsInfo);
            this.m_groupBoxStatistics.Controls.Add(this.m_labelStatisticField);
            this.m_groupBoxStatistics.Controls.Add(this.m_comboBoxStatisticField);
            this.m_groupBoxStatistics.Location = new System.Drawing.Point(8, 94);
            this.m_groupBoxStatistics.Name = "m_groupBoxStatistics";
            this.m_groupBoxStatistics.Size = new System.Drawing.Size(328, 53);
            this.m_groupBoxStatistics.TabIndex = 7;
            this.m_groupBoxStatistics.TabStop = false;
            this.m_groupBoxStatistics.Text = "               ";
            // 
            // m_checkBoxStatisticsInfo
            // 
            this.m_checkBoxStatisticsInfo.AutoSize = true;
            this.m_checkBoxStatisticsInfo.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxStatisticsInfo.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.Symbol;
            this.m_checkBoxStatisticsInfo.InformationText = "";
            this.m_checkBoxStatisticsInfo.Location = new System.Drawing.Point(8, 0);
            this.m_checkBoxStatisticsInfo.Name = "m_checkBoxStatisticsInfo";
            this.m_checkBoxStatisticsInfo.Size = new System.Drawing.Size(108, 16);
            this.m_checkBoxStatisticsInfo.TabIndex = 6;
            this.m_checkBoxStatisticsInfo.Text = "StatisticsInfo";
            this.m_checkBoxStatisticsInfo.UseVisualStyleBackColor = false;
            this.m_checkBoxStatisticsInfo.CheckedChanged += new System.EventHandler(this.m_checkBoxStatisticsInfo_CheckedChanged);
            // 
            // m_labelStatisticField
            // 
            this.m_labelStatisticField.AutoSize = true;
            this.m_labelStatisticField.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStatisticField.Enabled = false;
            this.m_labelStatisticField.Location = new System.Drawing.Point(6, 25);
            this.m_labelStatisticField.Name = "m_labelStatisticField";
            this.m_labelStatisticField.Size = new System.Drawing.Size(101, 12);
            this.m_labelStatisticField.TabIndex = 4;
            this.m_labelStatisticField.Text = "StatisticsField:";
            // 
            // m_comboBoxStatisticField
            // 
            this.m_comboBoxStatisticField.AutoDropDownHeight = false;
            this.m_comboBoxStatisticField.AutoDropDownWidth = false;
            this.m_comboBoxStatisticField.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxStatisticField.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxStatisticField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxStatisticField.Enabled = false;
            this.m_comboBoxStatisticField.FormattingEnabled = true;
            this.m_comboBoxStatisticField.Information = "";
            this.m_comboBoxStatisticField.Location = new System.Drawing.Point(96, 20);
            this.m_comboBoxStatisticField.Name = "m_comboBoxStatisticField";
            this.m_comboBoxStatisticField.Size = new System.Drawing.Size(226, 22);
            this.m_comboBoxStatisticField.TabIndex = 5;
            // 
            // FormExportServiceArea
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(348, 274);
            this.Controls.Add(this.m_groupBoxStatistics);
            this.Controls.Add(this.m_groupBoxRegionResult);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_groupBoxRouteResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExportServiceArea";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormExportServiceArea";
            this.Load += new System.EventHandler(this.FormExportServiceArea_Load);
            this.m_groupBoxRouteResult.ResumeLayout(false);
            this.m_groupBoxRouteResult.PerformLayout();
            this.m_groupBoxRegionResult.ResumeLayout(false);
            this.m_groupBoxRegionResult.PerformLayout();
            this.m_groupBoxStatistics.ResumeLayout(false);
            this.m_groupBoxStatistics.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private TextBoxDatasetName m_textBoxRouteResultName;
        private UILabel m_labelRouteDataset;
        private ComboBoxDatasource m_comboBoxRouteDatasource;
        private UIButton m_buttonOK;
        private UILabel m_labelRouteDatasource;
        private UIButton m_buttonCancel;
        private UIGroupBox m_groupBoxRouteResult;
        private UIGroupBox m_groupBoxRegionResult;
        private TextBoxDatasetName m_textBoxRegionResultName;
        private UILabel m_labelRegionDataset;
        private ComboBoxDatasource m_comboBoxRegionDatasource;
        private UILabel m_labelRegionDatasource;
        private UIGroupBox m_groupBoxStatistics;
        private UICheckBox m_checkBoxStatisticsInfo;
        private UILabel m_labelStatisticField;
        private UIComboBox m_comboBoxStatisticField;
    }
}
