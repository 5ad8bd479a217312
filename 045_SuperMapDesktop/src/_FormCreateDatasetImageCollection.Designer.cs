using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using System;

// ReSharper disable once CheckNamespace
namespace SuperMap.Desktop
{
    partial class _FormCreateDatasetImageCollection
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
            this.m_uiButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_uiButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSettings = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxNoData = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxBandCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_comboBoxEncodeType = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelNoData = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEncodeType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBandCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPixelFormat = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_controlDatasetImageCollectionSetting = new ControlDatasetImageCollectionSetting();
            this.m_groupBoxSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_UIButtonOK
            // 
            this.m_uiButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonOK.Location = new System.Drawing.Point(634, 390);
            this.m_uiButtonOK.Name = "m_uiButtonOK";
            this.m_uiButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonOK.TabIndex = 2;
            this.m_uiButtonOK.Text = "OK";
            this.m_uiButtonOK.UseVisualStyleBackColor = true;
            this.m_uiButtonOK.Click += new System.EventHandler(this.m_uiButtonOK_Click);
            // 
            // m_UIButtonCancel
            // 
            this.m_uiButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_uiButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_uiButtonCancel.Location = new System.Drawing.Point(715, 390);
            this.m_uiButtonCancel.Name = "m_uiButtonCancel";
            this.m_uiButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_uiButtonCancel.TabIndex = 3;
            this.m_uiButtonCancel.Text = "Cancel";
            this.m_uiButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxSettings
            // 
            this.m_groupBoxSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSettings.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxNoData);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxBandCount);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxEncodeType);
            this.m_groupBoxSettings.Controls.Add(this.m_labelNoData);
            this.m_groupBoxSettings.Controls.Add(this.m_labelEncodeType);
            this.m_groupBoxSettings.Controls.Add(this.m_labelBandCount);
            this.m_groupBoxSettings.Controls.Add(this.m_labelPixelFormat);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxPixelFormat);
            this.m_groupBoxSettings.Controls.Add(this.m_textBoxDatasetName);
            this.m_groupBoxSettings.Controls.Add(this.m_comboBoxDatasource);
            this.m_groupBoxSettings.Controls.Add(this.m_labelDataset);
            this.m_groupBoxSettings.Controls.Add(this.m_labelDatasource);
            this.m_groupBoxSettings.Location = new System.Drawing.Point(542, 5);
            this.m_groupBoxSettings.Name = "m_groupBoxSettings";
            this.m_groupBoxSettings.Size = new System.Drawing.Size(248, 379);
            this.m_groupBoxSettings.TabIndex = 1;
            this.m_groupBoxSettings.TabStop = false;
            // 
            // m_textBoxNoData
            // 
            this.m_textBoxNoData.DecimalDigits = 22;
            this.m_textBoxNoData.Location = new System.Drawing.Point(89, 158);
            this.m_textBoxNoData.Name = "m_textBoxNoData";
            this.m_textBoxNoData.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxNoData.TabIndex = 11;
            this.m_textBoxNoData.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNoData.Value = -9999D;
            // 
            // m_textBoxBandCount
            // 
            this.m_textBoxBandCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBandCount.DecimalDigits = 22;
            this.m_textBoxBandCount.Location = new System.Drawing.Point(89, 131);
            this.m_textBoxBandCount.MaxValue = 2147483647D;
            this.m_textBoxBandCount.MinValue = 1D;
            this.m_textBoxBandCount.Name = "m_textBoxBandCount";
            this.m_textBoxBandCount.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxBandCount.TabIndex = 9;
            this.m_textBoxBandCount.Text = "1";
            this.m_textBoxBandCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBandCount.Value = 1D;
            this.m_textBoxBandCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Int;
            // 
            // m_comboBoxEncodeType
            // 
            this.m_comboBoxEncodeType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxEncodeType.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxEncodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxEncodeType.FormattingEnabled = true;
            this.m_comboBoxEncodeType.Location = new System.Drawing.Point(89, 75);
            this.m_comboBoxEncodeType.Name = "m_comboBoxEncodeType";
            this.m_comboBoxEncodeType.Size = new System.Drawing.Size(153, 20);
            this.m_comboBoxEncodeType.TabIndex = 5;
            // 
            // m_labelNoData
            // 
            this.m_labelNoData.AutoSize = true;
            this.m_labelNoData.BackColor = System.Drawing.Color.Transparent;
            this.m_labelNoData.Location = new System.Drawing.Point(6, 163);
            this.m_labelNoData.Name = "m_labelNoData";
            this.m_labelNoData.Size = new System.Drawing.Size(47, 12);
            this.m_labelNoData.TabIndex = 10;
            this.m_labelNoData.Text = "NoData:";
            // 
            // m_labelEncodeType
            // 
            this.m_labelEncodeType.AutoSize = true;
            this.m_labelEncodeType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEncodeType.Location = new System.Drawing.Point(6, 79);
            this.m_labelEncodeType.Name = "m_labelEncodeType";
            this.m_labelEncodeType.Size = new System.Drawing.Size(71, 12);
            this.m_labelEncodeType.TabIndex = 4;
            this.m_labelEncodeType.Text = "EncodeType:";
            // 
            // m_labelBandCount
            // 
            this.m_labelBandCount.AutoSize = true;
            this.m_labelBandCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBandCount.Location = new System.Drawing.Point(6, 135);
            this.m_labelBandCount.Name = "m_labelBandCount";
            this.m_labelBandCount.Size = new System.Drawing.Size(65, 12);
            this.m_labelBandCount.TabIndex = 8;
            this.m_labelBandCount.Text = "BandCount:";
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(6, 107);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelPixelFormat.TabIndex = 6;
            this.m_labelPixelFormat.Text = "PixelFormat:";
            // 
            // m_comboBoxPixelFormat
            // 
            this.m_comboBoxPixelFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelFormat.FormattingEnabled = true;
            this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(89, 103);
            this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
            this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(153, 20);
            this.m_comboBoxPixelFormat.SupportedPixelFormats = new SuperMap.Data.PixelFormat[0];
            this.m_comboBoxPixelFormat.TabIndex = 7;
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxDatasetName.ComboboxDatasource = null;
            this.m_textBoxDatasetName.Datasoruce = null;
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(89, 47);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(153, 21);
            this.m_textBoxDatasetName.TabIndex = 3;
            // 
            // m_comboBoxDatasource
            // 
            this.m_comboBoxDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxDatasource.FormattingEnabled = true;
            this.m_comboBoxDatasource.IncludeReadOnly = false;
            this.m_comboBoxDatasource.Location = new System.Drawing.Point(89, 21);
            this.m_comboBoxDatasource.Name = "m_comboBoxDatasource";
            this.m_comboBoxDatasource.Size = new System.Drawing.Size(153, 22);
            this.m_comboBoxDatasource.TabIndex = 1;
            // 
            // m_labelDataset
            // 
            this.m_labelDataset.AutoSize = true;
            this.m_labelDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDataset.Location = new System.Drawing.Point(6, 52);
            this.m_labelDataset.Name = "m_labelDataset";
            this.m_labelDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelDataset.TabIndex = 2;
            this.m_labelDataset.Text = "Dataset:";
            // 
            // m_labelDatasource
            // 
            this.m_labelDatasource.AutoSize = true;
            this.m_labelDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelDatasource.Name = "m_labelDatasource";
            this.m_labelDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelDatasource.TabIndex = 0;
            this.m_labelDatasource.Text = "Datasource:";
            // 
            // m_controlDatasetImageCollectionSetting
            // 
            this.m_controlDatasetImageCollectionSetting.Dataset = null;
            this.m_controlDatasetImageCollectionSetting.Datasource = null;
            this.m_controlDatasetImageCollectionSetting.Location = new System.Drawing.Point(12, 12);
            this.m_controlDatasetImageCollectionSetting.Name = "m_controlDatasetImageCollectionSetting";
            this.m_controlDatasetImageCollectionSetting.Size = new System.Drawing.Size(524, 372);
            this.m_controlDatasetImageCollectionSetting.TabIndex = 0;
            // 
            // _FormCreateDatasetImageCollection
            // 
            this.AcceptButton = this.m_uiButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_uiButtonCancel;
            this.ClientSize = new System.Drawing.Size(802, 420);
            this.Controls.Add(this.m_controlDatasetImageCollectionSetting);
            this.Controls.Add(this.m_groupBoxSettings);
            this.Controls.Add(this.m_uiButtonCancel);
            this.Controls.Add(this.m_uiButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(645, 448);
            this.Name = "_FormCreateDatasetImageCollection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FormDatasetImageCollectionSetting";
            this.m_groupBoxSettings.ResumeLayout(false);
            this.m_groupBoxSettings.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ControlDatasetImageCollectionSetting m_controlDatasetImageCollectionSetting;
        private SuperMap.Desktop.UI.UIButton m_uiButtonOK;
        private SuperMap.Desktop.UI.UIButton m_uiButtonCancel;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSettings;
        private SuperMap.Desktop.UI.TextBoxDatasetName m_textBoxDatasetName;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelDataset;
        private SuperMap.Desktop.UI.UILabel m_labelDatasource;
        private SuperMap.Desktop.UI.ComboBoxPixelFormat m_comboBoxPixelFormat;
        private SuperMap.Desktop.UI.UILabel m_labelPixelFormat;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxEncodeType;
        private SuperMap.Desktop.UI.UILabel m_labelEncodeType;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBandCount;
        private SuperMap.Desktop.UI.UILabel m_labelBandCount;
        private SuperMap.Desktop.UI.UILabel m_labelNoData;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNoData;
    }
}
