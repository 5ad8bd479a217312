/*
 * Binds the sun of the active scene to a panel of time and date pickers, sliders and a time-zone
 * list, and animates the sun's time with a Windows Forms timer. Changes to the current time from
 * the pickers, sliders, local-time buttons, time-zone controls and timer all go through the
 * private CurrentTime setter. That setter writes the sun's SunDateTime and then calls
 * RefreshControlsValue to push the value back to every current-time control. The
 * m_isInitialControls flag is raised during those programmatic writes so the ValueChanged handlers
 * ignore them and no loop forms. OnLoad must run before Play is first pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Realspace;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 太阳管理器
    /// </summary>
    public partial class ControlSceneSunManager : UIUserControl
    {
        /// <summary>
        /// Maps each display name in the time-zone combo box to its UTC offset. It is filled once
        /// in the constructor and is used both to list the names and to turn a selected name back
        /// into an offset.
        /// </summary>
        private Dictionary<string, TimeSpan> m_timeZoneInfos;
        /// <summary>
        /// Raised while the code itself writes to pickers, sliders or the time-zone box. The
        /// ValueChanged handlers test it and skip writing to the sun, so a write through
        /// CurrentTime does not come back into itself through the controls.
        /// </summary>
        private bool m_isInitialControls = false;
        /// <summary>
        /// Drives playback. Its Tick handler is attached on a fresh Play and detached in
        /// UnRegisterTimer or the Stop handler. Attach and detach must stay paired, or each tick
        /// would run Playing more than once.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Shared model for the play settings group. The start/end pickers and the speed/total-time
        /// boxes write into it and read back the values it reports, and Playing reads its
        /// Increment, InterZone and end time.
        /// </summary>
        private PlayerSettings m_playerSettings;
        /// <summary>
        /// Time-zone name last chosen in the list or derived from the sun's offset in
        /// InitialControls; ticking the time-zone box again restores the sun to this zone.
        /// </summary>
        private string m_userDefineTimeZone;
        /// <summary>
        /// Fractional-day carry for date playback: per-tick increments below one day collect here
        /// until a whole day can be added.
        /// </summary>
        private double m_dateIncrementTemp;
        /// <summary>
        /// Last value given to the CurrentTime setter. The getter does not read it; it only lets
        /// the setter skip a repeated assignment.
        /// </summary>
        private DateTime m_currentTime;
        private DateTimeType m_playMode;
        /// <summary>
        /// Set by the first Playing tick and cleared only in UnRegisterTimer, so it stays true
        /// while the user has paused.
        /// </summary>
        private bool m_isPlaying = false;

        /// <summary>
        /// 当前场景窗口
        /// </summary>
        public IFormScene FormScene
        {
            get
            {
                // Resolved from the application's active form on every read, so it is null
                // whenever the active form is not a scene window.
                return Application.ActiveForm as IFormScene;
            }
            set
            {
                // The value is not stored. Assigning a scene other than the active one only
                // re-runs InitialControls, which still reads the sun from the active form.
                if (value != null && (Application.ActiveForm as IFormScene) != value)
                {
                    this.InitialControls();
                }
            }
        }

        /// <summary>
        /// 当前场景的太阳
        /// </summary>
        public Sun Sun
        {
            get
            {
                // Stays null when no scene form is active.
                Sun sun = null;
                if (this.FormScene != null)
                {
                    sun = this.FormScene.SceneControl.Scene.Sun;
                }
                return sun;
            }
        }

        /// <summary>
        /// 太阳当前时间
        /// </summary>
        private DateTime CurrentTime
        {
            get
            {
                // Falls back to the system clock when there is no sun, so the pickers still
                // receive a valid value.
                DateTime time = DateTime.Now;
                if (this.Sun != null)
                {
                    time = this.Sun.SunDateTime;
                }
                return time;
            }
            set
            {
                // Compared with the last assigned value, not with the sun's own time, so assigning
                // the same value twice does nothing and does not refresh the controls.
                if (this.m_currentTime != value)
                {
                    this.m_currentTime = value;
                    // Without a sun the value is only cached; the sun is not touched and the
                    // controls are not refreshed.
                    if (this.Sun != null)
                    {
                        if (this.Sun.SunDateTime != this.m_currentTime)
                        {
                            this.Sun.SunDateTime = this.m_currentTime;
                        }
                        // Pushes the new time back to all four current-time controls.
                        // RefreshControlsValue raises m_isInitialControls, so the ValueChanged
                        // events this causes do not re-enter this setter.
                        this.RefreshControlsValue();
                    }
                }
            }
        }

        /// <summary>
        /// 本地时区的UTC偏移量
        /// </summary>
        public TimeSpan LocalTimeZoneUtcOffset
        {
            get
            {
                // The eight-hour default is used only when there is no sun. Otherwise the system
                // zone's offset at the sun's date is returned, which for a date in daylight saving
                // includes that shift.
                TimeSpan offset = new TimeSpan(8, 0, 0);
                if (this.Sun != null)
                {
                    offset = TimeZone.CurrentTimeZone.GetUtcOffset(this.Sun.SunDateTime);
                }
                return offset;
            }
        }

        /// <summary>
        /// 播放模式
        /// </summary>
        public DateTimeType PlayMode
        {
            get
            {
                return this.m_playMode;
            }
            set
            {
                this.m_playMode = value;
                // Before InitializePlayMode fills the list the combo box is empty, so the mode is
                // only stored; InitialControls later selects index 0 or 1 from m_playMode.
                if (this.m_toolStripComboBoxPlayMode.Items.Count > 0)
                {
                    // Index 0 is time-of-day playback and index 1 is date playback, matching the
                    // order in which InitializePlayMode adds the items.
                    this.m_toolStripComboBoxPlayMode.SelectedIndex = this.m_playMode == DateTimeType.Time ? 0 : 1;
                    // Runs the mode handler directly so that visibility, settings and labels
                    // follow the new mode in this call.
                    this.m_toolStripComboBoxPlayMode_SelectedIndexChanged(null, null);
                }
            }
        }

        /// <summary>
        /// 是否正在播放
        /// </summary>
        internal bool IsPlaying
        {
            get
            {
                // Pause changes only the button text back to the Play string and leaves
                // m_isPlaying set, so a paused animation reports false here and StartPlay will not
                // resume it.
                return this.m_isPlaying && this.m_toolStripButtonPlay.Text == RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public ControlSceneSunManager(DateTimeType playMode = DateTimeType.Time)
        {
            // The designer controls must exist before any of the lines below touch them.
            this.InitializeComponent();
            this.m_isPlaying = false;
            this.m_playMode = playMode;
            // Created before SetPlayerControlsEnable and the timer interval below.
            // InitialResources in OnLoad reads its Type to choose the label texts.
            this.m_playerSettings = new PlayerSettings();
            this.Dock = DockStyle.Fill;
            this.m_timeZoneInfos = new Dictionary<string, TimeSpan>();
            // Filled before OnLoad, where InitialTimeZoneComboBox lists its keys.
            this.FillDictionaryTimeZoneInfo(this.m_timeZoneInfos);
            // Passing true is the idle state: the editing controls are enabled and Stop is
            // disabled. Play_Click relies on the disabled Stop button to recognise a fresh start.
            this.SetPlayerControlsEnable(true);
            this.m_timer = new Timer();
            // The interval is read once, here, from the player settings.
            this.m_timer.Interval = this.m_playerSettings.TimerInterval;
            // The slider handlers are attached in code. Like the other current-time handlers, they
            // act only when m_isInitialControls is false.
            this.m_sliderTrackBarTime.ValueChanged += new EventHandler(this.m_sliderTrackBarTime_ValueChanged);
            this.m_sliderTrackBarDate.ValueChanged += new EventHandler(this.m_sliderTrackBarDate_ValueChanged);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Order matters. InitialResources sets the Play text that m_toolStripButtonPlay_Click
            // compares against. InitialControls fills and selects the play-mode list before
            // InitialPlayerSettings reads SelectedIndex.
            this.InitialResources();
            this.InitialControls();
            this.InitialPlayerSettings();
        }

        /// <summary>
        /// 初始化播放器参数
        /// </summary>
        private void InitialPlayerSettings()
        {
            if (this.m_playerSettings != null)
            {
                // If no play-mode item is selected, neither branch runs and Type keeps its
                // previous value.
                if (this.m_toolStripComboBoxPlayMode.SelectedIndex == 0)
                {
                    this.m_playerSettings.Type = DateTimeType.Time;
                }
                else if (this.m_toolStripComboBoxPlayMode.SelectedIndex == 1)
                {
                    this.m_playerSettings.Type = DateTimeType.Date;
                }
                // Start and end are copied from the date pickers in both modes.
                this.m_playerSettings.StartTime = this.m_dateTimePickerStartDate.Value;
                this.m_playerSettings.EndTime = this.m_dateTimePickerEndDate.Value;
                this.m_playerSettings.Speed = Convert.ToDouble(this.m_textBoxSpeed.Value);
                this.m_playerSettings.TotalTime = Convert.ToDouble(this.m_textBoxTotalTime.Value);
            }
        }

        /// <summary>
        /// 初始化资源
        /// </summary>
        private void InitialResources()
        {
            // Play_Click compares the button text with this exact resource string to choose
            // between play and pause. The designer text never matches it, so this line must run
            // before the first click.
            this.m_toolStripButtonPlay.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
            this.m_toolStripButtonStop.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripStop;
            this.m_groupBoxSunSetBase.Text = RealspaceViewResources.String_ControlSceneSunManager_GroupBoxBaseSettings;
            this.m_groupBoxPlaySetting.Text = RealspaceViewResources.String_ControlSceneSunManager_GroupBoxPlayerSettings;
            this.m_labelCurrentTime.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelCurrentTime;
            this.m_labelCurrentDate.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelCurrentDate;
            this.m_checkBoxTimeZone.Text = RealspaceViewResources.String_ControlSceneSunManager_CheckBoxTimeZone;
            this.m_toolStripLabelPlayMode.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelPlayMode;
            this.m_labelTotalTime.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelTotalTime;
            this.m_buttonLocalTime.IsShowTip = true;
            this.m_buttonLocalDate.IsShowTip = true;
            this.m_buttonLocalTime.TipText = RealspaceViewResources.String_ControlSceneSunManager_ButtonTipLocalTime;
            this.m_buttonLocalDate.TipText = RealspaceViewResources.String_ControlSceneSunManager_ButtonTipLocalDate;
            // These images replace the ones assigned in the designer.
            this.m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
            this.m_toolStripButtonStop.Image = RealspaceViewResources.Image_Sun_Stop;
            this.m_buttonLocalTime.Image = RealspaceViewResources.Image_Sun_CurrentTime;
            this.m_buttonLocalDate.Image = RealspaceViewResources.Image_Sun_CurrentDate;
            // The labels depend on m_playerSettings.Type, which at this point still has its
            // initial value; the play-mode handler calls this again whenever the mode changes.
            this.SetLabelPlayerSettingResources();
        }

        /// <summary>
        /// 设置PlayerSetting label资源
        /// </summary>
        private void SetLabelPlayerSettingResources()
        {
            // Any other Type leaves the three labels with their previous text.
            if (this.m_playerSettings.Type == DateTimeType.Time)
            {
                this.m_labelStart.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelStartTime;
                this.m_labelEnd.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelEndTime;
                this.m_labelSpeed.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelTimeSpeed;
            }
            else if (this.m_playerSettings.Type == DateTimeType.Date)
            {
                this.m_labelStart.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelStartDate;
                this.m_labelEnd.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelEndDate;
                this.m_labelSpeed.Text = RealspaceViewResources.String_ControlSceneSunManager_LabelDateSpeed;
            }
        }

        /// <summary>
        /// 初始化相关控件
        /// </summary>
        private void InitialControls()
        {
            // Raised so that the SelectedIndex and Checked writes below do not reach the time-zone
            // handlers and write to the sun.
            this.m_isInitialControls = true;
            try
            {
                this.InitialTimeZoneComboBox();
                // Becomes -1, meaning no selection, when the sun's offset matches no dictionary
                // entry.
                this.m_comboBoxTimeZone.SelectedIndex = this.GetTimeZoneIndexInComboBoxItems(this.Sun.BaseUtcOffset);
                // Remembered so that re-ticking the time-zone box later can restore this zone.
                this.m_userDefineTimeZone = this.GetTimeZoneNameByOffsetUTC(this.Sun.BaseUtcOffset);
                // The box is ticked only when the sun's offset differs from the local system
                // offset. For example, a sun at +9:00 on a machine at +8:00 starts with the box
                // ticked and the list enabled.
                if (this.Sun.BaseUtcOffset != this.LocalTimeZoneUtcOffset)
                {
                    this.m_checkBoxTimeZone.Checked = true;
                    this.m_comboBoxTimeZone.Enabled = true;
                }
                else
                {
                    this.m_checkBoxTimeZone.Checked = false;
                    this.m_comboBoxTimeZone.Enabled = false;
                }
                // Selecting the play-mode item inside raises the mode handler, which is not
                // guarded by m_isInitialControls.
                this.InitializePlayMode();
                // Must be the last step: RefreshControlsValue clears m_isInitialControls in its
                // own finally, which drops the guard raised above.
                this.RefreshControlsValue();
            }
            catch (Exception ex)
            {
                // An exception in any step is written to the application output as its stack
                // trace, and the steps after it are skipped.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Cleared even after a failure, so later user edits still reach the sun.
                this.m_isInitialControls = false;
            }
        }

        /// <summary>
        /// 初始化播放模式
        /// </summary>
        private void InitializePlayMode()
        {
            try
            {
                // Cleared first so that repeated InitialControls calls do not add duplicate
                // entries.
                this.m_toolStripComboBoxPlayMode.Items.Clear();
                this.m_toolStripComboBoxPlayMode.Items.Add(new ComboBoxItem()
                {
                    Data = DateTimeType.Time,
                    Name = RealspaceViewResources.String_ControlSceneSunManager_ComboBoxPlayByTime
                });
                this.m_toolStripComboBoxPlayMode.Items.Add(new ComboBoxItem()
                {
                    Data = DateTimeType.Date,
                    Name = RealspaceViewResources.String_ControlSceneSunManager_ComboBoxPlayByDate
                });
                // Selecting the item raises SelectedIndexChanged, which shows the controls for
                // this mode and copies the matching pickers into the player settings.
                this.m_toolStripComboBoxPlayMode.SelectedIndex = this.m_playMode == DateTimeType.Time ? 0 : 1;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新控件的值
        /// </summary>
        private void RefreshControlsValue()
        {
            // This resets the flag to false in finally. A caller that raised the flag itself must
            // therefore call this method last.
            this.m_isInitialControls = true;
            try
            {
                // Each read of CurrentTime asks the sun again. Both pickers receive the full date
                // and time even though one shows only the time and the other only the date.
                this.m_dateTimePickerCurrentTime.Value = this.CurrentTime;
                this.m_dateTimePickerCurrentDate.Value = this.CurrentTime;
                this.m_sliderTrackBarTime.CurrentTime = this.CurrentTime;
                this.m_sliderTrackBarDate.CurrentDate = this.CurrentTime;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                this.m_isInitialControls = false;
            }
        }

        /// <summary>
        /// 初始化时区下拉框
        /// </summary>
        private void InitialTimeZoneComboBox()
        {
            // Items follow the dictionary's key order. Selections are always looked up by name,
            // not by position.
            this.m_comboBoxTimeZone.Items.Clear();
            foreach (var item in this.m_timeZoneInfos.Keys)
            {
                this.m_comboBoxTimeZone.Items.Add(item);
            }
        }

        /// <summary>
        /// 初始化时区信息
        /// </summary>
        /// <param name="timeZoneInfos"></param>
        private void FillDictionaryTimeZoneInfo(Dictionary<string, TimeSpan> timeZoneInfos)
        {
            //添加时区信息
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo1] = new TimeSpan(0, 0, 0);
            // Keys are display names from resources. Assigning an existing key replaces its
            // earlier offset instead of adding an entry, so each name keeps only the last offset
            // set for it.
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo2] = new TimeSpan(0, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo3] = new TimeSpan(0, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo4] = new TimeSpan(0, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo5] = new TimeSpan(1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo6] = new TimeSpan(1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo7] = new TimeSpan(1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo8] = new TimeSpan(1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo9] = new TimeSpan(1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo10] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo11] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo12] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo13] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo14] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo15] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo16] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo17] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo18] = new TimeSpan(2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo19] = new TimeSpan(3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo20] = new TimeSpan(3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo21] = new TimeSpan(3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo22] = new TimeSpan(3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo23] = new TimeSpan(3, 0, 0);
            // Half-hour zones carry their minutes: TimeSpan(3, 30, 0) is 3.5 hours.
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo24] = new TimeSpan(3, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo25] = new TimeSpan(4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo26] = new TimeSpan(4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo27] = new TimeSpan(4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo28] = new TimeSpan(4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo29] = new TimeSpan(4, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo30] = new TimeSpan(5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo31] = new TimeSpan(5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo32] = new TimeSpan(5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo33] = new TimeSpan(5, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo34] = new TimeSpan(5, 30, 0);
            // TimeSpan(5, 45, 0) is 5.75 hours.
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo35] = new TimeSpan(5, 45, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo36] = new TimeSpan(6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo37] = new TimeSpan(6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo38] = new TimeSpan(6, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo39] = new TimeSpan(7, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo40] = new TimeSpan(7, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo41] = new TimeSpan(8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo42] = new TimeSpan(8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo43] = new TimeSpan(8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo44] = new TimeSpan(8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo45] = new TimeSpan(8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo46] = new TimeSpan(9, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo47] = new TimeSpan(9, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo48] = new TimeSpan(9, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo49] = new TimeSpan(9, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo50] = new TimeSpan(9, 30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo51] = new TimeSpan(10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo52] = new TimeSpan(10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo53] = new TimeSpan(10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo54] = new TimeSpan(10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo55] = new TimeSpan(10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo56] = new TimeSpan(11, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo57] = new TimeSpan(12, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo58] = new TimeSpan(12, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo59] = new TimeSpan(12, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo60] = new TimeSpan(13, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo61] = new TimeSpan(-1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo62] = new TimeSpan(-1, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo63] = new TimeSpan(-2, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo64] = new TimeSpan(-3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo65] = new TimeSpan(-3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo66] = new TimeSpan(-3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo67] = new TimeSpan(-3, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo68] = new TimeSpan(-3, 0, 0);
            // For negative zones both parts are negative. TimeSpan(-3, -30, 0) is -3 h plus -30
            // min, which is -3.5 hours; a positive 30 would give -2.5.
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo69] = new TimeSpan(-3, -30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo70] = new TimeSpan(-4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo71] = new TimeSpan(-4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo72] = new TimeSpan(-4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo73] = new TimeSpan(-4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo74] = new TimeSpan(-4, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo75] = new TimeSpan(-4, -30, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo76] = new TimeSpan(-5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo77] = new TimeSpan(-5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo78] = new TimeSpan(-5, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo79] = new TimeSpan(-6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo80] = new TimeSpan(-6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo81] = new TimeSpan(-6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo82] = new TimeSpan(-6, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo83] = new TimeSpan(-7, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo84] = new TimeSpan(-7, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo85] = new TimeSpan(-7, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo86] = new TimeSpan(-8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo87] = new TimeSpan(-8, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo88] = new TimeSpan(-9, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo89] = new TimeSpan(-10, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo90] = new TimeSpan(-11, 0, 0);
            timeZoneInfos[RealspaceViewResources.String_TimeZoneInfo90] = new TimeSpan(-12, 0, 0);
        }

        #region  控件事件
        /// <summary>
        /// 日期选择事件（切换时控制太阳）
        /// </summary>		
        private void m_dateTimePickerCurrentDate_ValueChanged(object sender, EventArgs e)
        {
            // Skips events raised by RefreshControlsValue and InitialControls.
            if (!this.m_isInitialControls)
            {
                // Takes the picker's full DateTime. Its time part is the current time, because
                // RefreshControlsValue fills both pickers from the same value.
                this.CurrentTime = this.m_dateTimePickerCurrentDate.Value;
            }
        }

        /// <summary>
        /// 时间选择事件
        /// </summary>
        private void m_dateTimePickerCurrentTime_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitialControls)
            {
                // The time picker's Value also carries the date it was last given by
                // RefreshControlsValue, so the sun keeps its date.
                this.CurrentTime = this.m_dateTimePickerCurrentTime.Value;
                if (this.PlayMode == DateTimeType.Date)
                {
                    // In date mode, start and end keep their days but take the new time of day.
                    // For example, a start day at 10:00 with a new current time of 15:30 becomes
                    // that day at 15:30. Each write raises the date picker handlers, which update
                    // the player settings.
                    this.m_dateTimePickerStartDate.Value = this.m_playerSettings.StartTime.Date + this.CurrentTime.TimeOfDay;
                    this.m_dateTimePickerEndDate.Value = this.m_playerSettings.EndTime.Date + this.CurrentTime.TimeOfDay;
                }
            }
        }

        /// <summary>
        /// 时间选项通知
        /// </summary>
        private void m_sliderTrackBarTime_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitialControls)
            {
                // The slider exposes its position as a full DateTime, so this goes straight to the
                // setter.
                this.CurrentTime = this.m_sliderTrackBarTime.CurrentTime;
            }
        }

        /// <summary>
        /// 时区选择事件
        /// </summary>
        private void m_comboBoxTimeZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Acts only while the box is ticked. Selection changes made by the check-box handler
            // after unticking therefore do not write back.
            if (!this.m_isInitialControls && this.m_checkBoxTimeZone.Checked)
            {
                // The displayed text is always a dictionary key, because the list is filled only
                // from those keys.
                this.Sun.BaseUtcOffset = this.m_timeZoneInfos[this.m_comboBoxTimeZone.Text];
                // Re-reads the sun's time after the offset change and passes it through
                // CurrentTime, so the controls follow whatever the sun now reports.
                this.CurrentTime = this.Sun.SunDateTime;
                this.m_userDefineTimeZone = this.m_comboBoxTimeZone.Text;
            }
        }

        /// <summary>
        /// 是否设置时区通知
        /// </summary>
        private void m_checkBoxTimeZone_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitialControls)
            {
                // When unticked, the sun returns to the system offset at its current time, and the
                // list shows the matching entry; the list is disabled and no longer writes back.
                if (!this.m_checkBoxTimeZone.Checked)
                {
                    this.m_comboBoxTimeZone.Enabled = false;
                    this.Sun.BaseUtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(this.CurrentTime);
                    this.CurrentTime = this.Sun.SunDateTime;
                    this.m_comboBoxTimeZone.SelectedIndex = this.GetTimeZoneIndexInComboBoxItems(Sun.BaseUtcOffset);
                    return;
                }

                this.m_comboBoxTimeZone.Enabled = true;
                // When ticked, the remembered zone is restored only if it is known and differs
                // from the sun's current offset. If they already match, nothing changes.
                if (this.m_userDefineTimeZone != string.Empty && (this.m_timeZoneInfos[this.m_userDefineTimeZone] != this.Sun.BaseUtcOffset))
                {
                    this.Sun.BaseUtcOffset = this.m_timeZoneInfos[this.m_userDefineTimeZone];
                    this.CurrentTime = this.Sun.SunDateTime;
                    // This selection raises the combo handler. With the box now ticked, it writes
                    // the same offset again and re-stores the name.
                    this.m_comboBoxTimeZone.SelectedIndex = this.GetTimeZoneIndexInComboBoxItems(this.m_userDefineTimeZone);
                }
            }
        }

        /// <summary>
        /// 时间选项通知
        /// </summary>
        private void m_sliderTrackBarDate_ValueChanged(object sender, EventArgs e)
        {
            if (!this.m_isInitialControls)
            {
                this.CurrentTime = this.m_sliderTrackBarDate.CurrentDate;
            }
        }

        /// <summary>
        /// 设置当前日期为本地时间（时分秒）
        /// </summary>
        private void m_buttonLocalTime_Click(object sender, EventArgs e)
        {
            // Moves by the difference in seconds between the local clock's time of day and the
            // current time of day, keeping the date. For example, current 06:00:00 and local
            // 14:30:00 gives +30600 s, landing on 14:30:00 of the same day.
            this.CurrentTime = this.CurrentTime.AddSeconds(DateTime.UtcNow.ToLocalTime().TimeOfDay.TotalSeconds - this.CurrentTime.TimeOfDay.TotalSeconds);
        }

        /// <summary>
        /// 设置当前日期为本地时间（年月日）
        /// </summary>
        private void m_buttonLocalDate_Click(object sender, EventArgs e)
        {
            // The difference includes time of day as well as days.
            TimeSpan ts = DateTime.UtcNow.ToLocalTime() - this.CurrentTime;
            // TotalDays is fractional, so adding it lands on the local clock's date and time of
            // day together. For example, a difference of 2 days 6 hours adds 2.25 days.
            this.CurrentTime = this.CurrentTime.AddDays(ts.TotalDays);
        }

        /// <summary>
        /// 回放方式修改
        /// </summary>
        private void m_toolStripComboBoxPlayMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The time and date pickers share the same positions, and so do the two sliders,
                // so visibility alone decides which set the user sees.
                if (this.m_toolStripComboBoxPlayMode.SelectedIndex == 0)
                {
                    this.m_sliderTrackBarDate.Visible = false;
                    this.m_buttonLocalDate.Visible = false;
                    this.m_sliderTrackBarTime.Visible = true;
                    this.m_buttonLocalTime.Visible = true;
                    this.m_dateTimePickerStartTime.Visible = true;
                    this.m_dateTimePickerEndTime.Visible = true;
                    this.m_dateTimePickerStartDate.Visible = false;
                    this.m_dateTimePickerEndDate.Visible = false;
                    // Copies the now-visible pickers into the player settings before Type is
                    // switched.
                    this.SetControlValue(DateTimeType.Time);
                    this.m_playerSettings.Type = DateTimeType.Time;
                }
                else if (this.m_toolStripComboBoxPlayMode.SelectedIndex == 1)
                {
                    this.m_sliderTrackBarDate.Visible = true;
                    this.m_buttonLocalDate.Visible = true;
                    this.m_sliderTrackBarTime.Visible = false;
                    this.m_buttonLocalTime.Visible = false;
                    this.m_dateTimePickerStartTime.Visible = false;
                    this.m_dateTimePickerEndTime.Visible = false;
                    this.m_dateTimePickerStartDate.Visible = true;
                    this.m_dateTimePickerEndDate.Visible = true;
                    this.SetControlValue(DateTimeType.Date);
                    this.m_playerSettings.Type = DateTimeType.Date;
                }
                // The speed box is refilled from the settings after start and end have been
                // replaced.
                this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
                // Follows the selected item's Data. With no selection the cast yields null, and
                // the resulting exception is reported by the catch below.
                this.m_playMode = (DateTimeType)(this.m_toolStripComboBoxPlayMode.SelectedItem as ComboBoxItem).Data;
                this.SetLabelPlayerSettingResources();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        #endregion

        #region 动画控制
        /// <summary>
        /// 播放
        /// </summary>
        private void m_toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            // The button text is the play/pause state: the Play string means the animation is idle
            // or paused.
            if (this.m_toolStripButtonPlay.Text.Equals(RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay))
            {
                this.m_toolStripButtonPlay.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPause;
                this.m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Pause;
                // A disabled Stop button means idle, not paused. Only then does the time jump to
                // the start, the day carry reset and the Tick handler get attached. Resuming from
                // pause only restarts the timer, so the handler is not attached twice.
                if (!this.m_toolStripButtonStop.Enabled)
                {
                    this.CurrentTime = this.m_playerSettings.SetCurrentTimeToStart(this.CurrentTime);
                    this.m_dateIncrementTemp = 0;
                    this.m_timer.Tick += new EventHandler(this.m_timer_Tick);
                }
                this.m_timer.Start();
            }
            else
            {
                this.m_toolStripButtonPlay.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                this.m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
                this.m_timer.Stop();
            }
            // Runs on both play and pause. Editing stays locked and Stop stays enabled while
            // paused, until Stop is pressed.
            this.SetPlayerControlsEnable(false);
        }

        private void Playing()
        {
            this.m_isPlaying = true;
            if (this.m_playerSettings.Type == DateTimeType.Time)
            {
                // Time mode advances by Increment seconds per tick, then measures how far the
                // current time of day is from the end time of day.
                this.CurrentTime = this.CurrentTime.AddSeconds(this.m_playerSettings.Increment);
                TimeSpan timeSpan = this.m_playerSettings.EndTime.TimeOfDay;
                // Remaining seconds, truncated to an integer. For example, end 18:00:00 and
                // current 17:59:50 gives 10.
                int result = (int)((timeSpan.TotalSeconds - this.CurrentTime.TimeOfDay.TotalSeconds) / 1.0);
                // Playback ends once the end is reached or passed, or when less than one increment
                // remains. In the example above, with an increment of 30, the remaining 10 s ends
                // it.
                if ((0 >= result) || ((0 < result) && (result < this.m_playerSettings.Increment)))
                {
                    this.UnRegisterTimer(true);
                }
                else if (result > this.m_playerSettings.InterZone)
                {
                    this.CurrentTime = this.m_playerSettings.SetCurrentTimeToStart(this.CurrentTime);
                }
            }
            else if (this.m_playerSettings.Type == DateTimeType.Date)
            {
                // Date mode counts in days. With an increment of 0.4, the carry reaches 1.2 on the
                // third tick: one day is added and 0.2 is kept.
                this.m_dateIncrementTemp += this.m_playerSettings.Increment;
                if (this.m_dateIncrementTemp >= 1)
                {
                    double increment = Math.Truncate(this.m_dateIncrementTemp);
                    this.m_dateIncrementTemp -= increment;
                    this.CurrentTime = this.CurrentTime.AddDays(increment);
                }
                // The remaining span is measured from the full current date and time, and the same
                // end and InterZone rules are applied in days.
                TimeSpan ts = this.m_playerSettings.EndTime - this.CurrentTime;
                if ((ts.TotalDays <= 0) || ((ts.TotalDays > 0) && (ts.TotalDays < this.m_playerSettings.Increment)))
                {
                    this.UnRegisterTimer(true);
                }
                else if (ts.TotalDays > this.m_playerSettings.InterZone)
                {
                    this.CurrentTime = this.m_playerSettings.SetCurrentTimeToStart(this.CurrentTime);
                }
            }
        }

        /// <summary>
        /// 定时事件
        /// </summary>
        private void m_timer_Tick(object sender, EventArgs e)
        {
            // Each tick advances the animation by one step.
            this.Playing();
        }

        /// <summary>
        /// 停止播放
        /// </summary>
        private void m_toolStripButtonStop_Click(object sender, EventArgs e)
        {
            // A running timer is torn down. When paused the handler is detached and the
            // controls are unlocked here.
            if (this.m_timer.Enabled)
            {
                this.UnRegisterTimer(false);
            }
            else
            {
                // Stop is enabled only during a run, so this branch is the paused state.
                this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
                this.SetPlayerControlsEnable(true);
            }
            // Both paths return the time to the start and reset the button to Play. With Stop
            // disabled again, the next Play is a fresh start.
            this.CurrentTime = this.m_playerSettings.SetCurrentTimeToStart(this.CurrentTime);
            this.m_toolStripButtonPlay.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
            this.m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
        }

        /// <summary>
        /// 起始日期选择
        /// </summary>
        private void m_dateTimePickerStart_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_playerSettings != null)
            {
                // Writes the start, then reads the end back in case the settings adjusted it.
                // Setting the end picker raises its own handler, which reads the start back.
                // DateTimePicker raises ValueChanged only when the value actually changes, so the
                // exchange ends once both agree.
                this.m_playerSettings.StartTime = this.m_dateTimePickerStartDate.Value;
                this.m_dateTimePickerEndDate.Value = this.m_playerSettings.EndTime;
                // Speed is shown again because it is read from the settings after the range
                // changed.
                this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
            }
        }

        /// <summary>
        /// 结束日期选择
        /// </summary>
        private void m_dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_playerSettings != null)
            {
                // Mirror of the start handler: the end is written first, then the start is read
                // back.
                this.m_playerSettings.EndTime = this.m_dateTimePickerEndDate.Value;
                this.m_dateTimePickerStartDate.Value = this.m_playerSettings.StartTime;
                this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
            }
        }

        /// <summary>
        /// 起始时间选择
        /// </summary>
        private void m_dateTimePickerStartTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_playerSettings != null)
            {
                // Time mode uses the same write-then-read-back exchange with the time pickers.
                this.m_playerSettings.StartTime = this.m_dateTimePickerStartTime.Value;
                this.m_dateTimePickerEndTime.Value = this.m_playerSettings.EndTime;
                this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
            }
        }

        /// <summary>
        /// 结束时间选择
        /// </summary>
        private void m_dateTimePickerEndTime_ValueChanged(object sender, EventArgs e)
        {
            if (this.m_playerSettings != null)
            {
                // End counterpart of the start-time handler.
                this.m_playerSettings.EndTime = this.m_dateTimePickerEndTime.Value;
                this.m_dateTimePickerStartTime.Value = this.m_playerSettings.StartTime;
                this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
            }
        }

        /// <summary>
        /// 播放速度修改
        /// </summary>
        private void m_textBoxSpeed_TextChanged(object sender, EventArgs e)
        {
            // Speed and total time feed each other. Writing the total-time box raises its handler,
            // which writes the speed box in turn.
            this.m_playerSettings.Speed = Convert.ToDouble(this.m_textBoxSpeed.Value);
            this.m_textBoxTotalTime.Value = this.m_playerSettings.TotalTime;
        }

        /// <summary>
        /// 总计时间修改
        /// </summary>
        private void m_textBoxTotalTime_TextChanged(object sender, EventArgs e)
        {
            // Mirror of the speed handler: total time is written and the derived speed is shown.
            this.m_playerSettings.TotalTime = Convert.ToDouble(this.m_textBoxTotalTime.Value);
            this.m_textBoxSpeed.Value = this.m_playerSettings.Speed;
        }
        #endregion

        #region 正在编辑的窗体需要响应的方法
        internal void UpdateControl(bool isSunVisible)
        {
            // Shows or hides interaction with every panel control according to whether the sun is
            // visible.
            this.m_toolStrip.Enabled = isSunVisible;
            this.m_sliderTrackBarTime.Enabled = this.m_sliderTrackBarDate.Enabled = isSunVisible;
            this.m_buttonLocalTime.Enabled = this.m_buttonLocalDate.Enabled = isSunVisible;
            this.m_dateTimePickerCurrentDate.Enabled = this.m_dateTimePickerCurrentTime.Enabled = isSunVisible;
            this.m_checkBoxTimeZone.Enabled = isSunVisible;
            this.m_toolStripComboBoxPlayMode.Enabled = isSunVisible;
            this.m_dateTimePickerStartDate.Enabled = this.m_dateTimePickerEndDate.Enabled = isSunVisible;
            this.m_textBoxSpeed.Enabled = this.m_textBoxTotalTime.Enabled = isSunVisible;
            this.m_comboBoxTimeZone.Enabled = isSunVisible;

            if (isSunVisible)
            {
                // When shown again during a run, SetPlayerControlsEnable re-locks the editing
                // controls, and the time-zone list follows its check box.
                this.SetPlayerControlsEnable(!this.m_timer.Enabled);
                this.m_comboBoxTimeZone.Enabled = this.m_checkBoxTimeZone.Checked;
            }
            else
            {
                if (this.m_timer.Enabled)
                {
                    // When the sun is hidden, a running timer is unregistered without moving the
                    // time to the end.
                    this.UnRegisterTimer(false);
                }
            }
        }

        internal void StopPlay(bool isFormClosed)
        {
            // Only a running timer is stopped. The handler stays attached and m_isPlaying stays
            // set, so StartPlay can resume it later.
            if (this.m_timer != null && this.m_timer.Enabled)
            {
                this.m_timer.Stop();
                if (isFormClosed)
                {
                    // The timer is disposed only when the form closes.
                    this.m_timer.Dispose();
                }
            }
        }

        internal void StartPlay()
        {
            // Resumes only a run that was playing, not one the user paused.
            if (this.m_timer != null && this.IsPlaying)
            {
                this.m_timer.Start();
            }
        }

        #endregion

        //设置Player是否可用
        private void SetPlayerControlsEnable(bool enable)
        {
            // Stop is always the inverse of the editing controls, so an enabled Stop button also
            // marks a run in progress for Play_Click.
            this.m_toolStripButtonStop.Enabled = !enable;
            this.m_toolStripComboBoxPlayMode.Enabled = enable;
            this.m_sliderTrackBarTime.Enabled = this.m_buttonLocalTime.Enabled = enable;
            this.m_sliderTrackBarDate.Enabled = this.m_buttonLocalDate.Enabled = enable;
            this.m_dateTimePickerCurrentDate.Enabled = this.m_dateTimePickerCurrentTime.Enabled = enable;
            this.m_checkBoxTimeZone.Enabled = enable;
            this.m_dateTimePickerStartDate.Enabled = this.m_dateTimePickerEndDate.Enabled = enable;
            this.m_dateTimePickerStartTime.Enabled = this.m_dateTimePickerEndTime.Enabled = enable;
            this.m_textBoxSpeed.Enabled = enable;
            this.m_textBoxTotalTime.Enabled = enable;
        }

        private void SetControlValue(DateTimeType playmode)
        {
            try
            {
                if (playmode == DateTimeType.Time)
                {
                    // Time mode copies the time pickers' full values.
                    this.m_playerSettings.StartTime = this.m_dateTimePickerStartTime.Value;
                    this.m_playerSettings.EndTime = this.m_dateTimePickerEndTime.Value;
                }
                else if (playmode == DateTimeType.Date)
                {
                    // Date mode combines each picker's day with the current time of day. For
                    // example, the start picker's day with a current time of 09:15 gives that day
                    // at 09:15.
                    this.m_playerSettings.StartTime = this.m_dateTimePickerStartDate.Value.Date + this.CurrentTime.TimeOfDay;
                    this.m_playerSettings.EndTime = this.m_dateTimePickerEndDate.Value.Date + this.CurrentTime.TimeOfDay;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 取消定时器
        /// </summary>
        /// <param name="isSetEnd">是否将当前时间置为结束</param>
        private void UnRegisterTimer(bool isSetEnd)
        {
            this.m_isPlaying = false;
            // Stops the timer the same way as calling Stop.
            this.m_timer.Enabled = false;
            // Removing a handler that is not attached is a no-op for a C# event, so this is
            // harmless after a pause.
            this.m_timer.Tick -= new EventHandler(this.m_timer_Tick);
            if (isSetEnd)
            {
                // Two separate writes through CurrentTime: the sun is first set to the end and
                // then to the start, and each write refreshes the sun and the controls.
                this.CurrentTime = this.m_playerSettings.SetCurrentTimeToEnd(this.CurrentTime);
                this.CurrentTime = this.m_playerSettings.SetCurrentTimeToStart(this.CurrentTime);
                this.m_toolStripButtonPlay.Text = RealspaceViewResources.String_ControlSceneSunManager_ToolStripPlay;
                this.m_toolStripButtonPlay.Image = RealspaceViewResources.Image_Sun_Play;
            }
            // Returns the panel to the idle state: editing enabled, Stop disabled.
            this.SetPlayerControlsEnable(true);
        }

        /// <summary>
        /// 通过UTC偏移量获取comboBox中的Index
        /// </summary>
        /// <param name="span"></param>
        /// <returns></returns>
        private int GetTimeZoneIndexInComboBoxItems(TimeSpan span)
        {
            // An offset is first turned into a name, then the name into a list position.
            string timeZoneName = this.GetTimeZoneNameByOffsetUTC(span);
            return this.GetTimeZoneIndexInComboBoxItems(timeZoneName);
        }

        /// <summary>
        /// 获取comboBox时区Index
        /// </summary>
        /// <param name="timeZoneName"></param>
        /// <returns></returns>
        private int GetTimeZoneIndexInComboBoxItems(string timeZoneName)
        {
            int value = -1;
            // -1 is returned when no name was found or when the name is not in the list.
            if (timeZoneName != string.Empty)
            {
                value = this.m_comboBoxTimeZone.Items.IndexOf(timeZoneName);
            }
            return value;
        }

        /// <summary>
        /// 通过UTC时差获取时区名称
        /// </summary>
        /// <param name="span"></param>
        /// <returns></returns>
        private string GetTimeZoneNameByOffsetUTC(TimeSpan span)
        {
            string timeZoneName = string.Empty;
            // +8:00 maps straight to entry 42. Several entries share that offset, and the loop
            // below would return whichever of them is enumerated first.
            if (span == new TimeSpan(8, 0, 0))
            {
                timeZoneName = RealspaceViewResources.String_TimeZoneInfo42;
            }
            else
            {
                // Other offsets return the first key with a matching offset in enumeration order.
                // For +1:00 this is one of five names; if no offset matches, the result stays
                // empty.
                foreach (var item in this.m_timeZoneInfos.Keys)
                {
                    if ((span == this.m_timeZoneInfos[item]))
                    {
                        timeZoneName = item;
                        break;
                    }
                }
            }
            return timeZoneName;
        }
    }
}
