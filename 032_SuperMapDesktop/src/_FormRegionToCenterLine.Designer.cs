using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
	partial class _FormRegionToCenterLine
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
            this.m_groupBoxSourceData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_comboBoxSrcDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSrcDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_checkBoxConvertSelectRegions = new SuperMap.Desktop.UI.UICheckBox();
            this.m_labelSorDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSrcDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkBoxShowInMap = new SuperMap.Desktop.UI.UICheckBox();
            this.m_textBoxDatasetName = new SuperMap.Desktop.UI.TextBoxDatasetName();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxContvertToOneRecordset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxEndY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelEndY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxEndX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelEndX = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStartY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStartY = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxStartX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelStartX = new SuperMap.Desktop.UI.UILabel();
            this.panel1 = new SuperMap.Desktop.UI.UIPanel();
            this.m_buttonWithTipSelectStartPointAndEndPoint = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_checkBoxSelectStartAndEndPoint = new SuperMap.Desktop.UI.UICheckBox();
            this.m_buttonOK = new SuperMap.Desktop.UI.UIButton();
            this.m_buttonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_groupBoxSourceData.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.m_groupBoxContvertToOneRecordset.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_groupBoxSourceData
            // 
            this.m_groupBoxSourceData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSrcDataset);
            this.m_groupBoxSourceData.Controls.Add(this.m_checkBoxConvertSelectRegions);
            this.m_groupBoxSourceData.Controls.Add(this.m_labelSorDatasource);
            this.m_groupBoxSourceData.Controls.Add(this.m_comboBoxSrcDatasource);
            this.m_groupBoxSourceData.Location = new System.Drawing.Point(13, 13);
            this.m_groupBoxSourceData.Name = "m_groupBoxSourceData";
            this.m_groupBoxSourceData.Size = new System.Drawing.Size(253, 105);
            this.m_groupBoxSourceData.TabIndex = 0;
            this.m_groupBoxSourceData.TabStop = false;
            this.m_groupBoxSourceData.Text = "SourceData";
            // 
            // m_comboBoxSrcDataset
            // 
            this.m_comboBoxSrcDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSrcDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSrcDataset.FormattingEnabled = true;
            this.m_comboBoxSrcDataset.Location = new System.Drawing.Point(87, 46);
            this.m_comboBoxSrcDataset.Name = "m_comboBoxSrcDataset";
            this.m_comboBoxSrcDataset.Size = new System.Drawing.Size(156, 20);
            this.m_comboBoxSrcDataset.TabIndex = 3;
            // 
            // m_labelSrcDataset
            // 
            this.m_labelSrcDataset.AutoSize = true;
            this.m_labelSrcDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSrcDataset.Location = new System.Drawing.Point(10, 51);
            this.m_labelSrcDataset.Name = "m_labelSrcDataset";
            this.m_labelSrcDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelSrcDataset.TabIndex = 2;
            this.m_labelSrcDataset.Text = "Dataset:";
            // 
            // m_checkBoxConvertSelectRegions
            // 
            this.m_checkBoxConvertSelectRegions.AutoSize = true;
            this.m_checkBoxConvertSelectRegions.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxConvertSelectRegions.Location = new System.Drawing.Point(13, 77);
            this.m_checkBoxConvertSelectRegions.Name = "m_checkBoxConvertSelectRegions";
            this.m_checkBoxConvertSelectRegions.Size = new System.Drawing.Size(144, 16);
            this.m_checkBoxConvertSelectRegions.TabIndex = 4;
            this.m_checkBoxConvertSelectRegions.Text = "ConvertSelectRegions";
            this.m_checkBoxConvertSelectRegions.UseVisualStyleBackColor = true;
            this.m_checkBoxConvertSelectRegions.CheckedChanged += new System.EventHandler(this.m_checkBoxConvertSelectRegions_CheckedChanged);
            // 
            // m_labelSorDatasource
            // 
            this.m_labelSorDatasource.AutoSize = true;
            this.m_labelSorDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSorDatasource.Location = new System.Drawing.Point(10, 26);
            this.m_labelSorDatasource.Name = "m_labelSorDatasource";
            this.m_labelSorDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelSorDatasource.TabIndex = 0;
            this.m_labelSorDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSrcDatasource
            // 
            this.m_comboBoxSrcDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSrcDatasource.FormattingEnabled = true;
            this.m_comboBoxSrcDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxSrcDatasource.Name = "m_comboBoxSrcDatasource";
            this.m_comboBoxSrcDatasource.Size = new System.Drawing.Size(156, 20);
            this.m_comboBoxSrcDatasource.TabIndex = 1;
            this.m_comboBoxSrcDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSrcDatasource_SelectedIndexChanged);
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_checkBoxShowInMap);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxDatasetName);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(13, 124);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(253, 100);
            this.m_groupBoxResultData.TabIndex = 1;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_checkBoxShowInMap
            // 
            this.m_checkBoxShowInMap.AutoSize = true;
            this.m_checkBoxShowInMap.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxShowInMap.Location = new System.Drawing.Point(13, 76);
            this.m_checkBoxShowInMap.Name = "m_checkBoxShowInMap";
            this.m_checkBoxShowInMap.Size = new System.Drawing.Size(78, 16);
            this.m_checkBoxShowInMap.TabIndex = 4;
            this.m_checkBoxShowInMap.Text = "ShowInMap";
            this.m_checkBoxShowInMap.UseVisualStyleBackColor = true;
            // 
            // m_textBoxDatasetName
            // 
            this.m_textBoxDatasetName.Location = new System.Drawing.Point(87, 46);
            this.m_textBoxDatasetName.Name = "m_textBoxDatasetName";
            this.m_textBoxDatasetName.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxDatasetName.TabIndex = 3;
            this.m_textBoxDatasetName.TextChanged += new System.EventHandler(this.m_textBoxDatasetName_TextChanged);
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(87, 20);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(156, 20);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_labelResultDataset
            // 
            this.m_labelResultDataset.AutoSize = true;
            this.m_labelResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDataset.Location = new System.Drawing.Point(10, 50);
            this.m_labelResultDataset.Name = "m_labelResultDataset";
            this.m_labelResultDataset.Size = new System.Drawing.Size(53, 12);
            this.m_labelResultDataset.TabIndex = 2;
            this.m_labelResultDataset.Text = "Dataset:";
            // 
            // m_labelResultDatasource
            // 
            this.m_labelResultDatasource.AutoSize = true;
            this.m_labelResultDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_labelResultDatasource.Location = new System.Drawing.Point(10, 24);
            this.m_labelResultDatasource.Name = "m_labelResultDatasource";
            this.m_labelResultDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_labelResultDatasource.TabIndex = 0;
            this.m_labelResultDatasource.Text = "Datasource:";
            // 
            // m_groupBoxContvertToOneRecordset
            // 
            this.m_groupBoxContvertToOneRecordset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_textBoxEndY);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_labelEndY);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_textBoxEndX);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_labelEndX);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_textBoxStartY);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_labelStartY);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_textBoxStartX);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_labelStartX);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.panel1);
            this.m_groupBoxContvertToOneRecordset.Controls.Add(this.m_checkBoxSelectStartAndEndPoint);
            this.m_groupBoxContvertToOneRecordset.Location = new System.Drawing.Point(272, 13);
            this.m_groupBoxContvertToOneRecordset.Name = "m_groupBoxContvertToOneRecordset";
            this.m_groupBoxContvertToOneRecordset.Size = new System.Drawing.Size(258, 211);
            this.m_groupBoxContvertToOneRecordset.TabIndex = 2;
            this.m_groupBoxContvertToOneRecordset.TabStop = false;
            this.m_groupBoxContvertToOneRecordset.Text = "SelectedRegionSetting";
            // 
            // m_textBoxEndY
            // 
            this.m_textBoxEndY.DecimalDigits = 22;
            this.m_textBoxEndY.Location = new System.Drawing.Point(96, 135);
            this.m_textBoxEndY.Name = "m_textBoxEndY";
            this.m_textBoxEndY.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxEndY.TabIndex = 9;
            this.m_textBoxEndY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndY.Value = 0D;
            this.m_textBoxEndY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEndY_ValueChanged);
            this.m_textBoxEndY.LostFocus += new System.EventHandler(this.m_textBoxEndPoint_LostFocus);
            // 
            // m_labelEndY
            // 
            this.m_labelEndY.AutoSize = true;
            this.m_labelEndY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndY.Location = new System.Drawing.Point(13, 138);
            this.m_labelEndY.Name = "m_labelEndY";
            this.m_labelEndY.Size = new System.Drawing.Size(65, 12);
            this.m_labelEndY.TabIndex = 8;
            this.m_labelEndY.Text = "EndPointY:";
            // 
            // m_textBoxEndX
            // 
            this.m_textBoxEndX.DecimalDigits = 22;
            this.m_textBoxEndX.Location = new System.Drawing.Point(94, 107);
            this.m_textBoxEndX.Name = "m_textBoxEndX";
            this.m_textBoxEndX.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxEndX.TabIndex = 7;
            this.m_textBoxEndX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxEndX.Value = 0D;
            this.m_textBoxEndX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxEndX_ValueChanged);
            this.m_textBoxEndX.LostFocus += new System.EventHandler(this.m_textBoxEndPoint_LostFocus);
            // 
            // m_labelEndX
            // 
            this.m_labelEndX.AutoSize = true;
            this.m_labelEndX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEndX.Location = new System.Drawing.Point(13, 110);
            this.m_labelEndX.Name = "m_labelEndX";
            this.m_labelEndX.Size = new System.Drawing.Size(65, 12);
            this.m_labelEndX.TabIndex = 6;
            this.m_labelEndX.Text = "EndPointX:";
            // 
            // m_textBoxStartY
            // 
            this.m_textBoxStartY.DecimalDigits = 22;
            this.m_textBoxStartY.Location = new System.Drawing.Point(96, 80);
            this.m_textBoxStartY.Name = "m_textBoxStartY";
            this.m_textBoxStartY.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxStartY.TabIndex = 5;
            this.m_textBoxStartY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartY.Value = 0D;
            this.m_textBoxStartY.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxStartY_ValueChanged);
            this.m_textBoxStartY.LostFocus += new System.EventHandler(this.m_textBoxStartPoint_LostFocus);
            // 
            // m_labelStartY
            // 
            this.m_labelStartY.AutoSize = true;
            this.m_labelStartY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartY.Location = new System.Drawing.Point(13, 83);
            this.m_labelStartY.Name = "m_labelStartY";
            this.m_labelStartY.Size = new System.Drawing.Size(77, 12);
            this.m_labelStartY.TabIndex = 4;
            this.m_labelStartY.Text = "StartPointY:";
            // 
            // m_textBoxStartX
            // 
            this.m_textBoxStartX.DecimalDigits = 22;
            this.m_textBoxStartX.Location = new System.Drawing.Point(96, 53);
            this.m_textBoxStartX.Name = "m_textBoxStartX";
            this.m_textBoxStartX.Size = new System.Drawing.Size(156, 21);
            this.m_textBoxStartX.TabIndex = 3;
            this.m_textBoxStartX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxStartX.Value = 0D;
            this.m_textBoxStartX.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxStartX_ValueChanged);
            this.m_textBoxStartX.LostFocus += new System.EventHandler(this.m_textBoxStartPoint_LostFocus);
            // 
            // m_labelStartX
            // 
            this.m_labelStartX.AutoSize = true;
            this.m_labelStartX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStartX.Location = new System.Drawing.Point(13, 56);
            this.m_labelStartX.Name = "m_labelStartX";
            this.m_labelStartX.Size = new System.Drawing.Size(77, 12);
            this.m_labelStartX.TabIndex = 2;
            this.m_labelStartX.Text = "StartPointX:";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.m_buttonWithTipSelectStartPointAndEndPoint);
            this.panel1.Location = new System.Drawing.Point(226, 20);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(24, 24);
            this.panel1.TabIndex = 1;
            // 
            // m_buttonWithTipSelectStartPointAndEndPoint
            // 
            this.m_buttonWithTipSelectStartPointAndEndPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonWithTipSelectStartPointAndEndPoint.Duration = 2000;
            this.m_buttonWithTipSelectStartPointAndEndPoint.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonWithTipSelectStartPointAndEndPoint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonWithTipSelectStartPointAndEndPoint.IsShowTip = true;
            this.m_buttonWithTipSelectStartPointAndEndPoint.Location = new System.Drawing.Point(0, 0);
            this.m_buttonWithTipSelectStartPointAndEndPoint.Name = "m_buttonWithTipSelectStartPointAndEndPoint";
            this.m_buttonWithTipSelectStartPointAndEndPoint.Offset = new System.Drawing.Point(0, 0);
            this.m_buttonWithTipSelectStartPointAndEndPoint.Size = new System.Drawing.Size(24, 24);
            this.m_buttonWithTipSelectStartPointAndEndPoint.TabIndex = 0;
            this.m_buttonWithTipSelectStartPointAndEndPoint.TipText = "";
            this.m_buttonWithTipSelectStartPointAndEndPoint.UseVisualStyleBackColor = true;
            this.m_buttonWithTipSelectStartPointAndEndPoint.Click += new System.EventHandler(this.m_buttonWithTipSelectStartPointAndEndPoint_Click);
            // 
            // m_checkBoxSelectStartAndEndPoint
            // 
            this.m_checkBoxSelectStartAndEndPoint.AutoSize = true;
            this.m_checkBoxSelectStartAndEndPoint.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxSelectStartAndEndPoint.Location = new System.Drawing.Point(13, 25);
            this.m_checkBoxSelectStartAndEndPoint.Name = "m_checkBoxSelectStartAndEndPoint";
            this.m_checkBoxSelectStartAndEndPoint.Size = new System.Drawing.Size(162, 16);
            this.m_checkBoxSelectStartAndEndPoint.TabIndex = 0;
            this.m_checkBoxSelectStartAndEndPoint.Text = "SelecetStartAndEndPoint";
            this.m_checkBoxSelectStartAndEndPoint.UseVisualStyleBackColor = true;
            this.m_checkBoxSelectStartAndEndPoint.CheckedChanged += new System.EventHandler(this.m_checkBoxSelectStartAndEndPoint_CheckedChanged);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonOK.Location = new System.Drawing.Point(373, 232);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(75, 23);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.m_buttonOK_Click);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_buttonCancel.Location = new System.Drawing.Point(454, 232);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.m_buttonCancel_Click);
            // 
            // _FormRegionToCenterLine
            // 
            this.AcceptButton = this.m_buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.ClientSize = new System.Drawing.Size(541, 267);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxSourceData);
            this.Controls.Add(this.m_groupBoxContvertToOneRecordset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "_FormRegionToCenterLine";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "_FormRegionToCenterLine";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this._FormRegionToCenterLine_FormClosed);
            this.Load += new System.EventHandler(this._FormRegionToCenterLine_Load);
            this.m_groupBoxSourceData.ResumeLayout(false);
            this.m_groupBoxSourceData.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.m_groupBoxContvertToOneRecordset.ResumeLayout(false);
            this.m_groupBoxContvertToOneRecordset.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

        private UIGroupBox m_groupBoxSourceData;
        private ComboBoxDatasource m_comboBoxSrcDatasource;
        private ComboBoxDataset m_comboBoxSrcDataset;
        private UIGroupBox m_groupBoxResultData;
        private ComboBoxDatasource m_comboBoxResultDatasource;
        private UIGroupBox m_groupBoxContvertToOneRecordset;
        private UIPanel panel1;
        private ButtonWithTip m_buttonWithTipSelectStartPointAndEndPoint;
        private UICheckBox m_checkBoxSelectStartAndEndPoint;
        private UICheckBox m_checkBoxConvertSelectRegions;
        private TextBoxNumeric m_textBoxEndY;
        private UILabel m_labelEndY;
        private TextBoxNumeric m_textBoxEndX;
        private UILabel m_labelEndX;
        private TextBoxNumeric m_textBoxStartY;
        private UILabel m_labelStartY;
        private TextBoxNumeric m_textBoxStartX;
        private UILabel m_labelStartX;
        private UIButton m_buttonOK;
        private UIButton m_buttonCancel;
        private TextBoxDatasetName m_textBoxDatasetName;
        private UILabel m_labelSorDatasource;
        private UILabel m_labelSrcDataset;
        private UILabel m_labelResultDataset;
        private UILabel m_labelResultDatasource;
        private UICheckBox m_checkBoxShowInMap;
	}
}
