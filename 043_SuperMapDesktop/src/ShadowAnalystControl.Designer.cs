namespace SuperMap.Desktop
{
	partial class ShadowAnalystControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxParamSetting;
		private SuperMap.Desktop.UI.UIGroupBox m_groupBoxTimeSetting;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMinAltitude;
		private SuperMap.Desktop.UI.UILabel m_labelMinAltitude;
		private SuperMap.Desktop.UI.UILabel m_labelMaxAltitude;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxMaxAltitude;
		private SuperMap.Desktop.UI.UILabel m_labelSpacing;
		private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxSpacing;
		private SuperMap.Desktop.UI.UILabel m_labelColorScheme;
		private SuperMap.Desktop.UI.ComboBoxColorScheme m_comboBoxColorScheme;
		private SuperMap.Desktop.UI.UILabel m_labelStartTime;
		private System.Windows.Forms.DateTimePicker m_dateTimePickerEndTime;
		private SuperMap.Desktop.UI.UILabel m_labelEndTime;
		private System.Windows.Forms.DateTimePicker m_dateTimePickerStartTime;
		private System.Windows.Forms.NumericUpDown m_numericUpDownInterval;
		private SuperMap.Desktop.UI.UILabel m_labelInterval;
		private SuperMap.Desktop.UI.UILabel m_labelMousePickUpShadowInfo;
		private System.Windows.Forms.Panel m_panelMousePickUpShadowInfo;
		private SuperMap.Desktop.UI.ButtonWithTip m_buttonPickUp;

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

		#region 组件设计器生成的代码

		/// <summary>
		/// Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_groupBoxParamSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_labelColorScheme = new SuperMap.Desktop.UI.UILabel();
			this.m_comboBoxColorScheme = new SuperMap.Desktop.UI.ComboBoxColorScheme();
			this.m_labelSpacing = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxSpacing = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMaxAltitude = new SuperMap.Desktop.UI.UILabel();
			this.m_textBoxMaxAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_textBoxMinAltitude = new SuperMap.Desktop.UI.TextBoxNumeric();
			this.m_labelMinAltitude = new SuperMap.Desktop.UI.UILabel();
			this.m_groupBoxTimeSetting = new SuperMap.Desktop.UI.UIGroupBox();
			this.m_numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
			this.m_labelInterval = new SuperMap.Desktop.UI.UILabel();
			this.m_dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
			this.m_labelEndTime = new SuperMap.Desktop.UI.UILabel();
			this.m_dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
			this.m_labelStartTime = new SuperMap.Desktop.UI.UILabel();
			this.m_labelMousePickUpShadowInfo = new SuperMap.Desktop.UI.UILabel();
			this.m_panelMousePickUpShadowInfo = new System.Windows.Forms.Panel();
			this.m_buttonPickUp = new SuperMap.Desktop.UI.ButtonWithTip();
			this.m_groupBoxParamSetting.SuspendLayout();
			this.m_groupBoxTimeSetting.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownInterval)).BeginInit();
			this.m_panelMousePickUpShadowInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupBoxParamSetting
			// 
			this.m_groupBoxParamSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxParamSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelColorScheme);
			this.m_groupBoxParamSetting.Controls.Add(this.m_comboBoxColorScheme);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelSpacing);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxSpacing);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelMaxAltitude);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMaxAltitude);
			this.m_groupBoxParamSetting.Controls.Add(this.m_textBoxMinAltitude);
			this.m_groupBoxParamSetting.Controls.Add(this.m_labelMinAltitude);
			this.m_groupBoxParamSetting.Location = new System.Drawing.Point(3, 3);
			this.m_groupBoxParamSetting.Name = "m_groupBoxParamSetting";
			this.m_groupBoxParamSetting.Size = new System.Drawing.Size(323, 129);
			this.m_groupBoxParamSetting.TabIndex = 0;
			this.m_groupBoxParamSetting.TabStop = false;
			this.m_groupBoxParamSetting.Text = "ParamSetting";
			// 
			// m_labelColorScheme
			// 
			this.m_labelColorScheme.AutoSize = true;
			this.m_labelColorScheme.BackColor = System.Drawing.Color.Transparent;
			this.m_labelColorScheme.Location = new System.Drawing.Point(10, 23);
			this.m_labelColorScheme.Name = "m_labelColorScheme";
			this.m_labelColorScheme.Size = new System.Drawing.Size(77, 12);
			this.m_labelColorScheme.TabIndex = 0;
			this.m_labelColorScheme.Text = "ColorScheme:";
			// 
			// m_comboBoxColorScheme
			// 
			this.m_comboBoxColorScheme.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_comboBoxColorScheme.BackColor = System.Drawing.SystemColors.Window;
			this.m_comboBoxColorScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_comboBoxColorScheme.DropDownHeight = 200;
			this.m_comboBoxColorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxColorScheme.FormattingEnabled = true;
			this.m_comboBoxColorScheme.IntegralHeight = false;
			this.m_comboBoxColorScheme.Location = new System.Drawing.Point(105, 20);
			this.m_comboBoxColorScheme.MaxDropDownItems = 22;
			this.m_comboBoxColorScheme.Name = "m_comboBoxColorScheme";
			this.m_comboBoxColorScheme.Size = new System.Drawing.Size(212, 22);
			this.m_comboBoxColorScheme.TabIndex = 1;
			this.m_comboBoxColorScheme.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxColorScheme_SelectedIndexChanged);
			// 
			// m_labelSpacing
			// 
			this.m_labelSpacing.AutoSize = true;
			this.m_labelSpacing.BackColor = System.Drawing.Color.Transparent;
			this.m_labelSpacing.Location = new System.Drawing.Point(10, 103);
			this.m_labelSpacing.Name = "m_labelSpacing";
			this.m_labelSpacing.Size = new System.Drawing.Size(53, 12);
			this.m_labelSpacing.TabIndex = 6;
			this.m_labelSpacing.Text = "Spacing:";
			// 
			// m_textBoxSpacing
			// 
			this.m_textBoxSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxSpacing.DecimalDigits = 22;
			this.m_textBoxSpacing.Location = new System.Drawing.Point(105, 100);
			this.m_textBoxSpacing.Name = "m_textBoxSpacing";
			this.m_textBoxSpacing.Size = new System.Drawing.Size(212, 21);
			this.m_textBoxSpacing.TabIndex = 7;
			this.m_textBoxSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxSpacing.Value = 0D;
			this.m_textBoxSpacing.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxSpacing_ValueChanged);
			// 
			// m_labelMaxAltitude
			// 
			this.m_labelMaxAltitude.AutoSize = true;
			this.m_labelMaxAltitude.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMaxAltitude.Location = new System.Drawing.Point(10, 76);
			this.m_labelMaxAltitude.Name = "m_labelMaxAltitude";
			this.m_labelMaxAltitude.Size = new System.Drawing.Size(77, 12);
			this.m_labelMaxAltitude.TabIndex = 4;
			this.m_labelMaxAltitude.Text = "MaxAltitude:";
			// 
			// m_textBoxMaxAltitude
			// 
			this.m_textBoxMaxAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMaxAltitude.DecimalDigits = 22;
			this.m_textBoxMaxAltitude.Location = new System.Drawing.Point(105, 73);
			this.m_textBoxMaxAltitude.Name = "m_textBoxMaxAltitude";
			this.m_textBoxMaxAltitude.Size = new System.Drawing.Size(212, 21);
			this.m_textBoxMaxAltitude.TabIndex = 5;
			this.m_textBoxMaxAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMaxAltitude.Value = 0D;
			this.m_textBoxMaxAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxMaxAltitude_ValueChanged);
			// 
			// m_textBoxMinAltitude
			// 
			this.m_textBoxMinAltitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBoxMinAltitude.DecimalDigits = 22;
			this.m_textBoxMinAltitude.Location = new System.Drawing.Point(105, 46);
			this.m_textBoxMinAltitude.Name = "m_textBoxMinAltitude";
			this.m_textBoxMinAltitude.Size = new System.Drawing.Size(212, 21);
			this.m_textBoxMinAltitude.TabIndex = 3;
			this.m_textBoxMinAltitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_textBoxMinAltitude.Value = 0D;
			this.m_textBoxMinAltitude.ValueChanged += new SuperMap.Desktop.UI.TextBoxNumeric.ValueChangedEventHandler(this.m_textBoxMinAltitude_ValueChanged);
			// 
			// m_labelMinAltitude
			// 
			this.m_labelMinAltitude.AutoSize = true;
			this.m_labelMinAltitude.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMinAltitude.Location = new System.Drawing.Point(10, 49);
			this.m_labelMinAltitude.Name = "m_labelMinAltitude";
			this.m_labelMinAltitude.Size = new System.Drawing.Size(77, 12);
			this.m_labelMinAltitude.TabIndex = 2;
			this.m_labelMinAltitude.Text = "MinAltitude:";
			// 
			// m_groupBoxTimeSetting
			// 
			this.m_groupBoxTimeSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_groupBoxTimeSetting.BackColor = System.Drawing.Color.Transparent;
			this.m_groupBoxTimeSetting.Controls.Add(this.m_numericUpDownInterval);
			this.m_groupBoxTimeSetting.Controls.Add(this.m_labelInterval);
			this.m_groupBoxTimeSetting.Controls.Add(this.m_dateTimePickerEndTime);
			this.m_groupBoxTimeSetting.Controls.Add(this.m_labelEndTime);
			this.m_groupBoxTimeSetting.Controls.Add(this.m_dateTimePickerStartTime);
			this.m_groupBoxTimeSetting.Controls.Add(this.m_labelStartTime);
			this.m_groupBoxTimeSetting.Location = new System.Drawing.Point(3, 138);
			this.m_groupBoxTimeSetting.Name = "m_groupBoxTimeSetting";
			this.m_groupBoxTimeSetting.Size = new System.Drawing.Size(323, 103);
			this.m_groupBoxTimeSetting.TabIndex = 1;
			this.m_groupBoxTimeSetting.TabStop = false;
			this.m_groupBoxTimeSetting.Text = "TimeSetting";
			// 
			// m_numericUpDownInterval
			// 
			this.m_numericUpDownInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_numericUpDownInterval.Location = new System.Drawing.Point(105, 73);
			this.m_numericUpDownInterval.Name = "m_numericUpDownInterval";
			this.m_numericUpDownInterval.Size = new System.Drawing.Size(212, 21);
			this.m_numericUpDownInterval.TabIndex = 5;
			this.m_numericUpDownInterval.TextChanged += new System.EventHandler(this.m_numericUpDownInterval_TextChanged);
			// 
			// m_labelInterval
			// 
			this.m_labelInterval.AutoSize = true;
			this.m_labelInterval.BackColor = System.Drawing.Color.Transparent;
			this.m_labelInterval.Location = new System.Drawing.Point(10, 79);
			this.m_labelInterval.Name = "m_labelInterval";
			this.m_labelInterval.Size = new System.Drawing.Size(89, 12);
			this.m_labelInterval.TabIndex = 4;
			this.m_labelInterval.Text = "Interval(min):";
			// 
			// m_dateTimePickerEndTime
			// 
			this.m_dateTimePickerEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dateTimePickerEndTime.Location = new System.Drawing.Point(105, 46);
			this.m_dateTimePickerEndTime.Name = "m_dateTimePickerEndTime";
			this.m_dateTimePickerEndTime.Size = new System.Drawing.Size(212, 21);
			this.m_dateTimePickerEndTime.TabIndex = 3;
			this.m_dateTimePickerEndTime.ValueChanged += new System.EventHandler(this.m_dateTimePickerEndTime_ValueChanged);
			// 
			// m_labelEndTime
			// 
			this.m_labelEndTime.AutoSize = true;
			this.m_labelEndTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelEndTime.Location = new System.Drawing.Point(10, 52);
			this.m_labelEndTime.Name = "m_labelEndTime";
			this.m_labelEndTime.Size = new System.Drawing.Size(53, 12);
			this.m_labelEndTime.TabIndex = 2;
			this.m_labelEndTime.Text = "EndTime:";
			// 
			// m_dateTimePickerStartTime
			// 
			this.m_dateTimePickerStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_dateTimePickerStartTime.Location = new System.Drawing.Point(105, 19);
			this.m_dateTimePickerStartTime.Name = "m_dateTimePickerStartTime";
			this.m_dateTimePickerStartTime.Size = new System.Drawing.Size(212, 21);
			this.m_dateTimePickerStartTime.TabIndex = 1;
			this.m_dateTimePickerStartTime.TextChanged += new System.EventHandler(this.m_dateTimePickerStartTime_TextChanged);
			// 
			// m_labelStartTime
			// 
			this.m_labelStartTime.AutoSize = true;
			this.m_labelStartTime.BackColor = System.Drawing.Color.Transparent;
			this.m_labelStartTime.Location = new System.Drawing.Point(10, 25);
			this.m_labelStartTime.Name = "m_labelStartTime";
			this.m_labelStartTime.Size = new System.Drawing.Size(65, 12);
			this.m_labelStartTime.TabIndex = 0;
			this.m_labelStartTime.Text = "StartTime:";
			// 
			// m_labelMousePickUpShadowInfo
			// 
			this.m_labelMousePickUpShadowInfo.AutoSize = true;
			this.m_labelMousePickUpShadowInfo.BackColor = System.Drawing.Color.Transparent;
			this.m_labelMousePickUpShadowInfo.Location = new System.Drawing.Point(3, 253);
			this.m_labelMousePickUpShadowInfo.Name = "m_labelMousePickUpShadowInfo";
			this.m_labelMousePickUpShadowInfo.Size = new System.Drawing.Size(131, 12);
			this.m_labelMousePickUpShadowInfo.TabIndex = 2;
			this.m_labelMousePickUpShadowInfo.Text = "MousePickUpShadowInfo";
			// 
			// m_panelMousePickUpShadowInfo
			// 
			this.m_panelMousePickUpShadowInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelMousePickUpShadowInfo.Controls.Add(this.m_buttonPickUp);
			this.m_panelMousePickUpShadowInfo.Location = new System.Drawing.Point(296, 247);
			this.m_panelMousePickUpShadowInfo.Name = "m_panelMousePickUpShadowInfo";
			this.m_panelMousePickUpShadowInfo.Size = new System.Drawing.Size(24, 24);
			this.m_panelMousePickUpShadowInfo.TabIndex = 3;
			// 
			// m_buttonPickUp
			// 
			this.m_buttonPickUp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_buttonPickUp.Duration = 2000;
			this.m_buttonPickUp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.m_buttonPickUp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_buttonPickUp.IsShowTip = true;
			this.m_buttonPickUp.Location = new System.Drawing.Point(0, 0);
			this.m_buttonPickUp.Name = "m_buttonPickUp";
			this.m_buttonPickUp.Offset = new System.Drawing.Point(0, 0);
			this.m_buttonPickUp.Size = new System.Drawing.Size(24, 24);
			this.m_buttonPickUp.TabIndex = 0;
			this.m_buttonPickUp.TipText = "";
			this.m_buttonPickUp.UseVisualStyleBackColor = true;
			this.m_buttonPickUp.Click += new System.EventHandler(this.m_buttonPickUp_Click);
			// 
			// ShadowAnalystControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.m_panelMousePickUpShadowInfo);
			this.Controls.Add(this.m_labelMousePickUpShadowInfo);
			this.Controls.Add(this.m_groupBoxTimeSetting);
			this.Controls.Add(this.m_groupBoxParamSetting);
			this.Name = "ShadowAnalystControl";
			this.Size = new System.Drawing.Size(329, 360);
			this.m_groupBoxParamSetting.ResumeLayout(false);
			this.m_groupBoxParamSetting.PerformLayout();
			this.m_groupBoxTimeSetting.ResumeLayout(false);
			this.m_groupBoxTimeSetting.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownInterval)).EndInit();
			this.m_panelMousePickUpShadowInfo.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
