using System;
using System.Windows.Forms;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    partial class _FormGridMathAnalyst
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UIGroupBox m_groupBoxResult;
        private UILabel m_labelPixelType;
        private UILabel m_labelResultDatasetName;
        private UILabel m_labelResultDatasource;
        private UICheckBox m_checkBoxCompression;
        private ComboBoxPixelFormat m_comboBoxPixelType;
        private TextBoxDatasetName m_textBoxResultDatasetName;
        private UIButton m_buttonDisplay;
        private UIButton m_buttonCancel;
        private UICheckBox m_checkBoxIgnore;
        private UIPanel m_panelWorkspace;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIButton m_buttonExportXml;
        private UIButton m_buttonImportXml;
        private ExpressionBuilder m_expressionBuilder;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_groupBoxResult = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_checkBoxIgnore = new SuperMap.Desktop.UI.UICheckBox();
            this.m_checkBoxCompression = new SuperMap.Desktop.UI.UICheckBox();
            this.m_comboBoxPixelType = new SuperMap.Desktop.UI.ComboBoxPixelFormat();
            this.m_textBoxResultDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_labelPixelType = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasetName = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonDisplay = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_panelWorkspace = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonExportXml = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonImportXml = new SuperMap.Desktop.UI.UIButton();
            this.m_expressionBuilder = new SuperMap.Desktop.UI.ExpressionBuilder();
            this.m_groupBoxResult.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxResult
            // 
            this.m_groupBoxResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResult.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxIgnore);
            this.m_groupBoxResult.Controls.Add(this.m_checkBoxCompression);
            this.m_groupBoxResult.Controls.Add(this.m_comboBoxPixelType);
            this.m_groupBoxResult.Controls.Add(this.m_textBoxResultDatasetName);
            this.m_groupBoxResult.Controls.Add(this.m_labelPixelType);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasetName);
            this.m_groupBoxResult.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResult.Location = new System.Drawing.Point(570, 209);
            this.m_groupBoxResult.Name = "m_groupBoxResult";
            this.m_groupBoxResult.Size = new System.Drawing.Size(244, 143);
            this.m_groupBoxResult.TabIndex = 4;
            this.m_groupBoxResult.TabStop = false;
            this.m_groupBoxResult.Text = "Result";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(98, 18);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(140, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
            // 
            // m_checkBoxIgnore
            // 
            this.m_checkBoxIgnore.AutoSize = true;
            this.m_checkBoxIgnore.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxIgnore.Checked = true;
            this.m_checkBoxIgnore.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_checkBoxIgnore.Location = new System.Drawing.Point(14, 121);
            this.m_checkBoxIgnore.Name = "m_checkBoxIgnore";
            this.m_checkBoxIgnore.Size = new System.Drawing.Size(96, 16);
            this.m_checkBoxIgnore.TabIndex = 7;
            this.m_checkBoxIgnore.Text = "IgnoreNoData";
            this.m_checkBoxIgnore.UseVisualStyleBackColor = true;
            // 
            // m_checkBoxCompression
            // 
            this.m_checkBoxCompression.AutoSize = true;
            this.m_checkBoxCompression.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxCompression.Location = new System.Drawing.Point(14, 99);
            this.m_checkBoxCompression.Name = "m_checkBoxCompression";
            this.m_checkBoxCompression.Size = new System.Drawing.Size(90, 16);
            this.m_checkBoxCompression.TabIndex = 6;
            this.m_checkBoxCompression.Text = "Compression";
            this.m_checkBoxCompression.UseVisualStyleBackColor = true;
            // 
            // m_comboBoxPixelType
            // 
            this.m_comboBoxPixelType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxPixelType.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPixelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelType.FormattingEnabled = true;
            this.m_comboBoxPixelType.Location = new System.Drawing.Point(98, 73);
            this.m_comboBoxPixelType.Name = "m_comboBoxPixelType";
            this.m_comboBoxPixelType.Size = new System.Drawing.Size(140, 20);
            this.m_comboBoxPixelType.SupportedPixelFormats = new SuperMap.Data.PixelFormat[0];
            this.m_comboBoxPixelType.TabIndex = 5;
            // 
            // m_textBoxResultDatasetName
            // 
            this.m_textBoxResultDatasetName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDatasetName.ComboboxDatasource = null;
            this.m_textBoxResultDatasetName.Datasoruce = null;
            this.m_textBoxResultDatasetName.Location = new System.Drawing.Point(98, 46);
            this.m_textBoxResultDatasetName.Name = "m_textBoxResultDatasetName";
            this.m_textBoxResultDatasetName.Size = new System.Drawing.Size(140, 21);
            this.m_textBoxResultDatasetName.TabIndex = 3;
            this.m_textBoxResultDatasetName.TextChanged += new System.EventHandler(this.m_textBoxResultDatasetName_TextChanged);
            this.m_textBoxResultDatasetName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_textBoxResultDatasetName_KeyPress);
            // 
            // m_labelPixelType
            // 
            this.m_labelPixelType.AutoSize = true;
            this.m_labelPixelType.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelType.Location = new System.Drawing.Point(12, 76);
            this.m_labelPixelType.Name = "m_labelPixelType";
            this.m_labelPixelType.Size = new System.Drawing.Size(65, 12);
            this.m_labelPixelType.TabIndex = 4;
            this.m_labelPixelType.Text = "PixelType:";
            // 
            // m_labelResultDatasetName
            // 
            this.m_labelResultDatasetName.AutoSize = true;
            this.m_labelResultDatasetName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasetName.Location = new System.Drawing.Point(12, 49);
            this.m_labelResultDatasetName.Name = "m_labelResultDatasetName";
            this.m_labelResultDatasetName.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDatasetName.TabIndex = 2;
            this.m_labelResultDatasetName.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(12, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_buttonDisplay
            // 
            this.m_buttonDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDisplay.Location = new System.Drawing.Point(658, 356);
            this.m_buttonDisplay.Name = "m_buttonDisplay";
            this.m_buttonDisplay.Size = new System.Drawing.Size(75, 25);
            this.m_buttonDisplay.TabIndex = 7;
            this.m_buttonDisplay.Text = "Display";
            this.m_buttonDisplay.UseVisualStyleBackColor = true;
            this.m_buttonDisplay.Click += new System.EventHandler(this.m_buttonOperation_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(739, 356);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 25);
            this.m_buttonCancel.TabIndex = 8;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            // 
            // m_panelWorkspace
            // 
            this.m_panelWorkspace.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left))));
            this.m_panelWorkspace.BackColor = System.Drawing.SystemColors.Window;
            this.m_panelWorkspace.Location = new System.Drawing.Point(12, 12);
            this.m_panelWorkspace.Name = "m_panelWorkspace";
            this.m_panelWorkspace.Size = new System.Drawing.Size(167, 338);
            this.m_panelWorkspace.TabIndex = 0;
            // 
            // m_buttonExportXml
            // 
            this.m_buttonExportXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonExportXml.Location = new System.Drawing.Point(93, 356);
            this.m_buttonExportXml.Name = "m_buttonExportXml";
            this.m_buttonExportXml.Size = new System.Drawing.Size(75, 25);
            this.m_buttonExportXml.TabIndex = 6;
            this.m_buttonExportXml.Text = "Export";
            this.m_buttonExportXml.UseVisualStyleBackColor = true;
            this.m_buttonExportXml.Click += new System.EventHandler(this.m_toolButtonExportXml_Click);
            // 
            // m_buttonImportXml
            // 
            this.m_buttonImportXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonImportXml.Location = new System.Drawing.Point(12, 356);
            this.m_buttonImportXml.Name = "m_buttonImportXml";
            this.m_buttonImportXml.Size = new System.Drawing.Size(75, 25);
            this.m_buttonImportXml.TabIndex = 5;
            this.m_buttonImportXml.Text = "Import";
            this.m_buttonImportXml.UseVisualStyleBackColor = true;
            this.m_buttonImportXml.Click += new System.EventHandler(this.m_toolButtonImportXml_Click);
            // 
            // m_expressionBuilder
            // 
            this.m_expressionBuilder.DisplayText = "";
            this.m_expressionBuilder.Location = new System.Drawing.Point(185, 12);
            this.m_expressionBuilder.Margin = new System.Windows.Forms.Padding(4);
            this.m_expressionBuilder.Name = "m_expressionBuilder";
            this.m_expressionBuilder.NeedChangeCursorPostation = true;
            this.m_expressionBuilder.NeedRefreshFormat = false;
            this.m_expressionBuilder.SimpleAnchor = false;
            this.m_expressionBuilder.Size = new System.Drawing.Size(633, 345);
            this.m_expressionBuilder.TabIndex = 9;
            // 
            // _FormGridMathAnalyst
            // 
            this.AcceptButton = this.m_buttonDisplay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(823, 391);
            this.Controls.Add(this.m_panelWorkspace);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonImportXml);
            this.Controls.Add(this.m_buttonExportXml);
            this.Controls.Add(this.m_buttonDisplay);
            this.Controls.Add(this.m_groupBoxResult);
            this.Controls.Add(this.m_expressionBuilder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormGridMathAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormGridAlgebraOperation";
            this.Load += new System.EventHandler(this.FormGridAlgebraOperation_Load);
            this.m_groupBoxResult.ResumeLayout(false);
            this.m_groupBoxResult.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
