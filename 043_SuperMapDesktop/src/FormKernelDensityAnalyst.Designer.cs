using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMapUI=SuperMap.Desktop.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI;
using SuperMap.Analyst.SpatialAnalyst;
namespace SuperMap.Desktop
{
    partial class FormKernelDensityAnalyst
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ButtonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxSearchRadius = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelSearchRadius = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResolution = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelResolution = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxBoundsRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsTop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxValueFieldName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelValueFieldName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_GroupBoxBounds.SuspendLayout();
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ButtonOK
            // 
            this.m_ButtonOK.Location = new System.Drawing.Point(258, 263);
            this.m_ButtonOK.Name = "m_ButtonOK";
            this.m_ButtonOK.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOK.TabIndex = 3;
            this.m_ButtonOK.Text = "Analyst";
            this.m_ButtonOK.UseVisualStyleBackColor = true;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(339, 263);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 4;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxResultData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(12, 179);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(402, 78);
            this.m_groupBoxResultData.TabIndex = 2;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxSearchRadius
            // 
            this.m_textBoxSearchRadius.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxSearchRadius.DecimalDigits = 22;
            this.m_textBoxSearchRadius.Location = new System.Drawing.Point(265, 48);
            this.m_textBoxSearchRadius.MinValue = 0;
            this.m_textBoxSearchRadius.Name = "m_textBoxSearchRadius";
            this.m_textBoxSearchRadius.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxSearchRadius.TabIndex = 7;
            this.m_textBoxSearchRadius.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSearchRadius.Value = 0;
            // 
            // m_LabelSearchRadius
            // 
            this.m_LabelSearchRadius.AutoSize = true;
            this.m_LabelSearchRadius.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSearchRadius.Location = new System.Drawing.Point(206, 53);
            this.m_LabelSearchRadius.Name = "m_LabelSearchRadius";
            this.m_LabelSearchRadius.Size = new System.Drawing.Size(83, 12);
            this.m_LabelSearchRadius.TabIndex = 6;
            this.m_LabelSearchRadius.Text = "SearchRadius:";
            // 
            // m_textBoxResolution
            // 
            this.m_textBoxResolution.DecimalDigits = 22;
            this.m_textBoxResolution.Location = new System.Drawing.Point(80, 46);
            this.m_textBoxResolution.MinValue = 0;
            this.m_textBoxResolution.Name = "m_textBoxResolution";
            this.m_textBoxResolution.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxResolution.TabIndex = 5;
            this.m_textBoxResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxResolution.Value = 0;
            // 
            // m_labelResolution
            // 
            this.m_labelResolution.AutoSize = true;
            this.m_labelResolution.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResolution.Location = new System.Drawing.Point(6, 50);
            this.m_labelResolution.Name = "m_labelResolution";
            this.m_labelResolution.Size = new System.Drawing.Size(59, 12);
            this.m_labelResolution.TabIndex = 4;
            this.m_labelResolution.Text = "Rotation:";
            // 
            // m_textBoxResultDataset
            // 
            this.m_textBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(265, 20);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(206, 23);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.IncludeReadOnly = false;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(80, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_GroupBoxBounds
            // 
            this.m_GroupBoxBounds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxBounds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_GroupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxBounds.Controls.Add(this.m_textBoxBoundsRight);
            this.m_GroupBoxBounds.Controls.Add(this.m_labelBoundsRight);
            this.m_GroupBoxBounds.Controls.Add(this.m_textBoxBoundsBottom);
            this.m_GroupBoxBounds.Controls.Add(this.m_labelBoundsBottom);
            this.m_GroupBoxBounds.Controls.Add(this.m_textBoxBoundsLeft);
            this.m_GroupBoxBounds.Controls.Add(this.m_labelBoundsLeft);
            this.m_GroupBoxBounds.Controls.Add(this.m_textBoxBoundsTop);
            this.m_GroupBoxBounds.Controls.Add(this.m_labelBoundsTop);
            this.m_GroupBoxBounds.Location = new System.Drawing.Point(12, 96);
            this.m_GroupBoxBounds.Name = "m_GroupBoxBounds";
            this.m_GroupBoxBounds.Size = new System.Drawing.Size(402, 77);
            this.m_GroupBoxBounds.TabIndex = 1;
            this.m_GroupBoxBounds.TabStop = false;
            this.m_GroupBoxBounds.Text = "Bounds";
            // 
            // m_textBoxBoundsRight
            // 
            this.m_textBoxBoundsRight.DecimalDigits = 22;
            this.m_textBoxBoundsRight.Location = new System.Drawing.Point(80, 47);
            this.m_textBoxBoundsRight.Name = "m_textBoxBoundsRight";
            this.m_textBoxBoundsRight.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxBoundsRight.TabIndex = 5;
            this.m_textBoxBoundsRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsRight.Value = 0;
            // 
            // m_labelBoundsRight
            // 
            this.m_labelBoundsRight.AutoSize = true;
            this.m_labelBoundsRight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsRight.Location = new System.Drawing.Point(6, 50);
            this.m_labelBoundsRight.Name = "m_labelBoundsRight";
            this.m_labelBoundsRight.Size = new System.Drawing.Size(41, 12);
            this.m_labelBoundsRight.TabIndex = 4;
            this.m_labelBoundsRight.Text = "Right:";
            // 
            // m_textBoxBoundsBottom
            // 
            this.m_textBoxBoundsBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsBottom.DecimalDigits = 22;
            this.m_textBoxBoundsBottom.Location = new System.Drawing.Point(265, 47);
            this.m_textBoxBoundsBottom.Name = "m_textBoxBoundsBottom";
            this.m_textBoxBoundsBottom.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxBoundsBottom.TabIndex = 7;
            this.m_textBoxBoundsBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsBottom.Value = 0;
            // 
            // m_labelBoundsBottom
            // 
            this.m_labelBoundsBottom.AutoSize = true;
            this.m_labelBoundsBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsBottom.Location = new System.Drawing.Point(206, 50);
            this.m_labelBoundsBottom.Name = "m_labelBoundsBottom";
            this.m_labelBoundsBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBoundsBottom.TabIndex = 6;
            this.m_labelBoundsBottom.Text = "Bottom:";
            // 
            // m_textBoxBoundsLeft
            // 
            this.m_textBoxBoundsLeft.DecimalDigits = 22;
            this.m_textBoxBoundsLeft.Location = new System.Drawing.Point(80, 20);
            this.m_textBoxBoundsLeft.Name = "m_textBoxBoundsLeft";
            this.m_textBoxBoundsLeft.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxBoundsLeft.TabIndex = 1;
            this.m_textBoxBoundsLeft.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsLeft.Value = 0;
            // 
            // m_labelBoundsLeft
            // 
            this.m_labelBoundsLeft.AutoSize = true;
            this.m_labelBoundsLeft.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsLeft.Location = new System.Drawing.Point(6, 23);
            this.m_labelBoundsLeft.Name = "m_labelBoundsLeft";
            this.m_labelBoundsLeft.Size = new System.Drawing.Size(35, 12);
            this.m_labelBoundsLeft.TabIndex = 0;
            this.m_labelBoundsLeft.Text = "Left:";
            // 
            // m_textBoxBoundsTop
            // 
            this.m_textBoxBoundsTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxBoundsTop.DecimalDigits = 22;
            this.m_textBoxBoundsTop.Location = new System.Drawing.Point(265, 20);
            this.m_textBoxBoundsTop.Name = "m_textBoxBoundsTop";
            this.m_textBoxBoundsTop.Size = new System.Drawing.Size(126, 21);
            this.m_textBoxBoundsTop.TabIndex = 3;
            this.m_textBoxBoundsTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsTop.Value = 0;
            // 
            // m_labelBoundsTop
            // 
            this.m_labelBoundsTop.AutoSize = true;
            this.m_labelBoundsTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsTop.Location = new System.Drawing.Point(206, 23);
            this.m_labelBoundsTop.Name = "m_labelBoundsTop";
            this.m_labelBoundsTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelBoundsTop.TabIndex = 2;
            this.m_labelBoundsTop.Text = "Top:";
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxSourceDataset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_textBoxSearchRadius);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxValueFieldName);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_LabelSearchRadius);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelValueFieldName);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(12, 12);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(402, 78);
            this.m_groupBoxSourceDataset.TabIndex = 0;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_comboBoxValueFieldName
            // 
            this.m_comboBoxValueFieldName.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxValueFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxValueFieldName.FormattingEnabled = true;
            this.m_comboBoxValueFieldName.Location = new System.Drawing.Point(80, 50);
            this.m_comboBoxValueFieldName.Name = "m_comboBoxValueFieldName";
            this.m_comboBoxValueFieldName.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxValueFieldName.TabIndex = 5;
            // 
            // m_labelValueFieldName
            // 
            this.m_labelValueFieldName.AutoSize = true;
            this.m_labelValueFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelValueFieldName.Location = new System.Drawing.Point(6, 50);
            this.m_labelValueFieldName.Name = "m_labelValueFieldName";
            this.m_labelValueFieldName.Size = new System.Drawing.Size(41, 12);
            this.m_labelValueFieldName.TabIndex = 4;
            this.m_labelValueFieldName.Text = "Field:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(265, 20);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(126, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_labelSourceDataset
            // 
            this.m_labelSourceDataset.AutoSize = true;
            this.m_labelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDataset.Location = new System.Drawing.Point(206, 25);
            this.m_labelSourceDataset.Name = "m_labelSourceDataset";
            this.m_labelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSourceDataset.TabIndex = 2;
            this.m_labelSourceDataset.Text = "Dataset:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(80, 22);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_labelSourceDatasource
            // 
            this.m_labelSourceDatasource.AutoSize = true;
            this.m_labelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSourceDatasource.Location = new System.Drawing.Point(6, 25);
            this.m_labelSourceDatasource.Name = "m_labelSourceDatasource";
            this.m_labelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSourceDatasource.TabIndex = 0;
            this.m_labelSourceDatasource.Text = "Datasoruce:";
            // 
            // FormKernelDensityAnalyst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(426, 294);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_GroupBoxBounds);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_ButtonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKernelDensityAnalyst";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormKernelDensityAnalyst";
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_GroupBoxBounds.ResumeLayout(false);
            this.m_GroupBoxBounds.PerformLayout();
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private UIButton m_ButtonOK;
        private UIButton m_ButtonCancel;
        private UIGroupBox m_groupBoxResultData;
        private TextBoxNumeric m_textBoxResolution;
        private UILabel m_labelResolution;
        private UITextBox m_textBoxResultDataset;
        private UILabel m_labelResultDataset;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UILabel m_labelResultDatasource;
        private UIGroupBox m_GroupBoxBounds;
        private TextBoxNumeric m_textBoxBoundsRight;
        private UILabel m_labelBoundsRight;
        private TextBoxNumeric m_textBoxBoundsBottom;
        private UILabel m_labelBoundsBottom;
        private TextBoxNumeric m_textBoxBoundsLeft;
        private UILabel m_labelBoundsLeft;
        private TextBoxNumeric m_textBoxBoundsTop;
        private UILabel m_labelBoundsTop;
        private UIGroupBox m_groupBoxSourceDataset;
        private UILabel m_labelValueFieldName;
        private ComboBoxDataset m_comboBoxSourceDataset;
        private UILabel m_labelSourceDataset;
        private ComboBoxDatasource m_comboBoxSourceDatasource;
        private UILabel m_labelSourceDatasource;
        private TextBoxNumeric m_textBoxSearchRadius;
        private UILabel m_LabelSearchRadius;
        private UIComboBox m_comboBoxValueFieldName;
        private Datasource m_currentSourceDatasource = null;

        private FormProgressAsyn<Dataset> m_progressForm;
        private ErrorProvider m_errorProviderDatasetName;
        private ErrorProvider m_errorProviderResolution;
        private ErrorProvider m_errorProviderSearchRadius;
        private DensityAnalystParameter m_densityParam;
        private Datasource m_targetDatasource = null;
        private string m_resultDatasetName = "KernelDensityResult";
        private string m_fieldName = null;
        private DatasetVector m_sourceDataset = null;        
    }
}
