namespace SuperMap.Desktop.UI
{
    partial class ControlSceneSunManager
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UIToolStrip m_toolStrip;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonPlay;
        private System.Windows.Forms.ToolStripButton m_toolStripButtonStop;
        private UIGroupBox m_groupBoxSunSetBase;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerCurrentTime;
        private UILabel m_labelCurrentTime;
        private _SliderTrackBarTime m_sliderTrackBarTime;
        private UICheckBox m_checkBoxTimeZone;
        private ButtonWithTip m_buttonLocalTime;
        private UIComboBox m_comboBoxTimeZone;
        private UIGroupBox m_groupBoxPlaySetting;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerEndDate;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerStartDate;
        private UILabel m_labelStart;
        private UILabel m_labelTotalTime;
        private TextBoxNumeric m_textBoxTotalTime;
        private TextBoxNumeric m_textBoxSpeed;
        private UILabel m_labelSpeed;
        private UILabel m_labelEnd;
        private _SliderTrackBarDate m_sliderTrackBarDate;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerCurrentDate;
        private UILabel m_labelCurrentDate;
        private ButtonWithTip m_buttonLocalDate;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel m_toolStripLabelPlayMode;
        private System.Windows.Forms.ToolStripComboBox m_toolStripComboBoxPlayMode;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerEndTime;
        private System.Windows.Forms.DateTimePicker m_dateTimePickerStartTime;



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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_toolStrip = new SuperMap.Desktop.UI.UIToolStrip(this.components);
            this.m_toolStripButtonPlay = new System.Windows.Forms.ToolStripButton();
            this.m_toolStripButtonStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripLabelPlayMode = new System.Windows.Forms.ToolStripLabel();
            this.m_toolStripComboBoxPlayMode = new System.Windows.Forms.ToolStripComboBox();
            this.m_groupBoxSunSetBase = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_buttonLocalDate = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_dateTimePickerCurrentDate = new System.Windows.Forms.DateTimePicker();
            this.m_labelCurrentDate = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxTimeZone = new SuperMap.Desktop.UI.UIComboBox();
            this.m_buttonLocalTime = new SuperMap.Desktop.UI.ButtonWithTip();
            this.m_checkBoxTimeZone = new SuperMap.Desktop.UI.UICheckBox();
            this.m_dateTimePickerCurrentTime = new System.Windows.Forms.DateTimePicker();
            this.m_labelCurrentTime = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxPlaySetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTotalTime = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxTotalTime = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxSpeed = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelSpeed = new SuperMap.Desktop.UI.UILabel();
            this.m_labelEnd = new SuperMap.Desktop.UI.UILabel();
            this.m_labelStart = new SuperMap.Desktop.UI.UILabel();
            this.m_dateTimePickerStartTime = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.m_sliderTrackBarDate = new SuperMap.Desktop._SliderTrackBarDate();
            this.m_sliderTrackBarTime = new SuperMap.Desktop._SliderTrackBarTime();
            this.m_toolStrip.SuspendLayout();
            this.m_groupBoxSunSetBase.SuspendLayout();
            this.m_groupBoxPlaySetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolStrip
            // 
            this.m_toolStrip.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_toolStrip.AutoSize = false;
            this.m_toolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.m_toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.m_toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripButtonPlay,
            this.m_toolStripButtonStop,
            this.toolStripSeparator1,
            this.m_toolStripLabelPlayMode,
            this.m_toolStripComboBoxPlayMode});
            this.m_toolStrip.Location = new System.Drawing.Point(3, 2);
            this.m_toolStrip.Name = "m_toolStrip";
            this.m_toolStrip.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.m_toolStrip.Size = new System.Drawing.Size(271, 25);
            this.m_toolStrip.TabIndex = 1;
            // 
            // m_toolStripButtonPlay
            // 
            this.m_toolStripButtonPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonPlay.Image = global::SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Back;
            this.m_toolStripButtonPlay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonPlay.Name = "m_toolStripButtonPlay";
            this.m_toolStripButtonPlay.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonPlay.Text = "toolStripButtonLeft";
            this.m_toolStripButtonPlay.Click += new System.EventHandler(this.m_toolStripButtonPlay_Click);
            // 
            // m_toolStripButtonStop
            // 
            this.m_toolStripButtonStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_toolStripButtonStop.Image = global::SuperMap.Desktop.Properties.RealspaceViewResources.Image_Sun_Advance;
            this.m_toolStripButtonStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_toolStripButtonStop.Name = "m_toolStripButtonStop";
            this.m_toolStripButtonStop.Size = new System.Drawing.Size(23, 22);
            this.m_toolStripButtonStop.Text = "toolStripButtonRight";
            this.m_toolStripButtonStop.Click += new System.EventHandler(this.m_toolStripButtonStop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_toolStripLabelPlayMode
            // 
            this.m_toolStripLabelPlayMode.Name = "m_toolStripLabelPlayMode";
            this.m_toolStripLabelPlayMode.Size = new System.Drawing.Size(69, 22);
            this.m_toolStripLabelPlayMode.Text = "PlayMode:";
            // 
            // m_toolStripComboBoxPlayMode
            // 
            this.m_toolStripComboBoxPlayMode.AutoSize = false;
            this.m_toolStripComboBoxPlayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_toolStripComboBoxPlayMode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_toolStripComboBoxPlayMode.Name = "m_toolStripComboBoxPlayMode";
            this.m_toolStripComboBoxPlayMode.Size = new System.Drawing.Size(121, 20);
            this.m_toolStripComboBoxPlayMode.SelectedIndexChanged += new System.EventHandler(this.m_toolStripComboBoxPlayMode_SelectedIndexChanged);
            // 
            // m_groupBoxSunSetBase
            // 
            this.m_groupBoxSunSetBase.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxSunSetBase.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxSunSetBase.Controls.Add(this.m_buttonLocalDate);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_sliderTrackBarDate);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_dateTimePickerCurrentDate);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_labelCurrentDate);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_comboBoxTimeZone);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_buttonLocalTime);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_checkBoxTimeZone);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_dateTimePickerCurrentTime);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_labelCurrentTime);
            this.m_groupBoxSunSetBase.Controls.Add(this.m_sliderTrackBarTime);
            this.m_groupBoxSunSetBase.Location = new System.Drawing.Point(3, 32);
            this.m_groupBoxSunSetBase.Name = "m_groupBoxSunSetBase";
            this.m_groupBoxSunSetBase.Size = new System.Drawing.Size(268, 131);
            this.m_groupBoxSunSetBase.TabIndex = 2;
            this.m_groupBoxSunSetBase.TabStop = false;
            this.m_groupBoxSunSetBase.Text = "BaseSettings";
            // 
            // m_buttonLocalDate
            // 
            this.m_buttonLocalDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonLocalDate.Duration = 2000;
            this.m_buttonLocalDate.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonLocalDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonLocalDate.IsShowTip = true;
            this.m_buttonLocalDate.Location = new System.Drawing.Point(236, 17);
            this.m_buttonLocalDate.Name = "m_buttonLocalDate";
            this.m_buttonLocalDate.Offset = new System.Drawing.Point(0, 0);
            this.m_buttonLocalDate.Size = new System.Drawing.Size(26, 23);
            this.m_buttonLocalDate.TabIndex = 3;
            this.m_buttonLocalDate.TipText = "";
            this.m_buttonLocalDate.UseVisualStyleBackColor = true;
            this.m_buttonLocalDate.Click += new System.EventHandler(this.m_buttonLocalDate_Click);
            // 
            // m_dateTimePickerCurrentDate
            // 
            this.m_dateTimePickerCurrentDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerCurrentDate.Location = new System.Drawing.Point(98, 74);
            this.m_dateTimePickerCurrentDate.Name = "m_dateTimePickerCurrentDate";
            this.m_dateTimePickerCurrentDate.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerCurrentDate.TabIndex = 5;
            this.m_dateTimePickerCurrentDate.ValueChanged += new System.EventHandler(this.m_dateTimePickerCurrentDate_ValueChanged);
            // 
            // m_labelCurrentDate
            // 
            this.m_labelCurrentDate.AutoSize = true;
            this.m_labelCurrentDate.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentDate.Location = new System.Drawing.Point(9, 80);
            this.m_labelCurrentDate.Name = "m_labelCurrentDate";
            this.m_labelCurrentDate.Size = new System.Drawing.Size(71, 12);
            this.m_labelCurrentDate.TabIndex = 6;
            this.m_labelCurrentDate.Text = "CurrentDate";
            // 
            // m_comboBoxTimeZone
            // 
            this.m_comboBoxTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_comboBoxTimeZone.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxTimeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxTimeZone.FormattingEnabled = true;
            this.m_comboBoxTimeZone.Location = new System.Drawing.Point(98, 101);
            this.m_comboBoxTimeZone.Name = "m_comboBoxTimeZone";
            this.m_comboBoxTimeZone.Size = new System.Drawing.Size(164, 20);
            this.m_comboBoxTimeZone.TabIndex = 7;
            this.m_comboBoxTimeZone.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxTimeZone_SelectedIndexChanged);
            // 
            // m_buttonLocalTime
            // 
            this.m_buttonLocalTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.m_buttonLocalTime.Duration = 2000;
            this.m_buttonLocalTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_buttonLocalTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_buttonLocalTime.IsShowTip = true;
            this.m_buttonLocalTime.Location = new System.Drawing.Point(236, 17);
            this.m_buttonLocalTime.Name = "m_buttonLocalTime";
            this.m_buttonLocalTime.Offset = new System.Drawing.Point(0, 0);
            this.m_buttonLocalTime.Size = new System.Drawing.Size(26, 23);
            this.m_buttonLocalTime.TabIndex = 1;
            this.m_buttonLocalTime.TipText = "";
            this.m_buttonLocalTime.UseVisualStyleBackColor = true;
            this.m_buttonLocalTime.Click += new System.EventHandler(this.m_buttonLocalTime_Click);
            // 
            // m_checkBoxTimeZone
            // 
            this.m_checkBoxTimeZone.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.m_checkBoxTimeZone.AutoSize = true;
            this.m_checkBoxTimeZone.BackColor = System.Drawing.Color.Transparent;
            this.m_checkBoxTimeZone.Location = new System.Drawing.Point(11, 103);
            this.m_checkBoxTimeZone.Name = "m_checkBoxTimeZone";
            this.m_checkBoxTimeZone.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxTimeZone.TabIndex = 6;
            this.m_checkBoxTimeZone.Text = "TimeZone";
            this.m_checkBoxTimeZone.UseVisualStyleBackColor = true;
            this.m_checkBoxTimeZone.CheckedChanged += new System.EventHandler(this.m_checkBoxTimeZone_CheckedChanged);
            // 
            // m_dateTimePickerCurrentTime
            // 
            this.m_dateTimePickerCurrentTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerCurrentTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dateTimePickerCurrentTime.Location = new System.Drawing.Point(98, 47);
            this.m_dateTimePickerCurrentTime.Name = "m_dateTimePickerCurrentTime";
            this.m_dateTimePickerCurrentTime.ShowUpDown = true;
            this.m_dateTimePickerCurrentTime.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerCurrentTime.TabIndex = 4;
            this.m_dateTimePickerCurrentTime.ValueChanged += new System.EventHandler(this.m_dateTimePickerCurrentTime_ValueChanged);
            // 
            // m_labelCurrentTime
            // 
            this.m_labelCurrentTime.AutoSize = true;
            this.m_labelCurrentTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCurrentTime.Location = new System.Drawing.Point(9, 53);
            this.m_labelCurrentTime.Name = "m_labelCurrentTime";
            this.m_labelCurrentTime.Size = new System.Drawing.Size(77, 12);
            this.m_labelCurrentTime.TabIndex = 1;
            this.m_labelCurrentTime.Text = "CurrentTime:";
            // 
            // m_groupBoxPlaySetting
            // 
            this.m_groupBoxPlaySetting.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_groupBoxPlaySetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelTotalTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxTotalTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_textBoxSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelSpeed);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelEnd);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_labelStart);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_dateTimePickerStartTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_dateTimePickerEndTime);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_dateTimePickerEndDate);
            this.m_groupBoxPlaySetting.Controls.Add(this.m_dateTimePickerStartDate);
            this.m_groupBoxPlaySetting.Location = new System.Drawing.Point(3, 169);
            this.m_groupBoxPlaySetting.Name = "m_groupBoxPlaySetting";
            this.m_groupBoxPlaySetting.Size = new System.Drawing.Size(268, 130);
            this.m_groupBoxPlaySetting.TabIndex = 3;
            this.m_groupBoxPlaySetting.TabStop = false;
            this.m_groupBoxPlaySetting.Text = "PlayerSettings";
            // 
            // m_labelTotalTime
            // 
            this.m_labelTotalTime.AutoSize = true;
            this.m_labelTotalTime.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTotalTime.Location = new System.Drawing.Point(6, 102);
            this.m_labelTotalTime.Name = "m_labelTotalTime";
            this.m_labelTotalTime.Size = new System.Drawing.Size(65, 12);
            this.m_labelTotalTime.TabIndex = 9;
            this.m_labelTotalTime.Text = "TotalTime:";
            // 
            // m_textBoxTotalTime
            // 
            this.m_textBoxTotalTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxTotalTime.DecimalDigits = 22;
            this.m_textBoxTotalTime.Location = new System.Drawing.Point(98, 99);
            this.m_textBoxTotalTime.MinValue = 0D;
            this.m_textBoxTotalTime.Name = "m_textBoxTotalTime";
            this.m_textBoxTotalTime.RangeType = SuperMap.Desktop.RangeType.MinEqual;
            this.m_textBoxTotalTime.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxTotalTime.TabIndex = 12;
            this.m_textBoxTotalTime.Text = "20";
            this.m_textBoxTotalTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxTotalTime.Value = 20D;
            this.m_textBoxTotalTime.TextChanged += new System.EventHandler(this.m_textBoxTotalTime_TextChanged);
            // 
            // m_textBoxSpeed
            // 
            this.m_textBoxSpeed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_textBoxSpeed.DecimalDigits = 22;
            this.m_textBoxSpeed.Location = new System.Drawing.Point(98, 72);
            this.m_textBoxSpeed.MinValue = 0D;
            this.m_textBoxSpeed.Name = "m_textBoxSpeed";
            this.m_textBoxSpeed.Size = new System.Drawing.Size(164, 21);
            this.m_textBoxSpeed.TabIndex = 11;
            this.m_textBoxSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxSpeed.Value = 0D;
            this.m_textBoxSpeed.TextChanged += new System.EventHandler(this.m_textBoxSpeed_TextChanged);
            // 
            // m_labelSpeed
            // 
            this.m_labelSpeed.AutoSize = true;
            this.m_labelSpeed.BackColor = System.Drawing.Color.Transparent;
            this.m_labelSpeed.Location = new System.Drawing.Point(6, 76);
            this.m_labelSpeed.Name = "m_labelSpeed";
            this.m_labelSpeed.Size = new System.Drawing.Size(41, 12);
            this.m_labelSpeed.TabIndex = 6;
            this.m_labelSpeed.Text = "Speed:";
            // 
            // m_labelEnd
            // 
            this.m_labelEnd.AutoSize = true;
            this.m_labelEnd.BackColor = System.Drawing.Color.Transparent;
            this.m_labelEnd.Location = new System.Drawing.Point(6, 51);
            this.m_labelEnd.Name = "m_labelEnd";
            this.m_labelEnd.Size = new System.Drawing.Size(53, 12);
            this.m_labelEnd.TabIndex = 5;
            this.m_labelEnd.Text = "EndTime:";
            // 
            // m_labelStart
            // 
            this.m_labelStart.AutoSize = true;
            this.m_labelStart.BackColor = System.Drawing.Color.Transparent;
            this.m_labelStart.Location = new System.Drawing.Point(6, 24);
            this.m_labelStart.Name = "m_labelStart";
            this.m_labelStart.Size = new System.Drawing.Size(65, 12);
            this.m_labelStart.TabIndex = 2;
            this.m_labelStart.Text = "StartTime:";
            // 
            // m_dateTimePickerStartTime
            // 
            this.m_dateTimePickerStartTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dateTimePickerStartTime.Location = new System.Drawing.Point(98, 18);
            this.m_dateTimePickerStartTime.Name = "m_dateTimePickerStartTime";
            this.m_dateTimePickerStartTime.ShowUpDown = true;
            this.m_dateTimePickerStartTime.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerStartTime.TabIndex = 13;
            this.m_dateTimePickerStartTime.ValueChanged += new System.EventHandler(this.m_dateTimePickerStartTime_ValueChanged);
            // 
            // m_dateTimePickerEndTime
            // 
            this.m_dateTimePickerEndTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.m_dateTimePickerEndTime.Location = new System.Drawing.Point(98, 45);
            this.m_dateTimePickerEndTime.Name = "m_dateTimePickerEndTime";
            this.m_dateTimePickerEndTime.ShowUpDown = true;
            this.m_dateTimePickerEndTime.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerEndTime.TabIndex = 14;
            this.m_dateTimePickerEndTime.ValueChanged += new System.EventHandler(this.m_dateTimePickerEndTime_ValueChanged);
            // 
            // m_dateTimePickerEndDate
            // 
            this.m_dateTimePickerEndDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerEndDate.Location = new System.Drawing.Point(98, 45);
            this.m_dateTimePickerEndDate.Name = "m_dateTimePickerEndDate";
            this.m_dateTimePickerEndDate.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerEndDate.TabIndex = 10;
            this.m_dateTimePickerEndDate.ValueChanged += new System.EventHandler(this.m_dateTimePickerEnd_ValueChanged);
            // 
            // m_dateTimePickerStartDate
            // 
            this.m_dateTimePickerStartDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dateTimePickerStartDate.Location = new System.Drawing.Point(98, 18);
            this.m_dateTimePickerStartDate.Name = "m_dateTimePickerStartDate";
            this.m_dateTimePickerStartDate.Size = new System.Drawing.Size(164, 21);
            this.m_dateTimePickerStartDate.TabIndex = 9;
            this.m_dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.m_dateTimePickerStart_ValueChanged);
            // 
            // m_sliderTrackBarDate
            // 
            this.m_sliderTrackBarDate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_sliderTrackBarDate.CurrentDate = new System.DateTime(1, 1, 3, 0, 0, 0, 0);
            this.m_sliderTrackBarDate.Location = new System.Drawing.Point(6, 20);
            this.m_sliderTrackBarDate.MaxValue = 100D;
            this.m_sliderTrackBarDate.MinValue = 0D;
            this.m_sliderTrackBarDate.Name = "m_sliderTrackBarDate";
            this.m_sliderTrackBarDate.Size = new System.Drawing.Size(224, 20);
            this.m_sliderTrackBarDate.TabIndex = 2;
            this.m_sliderTrackBarDate.Value = 0.8219178082191781D;
            // 
            // m_sliderTrackBarTime
            // 
            this.m_sliderTrackBarTime.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_sliderTrackBarTime.CurrentTime = new System.DateTime(0L);
            this.m_sliderTrackBarTime.Location = new System.Drawing.Point(6, 20);
            this.m_sliderTrackBarTime.MaxValue = 100D;
            this.m_sliderTrackBarTime.MinValue = 0D;
            this.m_sliderTrackBarTime.Name = "m_sliderTrackBarTime";
            this.m_sliderTrackBarTime.Size = new System.Drawing.Size(224, 20);
            this.m_sliderTrackBarTime.TabIndex = 0;
            this.m_sliderTrackBarTime.Value = 0D;
            // 
            // ControlSceneSunManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_groupBoxPlaySetting);
            this.Controls.Add(this.m_groupBoxSunSetBase);
            this.Controls.Add(this.m_toolStrip);
            this.Name = "_ControlSceneSunManager";
            this.Size = new System.Drawing.Size(274, 406);
            this.m_toolStrip.ResumeLayout(false);
            this.m_toolStrip.PerformLayout();
            this.m_groupBoxSunSetBase.ResumeLayout(false);
            this.m_groupBoxSunSetBase.PerformLayout();
            this.m_groupBoxPlaySetting.ResumeLayout(false);
            this.m_groupBoxPlaySetting.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
