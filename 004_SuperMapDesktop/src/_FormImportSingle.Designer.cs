using SuperMap.Data;
using SuperMap.Data.Conversion;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Chart.Conversion;
using SuperMap.Mapping;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop
{
    partial class _FormImportSingle
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private SuperMap.Desktop.UI.UILabel m_labelDesDatasource;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDesDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSrcChartData;
        private SuperMap.Desktop.UI.UITextBoxWithButton m_textBoxSelectSrcFile;
        private SuperMap.Desktop.UI.UIButton m_buttonImport;
        private SuperMap.Desktop.UI.UIButton m_buttonClose;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResult;
        private SuperMap.Desktop.UI.UILabel m_labelEncodeType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxShowprogress;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEncodeType;
        private SuperMap.Desktop.UI.UICheckBox m_checkBoxConvertToMercator;
        private _FormProgressBar m_formProgress;
        private System.Windows.Forms.ErrorProvider m_errorProvider;
        private System.Windows.Forms.ErrorProvider m_errorProviderInfoFile;
        private System.Windows.Forms.ErrorProvider m_errorProviderObjectDIcFile;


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
            this.m_labelDesDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_labelSrcChartData = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonImport = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonClose = new SuperMap.Desktop.UI.UIButton();
            this.m_textBoxSelectSrcFile = new SuperMap.Desktop.UI.UITextBoxWithButton();
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxDesDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxConvertToMercator = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelEncodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxShowprogress = new SuperMap.Desktop.UI.UICheckBox();
            this.m_groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelDesDatasource
            // 
            this.m_labelDesDatasource.AutoSize = true;
            this.m_labelDesDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDesDatasource.Location = new System.Drawing.Point(15, 26);
            this.m_labelDesDatasource.Name = "m_labelDesDatasource";
            this.m_labelDesDatasource.Size = new System.Drawing.Size(47, 12);
            this.m_labelDesDatasource.TabIndex = 0;
            this.m_labelDesDatasource.Text = "数据源:";
            // 
            // m_labelSrcChartData
            // 
            this.m_labelSrcChartData.AutoSize = true;
            this.m_labelSrcChartData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcChartData.Location = new System.Drawing.Point(12, 9);
            this.m_labelSrcChartData.Name = "m_labelSrcChartData";
            this.m_labelSrcChartData.Size = new System.Drawing.Size(59, 12);
            this.m_labelSrcChartData.TabIndex = 0;
            this.m_labelSrcChartData.Text = "海图数据:";
            // 
            // m_buttonImport
            // 
            this.m_buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonImport.Location = new System.Drawing.Point(237, 152);
            this.m_buttonImport.Name = "m_buttonImport";
            this.m_buttonImport.Size = new System.Drawing.Size(75, 23);
            this.m_buttonImport.TabIndex = 4;
            this.m_buttonImport.Text = "导入";
            this.m_buttonImport.UseVisualStyleBackColor = true;
            this.m_buttonImport.Click += new System.EventHandler(this.m_buttonImport_Click);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonClose.Location = new System.Drawing.Point(318, 152);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(75, 23);
            this.m_buttonClose.TabIndex = 5;
            this.m_buttonClose.Text = "关闭";
            this.m_buttonClose.UseVisualStyleBackColor = true;
            this.m_buttonClose.Click += new System.EventHandler(this.m_buttonClose_Click);
            // 
            // m_textBoxSelectSrcFile
            // 
            this.m_textBoxSelectSrcFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSelectSrcFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_textBoxSelectSrcFile.Description = "";
            this.m_textBoxSelectSrcFile.FileDialogType = SuperMap.Desktop.UI.FileDialogType.Open;
            this.m_textBoxSelectSrcFile.Filter = "";
            this.m_textBoxSelectSrcFile.InitialDirectory = null;
            this.m_textBoxSelectSrcFile.Location = new System.Drawing.Point(89, 6);
            this.m_textBoxSelectSrcFile.MultiSelect = false;
            this.m_textBoxSelectSrcFile.Name = "m_textBoxSelectSrcFile";
            this.m_textBoxSelectSrcFile.Size = new System.Drawing.Size(310, 21);
            this.m_textBoxSelectSrcFile.TabIndex = 1;
            this.m_textBoxSelectSrcFile.Title = "";
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxDesDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxConvertToMercator);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxResult.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxResult.Controls.Add(this.m_labelDesDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(8, 33);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(387, 109);
            this.m_groupBoxResult.TabIndex = 2;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "结果设置";
            // 
            // m_comboBoxDesDatasource
            // 
            this.m_comboBoxDesDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDesDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDesDatasource.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.m_comboBoxDesDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDesDatasource.FormattingEnabled = true;
            this.m_comboBoxDesDatasource.IncludeReadOnly = false;
            this.m_comboBoxDesDatasource.Location = new System.Drawing.Point(81, 23);
            this.m_comboBoxDesDatasource.Name = "m_comboBoxDesDatasource";
            this.m_comboBoxDesDatasource.SelectedDatasource = null;
            this.m_comboBoxDesDatasource.Size = new System.Drawing.Size(300, 22);
            this.m_comboBoxDesDatasource.TabIndex = 1;
            // 
            // m_checkBoxConvertToMercator
            // 
            this.m_checkBoxConvertToMercator.AutoSize = true;
            this.m_checkBoxConvertToMercator.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxConvertToMercator.Location = new System.Drawing.Point(17, 83);
            this.m_checkBoxConvertToMercator.Name = "m_checkBoxConvertToMercator";
            this.m_checkBoxConvertToMercator.Size = new System.Drawing.Size(120, 16);
            this.m_checkBoxConvertToMercator.TabIndex = 4;
            this.m_checkBoxConvertToMercator.Text = "转换成墨卡托投影";
            this.m_checkBoxConvertToMercator.UseVisualStyleBackColor = false;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(81, 52);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(300, 20);
            this.m_comboBoxEncodeType.TabIndex = 3;
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEncodeType.Location = new System.Drawing.Point(15, 55);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(59, 12);
            this.m_labelEncodeType.TabIndex = 2;
            this.m_labelEncodeType.Text = "编码方式:";
            // 
            // m_checkBoxShowprogress
            // 
            this.m_checkBoxShowprogress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_checkBoxShowprogress.AutoSize = true;
            this.m_checkBoxShowprogress.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowprogress.Location = new System.Drawing.Point(14, 156);
            this.m_checkBoxShowprogress.Name = "m_checkBoxShowprogress";
            this.m_checkBoxShowprogress.Size = new System.Drawing.Size(84, 16);
            this.m_checkBoxShowprogress.TabIndex = 3;
            this.m_checkBoxShowprogress.Text = "显示进度条";
            this.m_checkBoxShowprogress.UseVisualStyleBackColor = false;
            // 
            // _FormImportSingle
            // 
            this.AcceptButton = this.m_buttonImport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonClose;
            this.ClientSize = new System.Drawing.Size(405, 187);
            this.Controls.Add(this.m_checkBoxShowprogress);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_buttonImport);
            this.Controls.Add(this.m_labelSrcChartData);
            this.Controls.Add(this.m_textBoxSelectSrcFile);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormImportSingle";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入海图数据";
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
