using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    partial class FormAreaSolarRadiation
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
            this.m_GroupBoxResourceDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_LabelSourceDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_LabelSourceDatasource = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxSourceDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_comboBoxSourceDataset = new SuperMap.Desktop.UI.ComboBoxDataset();
            this.m_LabelLatitude = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumericTransmittance = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxNumericLatitude = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelTransmittance = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxResultDatasource = new SuperMap.Desktop.UI.ComboBoxDatasource();
            this.m_GroupBoxResultDataset = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_TextBoxDurationDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_LabelResultDataSource = new SuperMap.Desktop.UI.UILabel();
            this.m_CheckBoxDurationDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_TextBoxDiffuseDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_TextBoxTotalDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_TextBoxDirectDataset = new SuperMap.Desktop.UI.UITextBox();
            this.m_LabelTotalDataset = new SuperMap.Desktop.UI.UILabel();
            this.m_CheckBoxDiffuseDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_CheckBoxDirectDataset = new SuperMap.Desktop.UI.UICheckBox();
            this.m_ButtonCancel = new SuperMap.Desktop.UI.UIButton();
            this.m_ButtonOk = new SuperMap.Desktop.UI.UIButton();
            this.m_GroupBoxRadiationType = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_textBoxNumericHourInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelHourInterval = new SuperMap.Desktop.UI.UILabel();
            this.m_dateTimePickerDay = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.m_textBoxNumericDayInterval = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_LabelTimeEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonWithInDay = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_LabelDayInterval = new SuperMap.Desktop.UI.UILabel();
            this.m_radioButtonMultiDays = new SuperMap.Desktop.UI.UIRadioButton();
            this.m_LabelTimeStart = new SuperMap.Desktop.UI.UILabel();
            this.m_GroupBoxRadiationSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_LabelZFactor = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxNumericZFactor = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_GroupBoxResourceDataset.SuspendLayout();
            this.m_GroupBoxResultDataset.SuspendLayout();
            this.m_GroupBoxRadiationType.SuspendLayout();
            this.m_GroupBoxRadiationSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GroupBoxResourceDataset
            // 
            this.m_GroupBoxResourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResourceDataset.Controls.Add(this.m_LabelSourceDataset);
            this.m_GroupBoxResourceDataset.Controls.Add(this.m_LabelSourceDatasource);
            this.m_GroupBoxResourceDataset.Controls.Add(this.m_comboBoxSourceDatasource);
            this.m_GroupBoxResourceDataset.Controls.Add(this.m_comboBoxSourceDataset);
            this.m_GroupBoxResourceDataset.Location = new System.Drawing.Point(12, 12);
            this.m_GroupBoxResourceDataset.Name = "m_GroupBoxResourceDataset";
            this.m_GroupBoxResourceDataset.Size = new System.Drawing.Size(253, 77);
            this.m_GroupBoxResourceDataset.TabIndex = 0;
            this.m_GroupBoxResourceDataset.TabStop = false;
            this.m_GroupBoxResourceDataset.Text = "ResourceDataset";
            // 
            // m_LabelSourceDataset
            // 
            this.m_LabelSourceDataset.AutoSize = true;
            this.m_LabelSourceDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSourceDataset.Location = new System.Drawing.Point(6, 51);
            this.m_LabelSourceDataset.Name = "m_LabelSourceDataset";
            this.m_LabelSourceDataset.Size = new System.Drawing.Size(53, 12);
            this.m_LabelSourceDataset.TabIndex = 2;
            this.m_LabelSourceDataset.Text = "Dataset:";
            // 
            // m_LabelSourceDatasource
            // 
            this.m_LabelSourceDatasource.AutoSize = true;
            this.m_LabelSourceDatasource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelSourceDatasource.Location = new System.Drawing.Point(6, 23);
            this.m_LabelSourceDatasource.Name = "m_LabelSourceDatasource";
            this.m_LabelSourceDatasource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelSourceDatasource.TabIndex = 0;
            this.m_LabelSourceDatasource.Text = "Datasource:";
            // 
            // m_comboBoxSourceDatasource
            // 
            this.m_comboBoxSourceDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSourceDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDatasource.FormattingEnabled = true;
            this.m_comboBoxSourceDatasource.Location = new System.Drawing.Point(102, 19);
            this.m_comboBoxSourceDatasource.Name = "m_comboBoxSourceDatasource";
            this.m_comboBoxSourceDatasource.Size = new System.Drawing.Size(145, 22);
            this.m_comboBoxSourceDatasource.TabIndex = 1;
            // 
            // m_comboBoxSourceDataset
            // 
            this.m_comboBoxSourceDataset.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_comboBoxSourceDataset.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxSourceDataset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxSourceDataset.FormattingEnabled = true;
            this.m_comboBoxSourceDataset.Location = new System.Drawing.Point(102, 48);
            this.m_comboBoxSourceDataset.Name = "m_comboBoxSourceDataset";
            this.m_comboBoxSourceDataset.Size = new System.Drawing.Size(145, 22);
            this.m_comboBoxSourceDataset.TabIndex = 3;
            // 
            // m_LabelLatitude
            // 
            this.m_LabelLatitude.AutoSize = true;
            this.m_LabelLatitude.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLatitude.Location = new System.Drawing.Point(6, 23);
            this.m_LabelLatitude.Name = "m_LabelLatitude";
            this.m_LabelLatitude.Size = new System.Drawing.Size(59, 12);
            this.m_LabelLatitude.TabIndex = 1;
            this.m_LabelLatitude.Text = "Latitude:";
            // 
            // m_textBoxNumericTransmittance
            // 
            this.m_textBoxNumericTransmittance.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxNumericTransmittance.DecimalDigits = 22;
            this.m_textBoxNumericTransmittance.Location = new System.Drawing.Point(121, 47);
            this.m_textBoxNumericTransmittance.MaxValue = 1D;
            this.m_textBoxNumericTransmittance.MinValue = 0D;
            this.m_textBoxNumericTransmittance.Name = "m_textBoxNumericTransmittance";
            this.m_textBoxNumericTransmittance.Size = new System.Drawing.Size(146, 21);
            this.m_textBoxNumericTransmittance.TabIndex = 4;
            this.m_textBoxNumericTransmittance.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericTransmittance.Value = 0D;
            // 
            // m_textBoxNumericLatitude
            // 
            this.m_textBoxNumericLatitude.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxNumericLatitude.DecimalDigits = 22;
            this.m_textBoxNumericLatitude.Location = new System.Drawing.Point(121, 20);
            this.m_textBoxNumericLatitude.MaxValue = 90D;
            this.m_textBoxNumericLatitude.MinValue = -90D;
            this.m_textBoxNumericLatitude.Name = "m_textBoxNumericLatitude";
            this.m_textBoxNumericLatitude.Size = new System.Drawing.Size(146, 21);
            this.m_textBoxNumericLatitude.TabIndex = 2;
            this.m_textBoxNumericLatitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericLatitude.Value = 0D;
            // 
            // m_LabelTransmittance
            // 
            this.m_LabelTransmittance.AutoSize = true;
            this.m_LabelTransmittance.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTransmittance.Location = new System.Drawing.Point(6, 50);
            this.m_LabelTransmittance.Name = "m_LabelTransmittance";
            this.m_LabelTransmittance.Size = new System.Drawing.Size(89, 12);
            this.m_LabelTransmittance.TabIndex = 3;
            this.m_LabelTransmittance.Text = "Transmittance:";
            // 
            // m_comboBoxResultDatasource
            // 
            this.m_comboBoxResultDatasource.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxResultDatasource.BackColor = System.Drawing.SystemColors.Window;
            this.m_comboBoxResultDatasource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxResultDatasource.FormattingEnabled = true;
            this.m_comboBoxResultDatasource.Location = new System.Drawing.Point(122, 13);
            this.m_comboBoxResultDatasource.Name = "m_comboBoxResultDatasource";
            this.m_comboBoxResultDatasource.Size = new System.Drawing.Size(145, 22);
            this.m_comboBoxResultDatasource.TabIndex = 1;
            // 
            // m_GroupBoxResultDataset
            // 
            this.m_GroupBoxResultDataset.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxResultDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxResultDataset.Controls.Add(this.m_TextBoxDurationDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_LabelResultDataSource);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_CheckBoxDurationDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_TextBoxDiffuseDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_TextBoxTotalDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_TextBoxDirectDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_comboBoxResultDatasource);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_LabelTotalDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_CheckBoxDiffuseDataset);
            this.m_GroupBoxResultDataset.Controls.Add(this.m_CheckBoxDirectDataset);
            this.m_GroupBoxResultDataset.Location = new System.Drawing.Point(272, 120);
            this.m_GroupBoxResultDataset.Name = "m_GroupBoxResultDataset";
            this.m_GroupBoxResultDataset.Size = new System.Drawing.Size(272, 165);
            this.m_GroupBoxResultDataset.TabIndex = 3;
            this.m_GroupBoxResultDataset.TabStop = false;
            this.m_GroupBoxResultDataset.Text = "ResultDataset";
            // 
            // m_TextBoxDurationDataset
            // 
            this.m_TextBoxDurationDataset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxDurationDataset.Location = new System.Drawing.Point(122, 122);
            this.m_TextBoxDurationDataset.Name = "m_TextBoxDurationDataset";
            this.m_TextBoxDurationDataset.Size = new System.Drawing.Size(145, 21);
            this.m_TextBoxDurationDataset.TabIndex = 9;
            // 
            // m_LabelResultDataSource
            // 
            this.m_LabelResultDataSource.AutoSize = true;
            this.m_LabelResultDataSource.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelResultDataSource.Location = new System.Drawing.Point(6, 24);
            this.m_LabelResultDataSource.Name = "m_LabelResultDataSource";
            this.m_LabelResultDataSource.Size = new System.Drawing.Size(71, 12);
            this.m_LabelResultDataSource.TabIndex = 0;
            this.m_LabelResultDataSource.Text = "DataSource:";
            // 
            // m_CheckBoxDurationDataset
            // 
            this.m_CheckBoxDurationDataset.AutoSize = true;
            this.m_CheckBoxDurationDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxDurationDataset.Location = new System.Drawing.Point(6, 131);
            this.m_CheckBoxDurationDataset.Name = "m_CheckBoxDurationDataset";
            this.m_CheckBoxDurationDataset.Size = new System.Drawing.Size(114, 16);
            this.m_CheckBoxDurationDataset.TabIndex = 8;
            this.m_CheckBoxDurationDataset.Text = "DurationDataset";
            this.m_CheckBoxDurationDataset.UseVisualStyleBackColor = false;
            // 
            // m_TextBoxDiffuseDataset
            // 
            this.m_TextBoxDiffuseDataset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxDiffuseDataset.Location = new System.Drawing.Point(122, 95);
            this.m_TextBoxDiffuseDataset.Name = "m_TextBoxDiffuseDataset";
            this.m_TextBoxDiffuseDataset.Size = new System.Drawing.Size(145, 21);
            this.m_TextBoxDiffuseDataset.TabIndex = 7;
            // 
            // m_TextBoxTotalDataset
            // 
            this.m_TextBoxTotalDataset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxTotalDataset.Location = new System.Drawing.Point(122, 41);
            this.m_TextBoxTotalDataset.Name = "m_TextBoxTotalDataset";
            this.m_TextBoxTotalDataset.Size = new System.Drawing.Size(145, 21);
            this.m_TextBoxTotalDataset.TabIndex = 3;
            // 
            // m_TextBoxDirectDataset
            // 
            this.m_TextBoxDirectDataset.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_TextBoxDirectDataset.Location = new System.Drawing.Point(122, 68);
            this.m_TextBoxDirectDataset.Name = "m_TextBoxDirectDataset";
            this.m_TextBoxDirectDataset.Size = new System.Drawing.Size(145, 21);
            this.m_TextBoxDirectDataset.TabIndex = 5;
            // 
            // m_LabelTotalDataset
            // 
            this.m_LabelTotalDataset.AutoSize = true;
            this.m_LabelTotalDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTotalDataset.Location = new System.Drawing.Point(6, 51);
            this.m_LabelTotalDataset.Name = "m_LabelTotalDataset";
            this.m_LabelTotalDataset.Size = new System.Drawing.Size(83, 12);
            this.m_LabelTotalDataset.TabIndex = 2;
            this.m_LabelTotalDataset.Text = "TotalDataset:";
            // 
            // m_CheckBoxDiffuseDataset
            // 
            this.m_CheckBoxDiffuseDataset.AutoSize = true;
            this.m_CheckBoxDiffuseDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxDiffuseDataset.Location = new System.Drawing.Point(6, 104);
            this.m_CheckBoxDiffuseDataset.Name = "m_CheckBoxDiffuseDataset";
            this.m_CheckBoxDiffuseDataset.Size = new System.Drawing.Size(108, 16);
            this.m_CheckBoxDiffuseDataset.TabIndex = 6;
            this.m_CheckBoxDiffuseDataset.Text = "DiffuseDataset";
            this.m_CheckBoxDiffuseDataset.UseVisualStyleBackColor = false;
            // 
            // m_CheckBoxDirectDataset
            // 
            this.m_CheckBoxDirectDataset.AutoSize = true;
            this.m_CheckBoxDirectDataset.BackColor = System.Drawing.Color.Transparent;
            this.m_CheckBoxDirectDataset.Location = new System.Drawing.Point(6, 77);
            this.m_CheckBoxDirectDataset.Name = "m_CheckBoxDirectDataset";
            this.m_CheckBoxDirectDataset.Size = new System.Drawing.Size(102, 16);
            this.m_CheckBoxDirectDataset.TabIndex = 4;
            this.m_CheckBoxDirectDataset.Text = "DirectDataset";
            this.m_CheckBoxDirectDataset.UseVisualStyleBackColor = false;
            // 
            // m_ButtonCancel
            // 
            this.m_ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_ButtonCancel.Location = new System.Drawing.Point(469, 291);
            this.m_ButtonCancel.Name = "m_ButtonCancel";
            this.m_ButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonCancel.TabIndex = 5;
            this.m_ButtonCancel.Text = "Cancel";
            this.m_ButtonCancel.UseVisualStyleBackColor = true;
            // 
            // m_ButtonOk
            // 
            this.m_ButtonOk.Location = new System.Drawing.Point(388, 291);
            this.m_ButtonOk.Name = "m_ButtonOk";
            this.m_ButtonOk.Size = new System.Drawing.Size(75, 23);
            this.m_ButtonOk.TabIndex = 4;
            this.m_ButtonOk.Text = "OK";
            this.m_ButtonOk.UseVisualStyleBackColor = true;
            // 
            // m_GroupBoxRadiationType
            // 
            this.m_GroupBoxRadiationType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_GroupBoxRadiationType.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxRadiationType.Controls.Add(this.m_textBoxNumericHourInterval);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_LabelHourInterval);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_dateTimePickerDay);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_dateTimePickerStart);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_dateTimePickerEnd);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_textBoxNumericDayInterval);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_LabelTimeEnd);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_radioButtonWithInDay);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_LabelDayInterval);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_radioButtonMultiDays);
            this.m_GroupBoxRadiationType.Controls.Add(this.m_LabelTimeStart);
            this.m_GroupBoxRadiationType.Location = new System.Drawing.Point(12, 95);
            this.m_GroupBoxRadiationType.Name = "m_GroupBoxRadiationType";
            this.m_GroupBoxRadiationType.Size = new System.Drawing.Size(253, 190);
            this.m_GroupBoxRadiationType.TabIndex = 2;
            this.m_GroupBoxRadiationType.TabStop = false;
            this.m_GroupBoxRadiationType.Text = "RadiationType";
            // 
            // m_textBoxNumericHourInterval
            // 
            this.m_textBoxNumericHourInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_textBoxNumericHourInterval.DecimalDigits = 22;
            this.m_textBoxNumericHourInterval.Location = new System.Drawing.Point(102, 155);
            this.m_textBoxNumericHourInterval.MaxValue = 24D;
            this.m_textBoxNumericHourInterval.MinValue = 0D;
            this.m_textBoxNumericHourInterval.Name = "m_textBoxNumericHourInterval";
            this.m_textBoxNumericHourInterval.RangeType = RangeType.Min_Max;
            this.m_textBoxNumericHourInterval.Size = new System.Drawing.Size(145, 21);
            this.m_textBoxNumericHourInterval.TabIndex = 10;
            this.m_textBoxNumericHourInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericHourInterval.Value = 0D;
            // 
            // m_LabelHourInterval
            // 
            this.m_LabelHourInterval.AutoSize = true;
            this.m_LabelHourInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelHourInterval.Location = new System.Drawing.Point(6, 158);
            this.m_LabelHourInterval.Name = "m_LabelHourInterval";
            this.m_LabelHourInterval.Size = new System.Drawing.Size(83, 12);
            this.m_LabelHourInterval.TabIndex = 9;
            this.m_LabelHourInterval.Text = "HourInterval:";
            // 
            // m_dateTimePickerDay
            // 
            this.m_dateTimePickerDay.CustomFormat = "MM-dd ";
            this.m_dateTimePickerDay.Location = new System.Drawing.Point(102, 47);
            this.m_dateTimePickerDay.Name = "m_dateTimePickerDay";
            this.m_dateTimePickerDay.Size = new System.Drawing.Size(145, 21);
            this.m_dateTimePickerDay.TabIndex = 2;
            // 
            // m_dateTimePickerStart
            // 
            this.m_dateTimePickerStart.CustomFormat = "M_D";
            this.m_dateTimePickerStart.Location = new System.Drawing.Point(102, 74);
            this.m_dateTimePickerStart.Name = "m_dateTimePickerStart";
            this.m_dateTimePickerStart.Size = new System.Drawing.Size(145, 21);
            this.m_dateTimePickerStart.TabIndex = 4;
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(102, 101);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(145, 21);
            this.m_dateTimePickerEnd.TabIndex = 6;
            // 
            // m_textBoxNumericDayInterval
            // 
            this.m_textBoxNumericDayInterval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_textBoxNumericDayInterval.DecimalDigits = 22;
            this.m_textBoxNumericDayInterval.Location = new System.Drawing.Point(102, 128);
            this.m_textBoxNumericDayInterval.MaxValue = 24D;
            this.m_textBoxNumericDayInterval.MinValue = 0D;
            this.m_textBoxNumericDayInterval.Name = "m_textBoxNumericDayInterval";
            this.m_textBoxNumericDayInterval.Size = new System.Drawing.Size(145, 21);
            this.m_textBoxNumericDayInterval.TabIndex = 8;
            this.m_textBoxNumericDayInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericDayInterval.Value = 0D;
            this.m_textBoxNumericDayInterval.ValueType = SuperMap.Desktop.UI.TextBoxNumeric.NumericType.Positive_plus_zero_Int;
            // 
            // m_LabelTimeEnd
            // 
            this.m_LabelTimeEnd.AutoSize = true;
            this.m_LabelTimeEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTimeEnd.Location = new System.Drawing.Point(6, 107);
            this.m_LabelTimeEnd.Name = "m_LabelTimeEnd";
            this.m_LabelTimeEnd.Size = new System.Drawing.Size(53, 12);
            this.m_LabelTimeEnd.TabIndex = 5;
            this.m_LabelTimeEnd.Text = "TimeEnd:";
            // 
            // m_radioButtonWithInDay
            // 
            this.m_radioButtonWithInDay.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_radioButtonWithInDay.AutoSize = true;
            this.m_radioButtonWithInDay.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonWithInDay.Location = new System.Drawing.Point(8, 51);
            this.m_radioButtonWithInDay.Name = "m_radioButtonWithInDay";
            this.m_radioButtonWithInDay.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonWithInDay.TabIndex = 1;
            this.m_radioButtonWithInDay.TabStop = true;
            this.m_radioButtonWithInDay.Text = "WithInDay";
            this.m_radioButtonWithInDay.UseVisualStyleBackColor = false;
            // 
            // m_LabelDayInterval
            // 
            this.m_LabelDayInterval.AutoSize = true;
            this.m_LabelDayInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelDayInterval.Location = new System.Drawing.Point(6, 131);
            this.m_LabelDayInterval.Name = "m_LabelDayInterval";
            this.m_LabelDayInterval.Size = new System.Drawing.Size(77, 12);
            this.m_LabelDayInterval.TabIndex = 7;
            this.m_LabelDayInterval.Text = "DayInterval:";
            // 
            // m_radioButtonMultiDays
            // 
            this.m_radioButtonMultiDays.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_radioButtonMultiDays.AutoSize = true;
            this.m_radioButtonMultiDays.BackColor = System.Drawing.Color.Transparent;
            this.m_radioButtonMultiDays.Checked = true;
            this.m_radioButtonMultiDays.Location = new System.Drawing.Point(8, 25);
            this.m_radioButtonMultiDays.Name = "m_radioButtonMultiDays";
            this.m_radioButtonMultiDays.Size = new System.Drawing.Size(77, 16);
            this.m_radioButtonMultiDays.TabIndex = 0;
            this.m_radioButtonMultiDays.TabStop = true;
            this.m_radioButtonMultiDays.Text = "MultiDays";
            this.m_radioButtonMultiDays.UseVisualStyleBackColor = false;
            // 
            // m_LabelTimeStart
            // 
            this.m_LabelTimeStart.AutoSize = true;
            this.m_LabelTimeStart.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTimeStart.Location = new System.Drawing.Point(6, 80);
            this.m_LabelTimeStart.Name = "m_LabelTimeStart";
            this.m_LabelTimeStart.Size = new System.Drawing.Size(65, 12);
            this.m_LabelTimeStart.TabIndex = 3;
            this.m_LabelTimeStart.Text = "TimeStart:";
            // 
            // m_GroupBoxRadiationSetting
            // 
            this.m_GroupBoxRadiationSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_GroupBoxRadiationSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_LabelZFactor);
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_textBoxNumericZFactor);
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_LabelLatitude);
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_textBoxNumericLatitude);
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_textBoxNumericTransmittance);
            this.m_GroupBoxRadiationSetting.Controls.Add(this.m_LabelTransmittance);
            this.m_GroupBoxRadiationSetting.Location = new System.Drawing.Point(271, 12);
            this.m_GroupBoxRadiationSetting.Name = "m_GroupBoxRadiationSetting";
            this.m_GroupBoxRadiationSetting.Size = new System.Drawing.Size(273, 102);
            this.m_GroupBoxRadiationSetting.TabIndex = 1;
            this.m_GroupBoxRadiationSetting.TabStop = false;
            this.m_GroupBoxRadiationSetting.Text = "RadiationSetting";
            // 
            // m_LabelZFactor
            // 
            this.m_LabelZFactor.AutoSize = true;
            this.m_LabelZFactor.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelZFactor.Location = new System.Drawing.Point(7, 77);
            this.m_LabelZFactor.Name = "m_LabelZFactor";
            this.m_LabelZFactor.Size = new System.Drawing.Size(53, 12);
            this.m_LabelZFactor.TabIndex = 5;
            this.m_LabelZFactor.Text = "ZFactor:";
            // 
            // m_textBoxNumericZFactor
            // 
            this.m_textBoxNumericZFactor.DecimalDigits = 22;
            this.m_textBoxNumericZFactor.Location = new System.Drawing.Point(121, 74);
            this.m_textBoxNumericZFactor.Name = "m_textBoxNumericZFactor";
            this.m_textBoxNumericZFactor.Size = new System.Drawing.Size(146, 21);
            this.m_textBoxNumericZFactor.TabIndex = 0;
            this.m_textBoxNumericZFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxNumericZFactor.Value = 0D;
            // 
            // FormAreaSolarRadiation
            // 
            this.AcceptButton = this.m_ButtonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_ButtonCancel;
            this.ClientSize = new System.Drawing.Size(555, 319);
            this.Controls.Add(this.m_GroupBoxRadiationSetting);
            this.Controls.Add(this.m_GroupBoxRadiationType);
            this.Controls.Add(this.m_ButtonOk);
            this.Controls.Add(this.m_ButtonCancel);
            this.Controls.Add(this.m_GroupBoxResultDataset);
            this.Controls.Add(this.m_GroupBoxResourceDataset);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAreaSolarRadiation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormAreaSolarRadiation";
            this.m_GroupBoxResourceDataset.ResumeLayout(false);
            this.m_GroupBoxResourceDataset.PerformLayout();
            this.m_GroupBoxResultDataset.ResumeLayout(false);
            this.m_GroupBoxResultDataset.PerformLayout();
            this.m_GroupBoxRadiationType.ResumeLayout(false);
            this.m_GroupBoxRadiationType.PerformLayout();
            this.m_GroupBoxRadiationSetting.ResumeLayout(false);
            this.m_GroupBoxRadiationSetting.PerformLayout();
            this.ResumeLayout(false);
        }

        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResourceDataset;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxResultDatasource;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxResultDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelTotalDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelResultDataSource;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxTotalDataset;
        private SuperMap.Desktop.UI.UIButton m_ButtonCancel;
        private SuperMap.Desktop.UI.UIButton m_ButtonOk;
        private SuperMap.Desktop.UI.ComboBoxDatasource m_comboBoxSourceDatasource;
        private SuperMap.Desktop.UI.ComboBoxDataset m_comboBoxSourceDataset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericLatitude;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericTransmittance;
        private SuperMap.Desktop.UI.UILabel m_LabelTransmittance;
        private SuperMap.Desktop.UI.UILabel m_LabelSourceDataset;
        private SuperMap.Desktop.UI.UILabel m_LabelSourceDatasource;
        private SuperMap.Desktop.UI.UILabel m_LabelLatitude;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxRadiationType;
        private SuperMap.Desktop.UI.UILabel m_LabelTimeEnd;
        private SuperMap.Desktop.UI.UILabel m_LabelDayInterval;
        private SuperMap.Desktop.UI.UILabel m_LabelTimeStart;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericDayInterval;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonWithInDay;
        private SuperMap.Desktop.UI.UIRadioButton m_radioButtonMultiDays;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxDirectDataset;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDurationDataset;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDiffuseDataset;
        private SuperMap.Desktop.UI.UIGroupBox m_GroupBoxRadiationSetting;
        private SuperMap.Desktop.UI.UITextBox m_TextBoxDirectDataset;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerDay;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerStart;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerEnd;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxDurationDataset;
        private SuperMap.Desktop.UI.UICheckBox m_CheckBoxDiffuseDataset;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericHourInterval;
        private SuperMap.Desktop.UI.UILabel m_LabelHourInterval;
        private SuperMap.Desktop.UI.UILabel m_LabelZFactor;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxNumericZFactor;
    }
}
