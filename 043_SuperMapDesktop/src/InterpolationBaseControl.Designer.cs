namespace SuperMap.Desktop
{
    partial class InterpolationBaseControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_listViewInterpolationAlgorithmType = new System.Windows.Forms.ListView();
            this.m_groupBoxSourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxZValueScale = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelZValueScale = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxZValueFieldName = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelZValueFieldName = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_labelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxBounds = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxBoundsRight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsRight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsBottom = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsBottom = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsLeft = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsLeft = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxBoundsTop = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelBoundsTop = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxResultData = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxColumnCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelColumnCount = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxRowCount = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelRowCount = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxPixelFormat = new SuperMap.Desktop.UI.UIComboBox();
            this.m_labelPixelFormat = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResolution = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelResolution = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxResultDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelResultDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_labelResultDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxSourceDataset.SuspendLayout();
            this.m_groupBoxBounds.SuspendLayout();
            this.m_groupBoxResultData.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_listViewInterpolationAlgorithmType
            // 
            this.m_listViewInterpolationAlgorithmType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_listViewInterpolationAlgorithmType.FullRowSelect = true;
            this.m_listViewInterpolationAlgorithmType.HideSelection = false;
            this.m_listViewInterpolationAlgorithmType.Location = new System.Drawing.Point(3, 3);
            this.m_listViewInterpolationAlgorithmType.MultiSelect = false;
            this.m_listViewInterpolationAlgorithmType.Name = "m_listViewInterpolationAlgorithmType";
            this.m_listViewInterpolationAlgorithmType.Size = new System.Drawing.Size(115, 269);
            this.m_listViewInterpolationAlgorithmType.TabIndex = 0;
            this.m_listViewInterpolationAlgorithmType.UseCompatibleStateImageBehavior = false;
            this.m_listViewInterpolationAlgorithmType.View = System.Windows.Forms.View.List;
            this.m_listViewInterpolationAlgorithmType.SelectedIndexChanged += new System.EventHandler(this.m_listViewInterpolationAlgorithmType_SelectedIndexChanged);
            // 
            // m_groupBoxSourceDataset
            // 
            this.m_groupBoxSourceDataset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSourceDataset.Controls.Add(this.m_textBoxZValueScale);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelZValueScale);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxZValueFieldName);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelZValueFieldName);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDataset);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_groupBoxSourceDataset.Controls.Add(this.m_labelSourceDatasource);
            this.m_groupBoxSourceDataset.Location = new System.Drawing.Point(124, 3);
            this.m_groupBoxSourceDataset.Name = "m_groupBoxSourceDataset";
            this.m_groupBoxSourceDataset.Size = new System.Drawing.Size(402, 78);
            this.m_groupBoxSourceDataset.TabIndex = 1;
            this.m_groupBoxSourceDataset.TabStop = false;
            this.m_groupBoxSourceDataset.Text = "SourceData";
            // 
            // m_textBoxZValueScale
            // 
            this.m_textBoxZValueScale.DecimalDigits = 22;
            this.m_textBoxZValueScale.Location = new System.Drawing.Point(271, 48);
            this.m_textBoxZValueScale.MinValue = 0D;
            this.m_textBoxZValueScale.Name = "m_textBoxZValueScale";
            this.m_textBoxZValueScale.NeedLimitDecimalDigits = false;
            this.m_textBoxZValueScale.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxZValueScale.TabIndex = 7;
            this.m_textBoxZValueScale.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxZValueScale.Value = 0D;
            this.m_textBoxZValueScale.TextChanged += new System.EventHandler(this.m_textBoxZValueScale_TextChanged);
            // 
            // m_labelZValueScale
            // 
            this.m_labelZValueScale.AutoSize = true;
            this.m_labelZValueScale.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZValueScale.Location = new System.Drawing.Point(206, 51);
            this.m_labelZValueScale.Name = "m_labelZValueScale";
            this.m_labelZValueScale.Size = new System.Drawing.Size(41, 12);
            this.m_labelZValueScale.TabIndex = 6;
            this.m_labelZValueScale.Text = "Scale:";
            // 
            // m_comboBoxZValueFieldName
            // 
            this.m_comboBoxZValueFieldName.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxZValueFieldName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxZValueFieldName.FormattingEnabled = true;
            this.m_comboBoxZValueFieldName.Location = new System.Drawing.Point(80, 49);
            this.m_comboBoxZValueFieldName.Name = "m_comboBoxZValueFieldName";
            this.m_comboBoxZValueFieldName.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxZValueFieldName.TabIndex = 5;
            this.m_comboBoxZValueFieldName.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxZValueFieldName_SelectedIndexChanged);
            // 
            // m_labelZValueFieldName
            // 
            this.m_labelZValueFieldName.AutoSize = true;
            this.m_labelZValueFieldName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelZValueFieldName.Location = new System.Drawing.Point(6, 51);
            this.m_labelZValueFieldName.Name = "m_labelZValueFieldName";
            this.m_labelZValueFieldName.Size = new System.Drawing.Size(41, 12);
            this.m_labelZValueFieldName.TabIndex = 4;
            this.m_labelZValueFieldName.Text = "Field:";
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(271, 20);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(120, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            this.m_comboBoxSourceDataset.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDataset_SelectedIndexChanged);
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
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            this.m_comboBoxSourceDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxSourceDatasource_SelectedIndexChanged);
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
            // m_groupBoxBounds
            // 
            this.m_groupBoxBounds.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxBounds.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsRight);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsRight);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsBottom);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsLeft);
            this.m_groupBoxBounds.Controls.Add(this.m_textBoxBoundsTop);
            this.m_groupBoxBounds.Controls.Add(this.m_labelBoundsTop);
            this.m_groupBoxBounds.Location = new System.Drawing.Point(124, 87);
            this.m_groupBoxBounds.Name = "m_groupBoxBounds";
            this.m_groupBoxBounds.Size = new System.Drawing.Size(402, 77);
            this.m_groupBoxBounds.TabIndex = 2;
            this.m_groupBoxBounds.TabStop = false;
            this.m_groupBoxBounds.Text = "Bounds";
            // 
            // m_textBoxBoundsRight
            // 
            this.m_textBoxBoundsRight.DecimalDigits = 22;
            this.m_textBoxBoundsRight.Location = new System.Drawing.Point(80, 47);
            this.m_textBoxBoundsRight.Name = "m_textBoxBoundsRight";
            this.m_textBoxBoundsRight.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxBoundsRight.TabIndex = 5;
            this.m_textBoxBoundsRight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsRight.Value = 0D;
            this.m_textBoxBoundsRight.TextChanged += new System.EventHandler(this.m_textBoxBoundsRight_TextChanged);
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
            this.m_textBoxBoundsBottom.DecimalDigits = 22;
            this.m_textBoxBoundsBottom.Location = new System.Drawing.Point(271, 47);
            this.m_textBoxBoundsBottom.Name = "m_textBoxBoundsBottom";
            this.m_textBoxBoundsBottom.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxBoundsBottom.TabIndex = 3;
            this.m_textBoxBoundsBottom.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsBottom.Value = 0D;
            this.m_textBoxBoundsBottom.TextChanged += new System.EventHandler(this.m_textBoxBoundsBottom_TextChanged);
            // 
            // m_labelBoundsBottom
            // 
            this.m_labelBoundsBottom.AutoSize = true;
            this.m_labelBoundsBottom.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsBottom.Location = new System.Drawing.Point(212, 50);
            this.m_labelBoundsBottom.Name = "m_labelBoundsBottom";
            this.m_labelBoundsBottom.Size = new System.Drawing.Size(47, 12);
            this.m_labelBoundsBottom.TabIndex = 2;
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
            this.m_textBoxBoundsLeft.Value = 0D;
            this.m_textBoxBoundsLeft.TextChanged += new System.EventHandler(this.m_textBoxBoundsLeft_TextChanged);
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
            this.m_textBoxBoundsTop.DecimalDigits = 22;
            this.m_textBoxBoundsTop.Location = new System.Drawing.Point(271, 20);
            this.m_textBoxBoundsTop.Name = "m_textBoxBoundsTop";
            this.m_textBoxBoundsTop.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxBoundsTop.TabIndex = 7;
            this.m_textBoxBoundsTop.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxBoundsTop.Value = 0D;
            this.m_textBoxBoundsTop.TextChanged += new System.EventHandler(this.m_textBoxBoundsTop_TextChanged);
            // 
            // m_labelBoundsTop
            // 
            this.m_labelBoundsTop.AutoSize = true;
            this.m_labelBoundsTop.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBoundsTop.Location = new System.Drawing.Point(212, 23);
            this.m_labelBoundsTop.Name = "m_labelBoundsTop";
            this.m_labelBoundsTop.Size = new System.Drawing.Size(29, 12);
            this.m_labelBoundsTop.TabIndex = 6;
            this.m_labelBoundsTop.Text = "Top:";
            // 
            // m_groupBoxResultData
            // 
            this.m_groupBoxResultData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_groupBoxResultData.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxColumnCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelColumnCount);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxRowCount);
            this.m_groupBoxResultData.Controls.Add(this.m_labelRowCount);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxPixelFormat);
            this.m_groupBoxResultData.Controls.Add(this.m_labelPixelFormat);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResolution);
            this.m_groupBoxResultData.Controls.Add(this.m_textBoxResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDataset);
            this.m_groupBoxResultData.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_groupBoxResultData.Controls.Add(this.m_labelResultDatasource);
            this.m_groupBoxResultData.Location = new System.Drawing.Point(124, 170);
            this.m_groupBoxResultData.Name = "m_groupBoxResultData";
            this.m_groupBoxResultData.Size = new System.Drawing.Size(402, 102);
            this.m_groupBoxResultData.TabIndex = 3;
            this.m_groupBoxResultData.TabStop = false;
            this.m_groupBoxResultData.Text = "ResultData";
            // 
            // m_textBoxColumnCount
            // 
            this.m_textBoxColumnCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxColumnCount.DecimalDigits = 22;
            this.m_textBoxColumnCount.Location = new System.Drawing.Point(271, 73);
            this.m_textBoxColumnCount.Name = "m_textBoxColumnCount";
            this.m_textBoxColumnCount.NeedLimitDecimalDigits = false;
            this.m_textBoxColumnCount.ReadOnly = true;
            this.m_textBoxColumnCount.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxColumnCount.TabIndex = 11;
            this.m_textBoxColumnCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxColumnCount.Value = 0D;
            // 
            // m_labelColumnCount
            // 
            this.m_labelColumnCount.AutoSize = true;
            this.m_labelColumnCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelColumnCount.Location = new System.Drawing.Point(206, 76);
            this.m_labelColumnCount.Name = "m_labelColumnCount";
            this.m_labelColumnCount.Size = new System.Drawing.Size(53, 12);
            this.m_labelColumnCount.TabIndex = 10;
            this.m_labelColumnCount.Text = "Columns:";
            // 
            // m_textBoxRowCount
            // 
            this.m_textBoxRowCount.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxRowCount.DecimalDigits = 22;
            this.m_textBoxRowCount.Location = new System.Drawing.Point(80, 73);
            this.m_textBoxRowCount.MaxValue = 2147483647D;
            this.m_textBoxRowCount.MinValue = 0D;
            this.m_textBoxRowCount.Name = "m_textBoxRowCount";
            this.m_textBoxRowCount.NeedLimitDecimalDigits = false;
            this.m_textBoxRowCount.ReadOnly = true;
            this.m_textBoxRowCount.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxRowCount.TabIndex = 9;
            this.m_textBoxRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxRowCount.Value = 0D;
            this.m_textBoxRowCount.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Integer;
            // 
            // m_labelRowCount
            // 
            this.m_labelRowCount.AutoSize = true;
            this.m_labelRowCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRowCount.Location = new System.Drawing.Point(6, 76);
            this.m_labelRowCount.Name = "m_labelRowCount";
            this.m_labelRowCount.Size = new System.Drawing.Size(35, 12);
            this.m_labelRowCount.TabIndex = 8;
            this.m_labelRowCount.Text = "Rows:";
            // 
            // m_comboBoxPixelFormat
            // 
            this.m_comboBoxPixelFormat.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxPixelFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxPixelFormat.FormattingEnabled = true;
            this.m_comboBoxPixelFormat.Location = new System.Drawing.Point(271, 47);
            this.m_comboBoxPixelFormat.Name = "m_comboBoxPixelFormat";
            this.m_comboBoxPixelFormat.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxPixelFormat.TabIndex = 7;
            // 
            // m_labelPixelFormat
            // 
            this.m_labelPixelFormat.AutoSize = true;
            this.m_labelPixelFormat.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPixelFormat.Location = new System.Drawing.Point(206, 50);
            this.m_labelPixelFormat.Name = "m_labelPixelFormat";
            this.m_labelPixelFormat.Size = new System.Drawing.Size(77, 12);
            this.m_labelPixelFormat.TabIndex = 6;
            this.m_labelPixelFormat.Text = "PixelFormat:";
            // 
            // m_textBoxResolution
            // 
            this.m_textBoxResolution.DecimalDigits = 22;
            this.m_textBoxResolution.Location = new System.Drawing.Point(80, 46);
            this.m_textBoxResolution.MinValue = 0D;
            this.m_textBoxResolution.Name = "m_textBoxResolution";
            this.m_textBoxResolution.NeedLimitDecimalDigits = false;
            this.m_textBoxResolution.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxResolution.TabIndex = 5;
            this.m_textBoxResolution.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxResolution.Value = 0D;
            this.m_textBoxResolution.TextChanged += new System.EventHandler(this.m_textBoxResolution_TextChanged);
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
            this.m_textBoxResultDataset.Location = new System.Drawing.Point(271, 20);
            this.m_textBoxResultDataset.Name = "m_textBoxResultDataset";
            this.m_textBoxResultDataset.Size = new System.Drawing.Size(120, 21);
            this.m_textBoxResultDataset.TabIndex = 3;
            this.m_textBoxResultDataset.TextChanged += new System.EventHandler(this.m_textBoxResultDataset_TextChanged);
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
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(120, 20);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            this.m_comboBoxResultDatasource.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxResultDatasource_SelectedIndexChanged);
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
            // InterpolationBaseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.m_groupBoxResultData);
            this.Controls.Add(this.m_groupBoxBounds);
            this.Controls.Add(this.m_groupBoxSourceDataset);
            this.Controls.Add(this.m_listViewInterpolationAlgorithmType);
            this.Name = "InterpolationBaseControl";
            this.Size = new System.Drawing.Size(533, 278);
            this.m_groupBoxSourceDataset.ResumeLayout(false);
            this.m_groupBoxSourceDataset.PerformLayout();
            this.m_groupBoxBounds.ResumeLayout(false);
            this.m_groupBoxBounds.PerformLayout();
            this.m_groupBoxResultData.ResumeLayout(false);
            this.m_groupBoxResultData.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView m_listViewInterpolationAlgorithmType;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelZValueFieldName;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelSourceDatasource;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxZValueScale;
        private SuperMap.Desktop.UI.UILabel m_labelZValueScale;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxZValueFieldName;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxBounds;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsRight;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsRight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsBottom;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsBottom;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsLeft;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsLeft;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxBoundsTop;
        private SuperMap.Desktop.UI.UILabel m_labelBoundsTop;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxResultData;
        private SuperMap.Desktop.UI.UILabel m_labelResultDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UILabel m_labelResultDatasource;
        private SuperMap.Desktop.UI.UITextBox m_textBoxResultDataset;
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxPixelFormat;
        private SuperMap.Desktop.UI.UILabel m_labelPixelFormat;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxResolution;
        private SuperMap.Desktop.UI.UILabel m_labelResolution;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxColumnCount;
        private SuperMap.Desktop.UI.UILabel m_labelColumnCount;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxRowCount;
        private SuperMap.Desktop.UI.UILabel m_labelRowCount;
    }
}
