/*
 * Draws a playback timeline for a route's FlyManager as a Windows Forms control and turns mouse
 * and keyboard input into changes of the timeline value and the play rate. OnPaint renders into an
 * offscreen bitmap. It draws the axis with its progress line, the plus, minus, play and stop
 * buttons, and the thumb, and each button's colours come from a ButtonState field. The mouse
 * handlers share those state fields and the m_thumbing, m_flyStatus, m_timer and m_beforeLocation
 * fields. MouseDown starts a step or drag, a 100 ms timer repeats the step while the button is
 * held, MouseMove drags or cancels the repeat, and MouseUp resumes a flight it paused. Clicks on
 * enabled buttons raise events for the owner. CurrentFlyManager must be assigned before the
 * control paints or receives mouse input, because painting, MouseMove and ChangeValue read it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.Realspace;

namespace SuperMap.Desktop
{
    /// <summary>
    /// All drawing is done in OnPaint: OnPaintBackground is overridden with an empty body, so the
    /// whole client area is redrawn from the bitmap on each paint.
    /// </summary>
    internal class _ControlTimeTrackBar : UIUserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 开关符号的颜色
        /// </summary>
        private Color m_signColor = Color.FromArgb(75, 93, 116);

        /// <summary>
        /// Thumb size in pixels. GetValueAreaBounds insets the axis by m_thumbWidth / 2 (5) on the
        /// left and by the full width (11) overall, so the thumb centre stays over the axis at both
        /// ends.
        /// </summary>
        private int m_thumbWidth = 11;
        private int m_thumbHeight = 15;

        /// <summary>
        /// Snapshot of the FlyManager status, taken when the thumb or the axis is pressed. MouseUp
        /// resumes playback only if this was FLYING, and then sets it to PAUSED so that a later
        /// MouseUp does not resume again.
        /// </summary>
        private SuperMap.Realspace.FlyStatus m_flyStatus;

        /// <summary>
        /// Hooks every input and layout handler and starts with the empty range 0..0 and an
        /// increment of 1. Any exception is written with its stack trace to the application output
        /// and is not rethrown.
        /// </summary>
        internal _ControlTimeTrackBar()
        {
            try
            {
                this.InitializeComponent();
                this.MouseMove += new System.Windows.Forms.MouseEventHandler(this._TrackBar_MouseMove);
                this.MouseUp += new System.Windows.Forms.MouseEventHandler(this._TrackBar_MouseUp);
                this.MouseDown += new System.Windows.Forms.MouseEventHandler(this._TrackBar_MouseDown);
                this.MouseEnter += new EventHandler(_TrackBar_MouseEnter);
                this.MouseLeave += new EventHandler(_TrackBar_MouseLeave);
                this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this._TrackBar_MouseWheel);
                this.MouseClick += new MouseEventHandler(_TimeTrackBar_MouseClick);
                this.LocationChanged += new EventHandler(_TimeTrackBar_LocationChanged);
                this.EnabledChanged += new EventHandler(_TimeTrackBar_EnabledChanged);
                this.SizeChanged += new EventHandler(_TimeTrackBar_SizeChanged);
                this.KeyDown += new KeyEventHandler(this._ControlTimeTrackBar_KeyDown);
                // With MinValue equal to MaxValue, GetThumbBounds and ValueToPixel see a zero
                // range and place everything at the left edge of the value area instead of
                // dividing by zero.
                this.m_maxValue = 0;
                this.m_minValue = 0;
                this.m_value = 0;
                this.m_increment = 1;
                this.m_thumbing = false;
                this.m_isPlay = false;
                // The stop button starts Inactive and stays so until StopButtonEnable is set to
                // true. Re-enabling the control in _TimeTrackBar_EnabledChanged restores only the
                // other three buttons.
                this.m_stopSignState = ButtonState.Inactive;
                this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                // This overrides the 78-pixel height set by InitializeComponent, which runs first.
                this.Height = 60;

                // Only the X of this position lasts. _TimeTrackBar_SizeChanged keeps X but moves Y
                // to 4 pixels below the top of the stop button.
                this.m_labelTimeDisplay.Location = new Point(this.Left + 15, this.Top + 70);
                this.m_labelTimeDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// Keyboard shortcuts reuse the ribbon actions instead of changing the fly manager here.
        /// Ctrl with numeric-pad Add runs the plus action, Ctrl with Subtract runs the minus
        /// action, and Space runs the play action, each only when that action reports CanFly.
        /// Failures, including a missing ribbon item, are sent to the application output.
        /// </summary>
        void _ControlTimeTrackBar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The Ctrl combinations are tested first. Space is tested whatever the modifier
                // state, so Ctrl+Space also runs the play action.
                if (e.Control && e.KeyCode == Keys.Add)
                {
                    IBaseItem itemPlus = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRoutePlus)];
                    _CtrlActionSceneRoutePlus item = itemPlus.CtrlAction as _CtrlActionSceneRoutePlus;
                    if (item.CanFly)
                    {
                        item.Run();
                    }


                }
                else
                    if (e.Control && e.KeyCode == Keys.Subtract)
                    {


                        IBaseItem itemPlus = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRouteSubtraction)];
                        _CtrlActionSceneRouteSubtraction item = itemPlus.CtrlAction as _CtrlActionSceneRouteSubtraction;
                        if (item.CanFly)
                        {
                            item.Run();
                        }
                    }
                    else
                        if (e.KeyCode == Keys.Space)
                        {

                            IBaseItem itemPlus = Application.ActiveApplication.MainForm.RibbonManager[typeof(_CtrlActionSceneRoutePlay)];
                            _CtrlActionSceneRoutePlay item = itemPlus.CtrlAction as _CtrlActionSceneRoutePlay;
                            if (item.CanFly)
                            {
                                item.Run();
                            }


                        }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 当 Enabled 属性改变时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        void _TimeTrackBar_EnabledChanged(object sender, EventArgs e)
        {
            // Disabling marks all four buttons Inactive, which makes every *ButtonEnable getter
            // return false, so MouseClick raises no button events and the glyphs are drawn grey.
            // Enabling resets minus, play and plus to Normal but leaves the stop button in
            // whatever state it had.
            if (this.Enabled == false)
            {
                this.m_stopSignState = ButtonState.Inactive;
                this.m_subtractionSignState = ButtonState.Inactive;
                this.m_playSignState = ButtonState.Inactive;
                this.m_plusSignState = ButtonState.Inactive;
            }
            else
            {
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_playSignState = ButtonState.Normal;
                this.m_plusSignState = ButtonState.Normal;
            }
            this.Invalidate();
        }

        // 当 Location 属性改变时
        void _TimeTrackBar_LocationChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// 当  SizeChanged属性改变时发生
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _TimeTrackBar_SizeChanged(object sender, EventArgs e)
        {
            // The time label is hidden when the control is 180 pixels wide or less. Its Y tracks
            // the stop button: the axis bottom is 15 + 10 = 25, the stop top is 25 + 7 = 32, so
            // the label sits at 36, the same Y the designer gave it.
            this.m_labelTimeDisplay.Visible = (this.Width > 180);
            Rectangle bounds = this.GetStopSignBounds();
            this.m_labelTimeDisplay.Location = new Point(this.m_labelTimeDisplay.Location.X, bounds.Y + 4);
            this.Invalidate();
        }


        #region 事件触发相关
        //播放按钮的点击事件
        internal event EventHandler PlayButtonClicked;

        //停止按钮的点击事件
        internal event EventHandler StopButtonClicked;

        //+按钮的点击事件
        internal event EventHandler PlusButtonClicked;

        // -按钮的点击事件
        internal event EventHandler SubtractionButtonClicked;

        //鼠标滚轮事件
        void _TrackBar_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative Delta (wheel turned toward the user) moves forward and a positive Delta
            // moves back, by 5% of MaxValue, or 15% with Ctrl held. The step is a share of
            // MaxValue, not of MaxValue - MinValue. The Value setter drops out-of-range results
            // instead of clamping them. For example, with MaxValue 100 and Value 97, one notch
            // forward gives 102, which is rejected, so the value stays at 97.
            if (this.Enabled)
            {
                double value;
                if (e.Delta < 0)
                {
                    value = this.MaxValue * 0.05;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        value = this.MaxValue * 0.15;
                    }
                    this.Value = this.Value + value;
                }
                else
                {
                    value = -this.MaxValue * 0.05;
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        value = -this.MaxValue * 0.15;
                    }
                    this.Value = this.Value + value;
                }

            }
        }

        //飞行管理对象
        private FlyManager m_currentFlyManager;
        /// <summary>
        /// Each assignment subscribes this control to the new manager's StatusChanged and
        /// PropertiesChanged events, and nothing here unsubscribes. The value must not be null,
        /// since the setter dereferences it immediately.
        /// </summary>
        internal FlyManager CurrentFlyManager
        {
            get { return m_currentFlyManager; }
            set
            {
                m_currentFlyManager = value;
                m_currentFlyManager.StatusChanged += new StatusChangedEventHandler(m_currentFlyManager_StatusChanged);
                m_currentFlyManager.PropertiesChanged += new PropertiesChangedEventHandler(m_currentFlyManager_PropertiesChanged);
            }
        }
        //飞行控制器的属性改变事件
        void m_currentFlyManager_PropertiesChanged(object sender, PropertiesChangedEventArgs e)
        {
            try
            {
                // On any PlayRateChanged notification, the manager's rate is set back to 1.0.
                if (e.EventType == FlyEventType.PlayRateChanged)
                {
                    this.CurrentFlyManager.PlayRate = 1.0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        //飞行控制器的状态改变事件
        void m_currentFlyManager_StatusChanged(object sender, StatusChangedEventArgs e)
        {
            try
            {
                // When the flight reaches STOPPED, the rate returns to 1.0, so the next run starts
                // at normal speed.
                if (e.CurrentStatus == FlyStatus.STOPPED)
                {
                    this.CurrentFlyManager.PlayRate = 1.0;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 变量及属性定义
        //时间轴上的刻度
        private List<int> m_valueMarksRound;
        /// <summary>
        /// A plain pass-through with no validation and no repaint.
        /// </summary>
        internal List<int> ValueMarksRound
        {
            get { return m_valueMarksRound; }
            set { m_valueMarksRound = value; }
        }
        /// <summary>
        /// Write-only. It forwards the rate to the fly manager, raises ValueChanged even though
        /// Value itself has not changed, and repaints so that the label's "X rate" suffix updates.
        /// The manager must already be assigned.
        /// </summary>
        internal double PlayRate
        {
            set
            {
                this.m_currentFlyManager.PlayRate = value;
                this.OnValueChanged();
                this.Invalidate();
            }
        }
        //时间轴的最值和当前值
        private double m_maxValue = 0;
        /// <summary>
        /// A new maximum below MinValue is ignored. ValueChanged fires only on a real change, but
        /// the control is always invalidated. The current Value is not re-clamped, so lowering the
        /// maximum below it leaves the thumb ratio above 1. ChangeValue writes m_maxValue directly
        /// and skips this setter and its event.
        /// </summary>
        internal double MaxValue
        {
            get { return this.m_maxValue; }
            set
            {
                if (this.m_maxValue != value)
                {
                    if (value >= m_minValue)
                    {
                        this.m_maxValue = value;
                        this.OnValueChanged();
                    }
                }
                this.Invalidate();
            }
        }

        private double m_minValue = 0;
        /// <summary>
        /// No checks, no event and no repaint. Callers should set it before MaxValue and Value,
        /// because both of their setters compare against it.
        /// </summary>
        internal double MinValue
        {
            get { return this.m_minValue; }
            set { this.m_minValue = value; }
        }




        private double m_value = 0;
        /// <summary>
        /// 滑块的当前值
        /// </summary>
        internal double Value
        {
            get { return this.m_value; }
            set
            {
                if (this.m_value != value)
                {
                    if (value >= m_minValue && value <= m_maxValue)
                    {
                        this.m_value = value;
                        this.OnValueChanged();
                    }
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// Raises ValueChanged with this control as sender and empty event data. Value, MaxValue
        /// and PlayRate all route through here.
        /// </summary>
        private void OnValueChanged()
        {
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// Hit-tests play, stop, plus and minus in that order. Each button needs to be enabled (not
        /// Inactive) and to have a subscriber. MouseClick comes after MouseDown and MouseUp, so a
        /// click on plus or minus has already changed the play rate in ChangeValue before
        /// PlusButtonClicked or SubtractionButtonClicked is raised.
        /// </summary>
        private void _TimeTrackBar_MouseClick(object sender, MouseEventArgs e)
        {
            Rectangle playSignBounds = this.GetPlaySignBounds();
            Rectangle stopSignBounds = this.GetStopSignBounds();
            Rectangle plusSignBounds = this.GetPlusSignBounds();
            Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();

            if (playSignBounds.Contains(e.Location) && this.PlayButtonEnable)
            {
                if (this.PlayButtonClicked != null)
                {
                    this.PlayButtonClicked(this, new EventArgs());
                    return;
                }
            }
            else if (stopSignBounds.Contains(e.Location) && this.StopButtonEnable)
            {
                if (this.StopButtonClicked != null)
                {
                    this.StopButtonClicked(this, new EventArgs());
                    return;
                }
            }
            else if (plusSignBounds.Contains(e.Location) && this.PlusButtonEnable)
            {
                if (this.PlusButtonClicked != null)
                {
                    this.PlusButtonClicked(this, new EventArgs());
                    return;
                }

            }
            else if (subtractionSignBounds.Contains(e.Location) && this.SubtractionButtonEnable)
            {
                if (this.SubtractionButtonClicked != null)
                {
                    this.SubtractionButtonClicked(this, new EventArgs());
                    return;
                }
            }
        }
        /// <summary>
        /// 当Value属性改变时发生
        /// </summary>
        internal event EventHandler ValueChanged;
        #endregion

        #region 鼠标响应事件

        /// <summary>
        /// 当鼠标离开时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void _TrackBar_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the control drops any hover or pressed look back to Normal while keeping
            // Inactive buttons disabled. The repeat timer is not touched here; MouseUp or a move
            // of more than 5 pixels in MouseMove stops it.
            if (this.Enabled)
            {
                this.m_thumbState = ButtonState.Normal;
                if (this.m_stopSignState != ButtonState.Inactive)
                {
                    this.m_stopSignState = ButtonState.Normal;
                }
                if (this.m_playSignState != ButtonState.Inactive)
                {
                    this.m_playSignState = ButtonState.Normal;
                }
                if (this.m_plusSignState != ButtonState.Inactive)
                {
                    this.m_plusSignState = ButtonState.Normal;
                }
                if (this.m_subtractionSignState != ButtonState.Inactive)
                {
                    this.m_subtractionSignState = ButtonState.Normal;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当鼠标进入时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void _TrackBar_MouseEnter(object sender, EventArgs e)
        {
            // Entering the control applies the same reset as leaving it, so no stale hover or
            // pressed state survives from an earlier visit.
            if (this.Enabled)
            {
                this.m_thumbState = ButtonState.Normal;
                if (this.m_plusSignState != ButtonState.Inactive)
                {
                    this.m_plusSignState = ButtonState.Normal;
                }
                if (this.m_subtractionSignState != ButtonState.Inactive)
                {
                    this.m_subtractionSignState = ButtonState.Normal;
                }
                if (this.m_stopSignState != ButtonState.Inactive)
                {
                    this.m_stopSignState = ButtonState.Normal;
                }
                if (m_playSignState != ButtonState.Inactive)
                {
                    this.m_playSignState = ButtonState.Normal;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当鼠标按下时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void _TrackBar_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit-test order matters. The thumb (axis top − 2, 15 pixels high) covers part of
            // the axis, so it is tested before the axis, and pressing the thumb starts a drag
            // instead of a jump. Plus, minus, thumb and axis presses take one step at once through
            // ChangeValue and then arm the repeat timer. Stop and play presses only show the
            // pressed look; their actions happen in MouseClick.
            if (this.Enabled)
            {
                Rectangle plusSignBounds = this.GetPlusSignBounds();
                Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                Rectangle thumbBounds = this.GetThumbBounds();
                Rectangle playSignBouds = GetPlaySignBounds();
                Rectangle axisBounds = this.GetAxisBounds();
                Rectangle stopSignbouds = this.GetStopSignBounds();

                // On plus, only the plus button shows Pushed and all the others return to Normal.
                // ChangeValue runs only when plus is not Inactive.
                if (plusSignBounds.Contains(e.Location))
                {
                    this.m_thumbState = ButtonState.Normal;
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Normal;
                    }
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Normal;
                    }
                    if (this.m_plusSignState != ButtonState.Inactive)
                    {
                        this.m_plusSignState = ButtonState.Pushed;
                        this.ChangeValue(e.Location);
                    }
                    if (this.m_subtractionSignState != ButtonState.Inactive)
                    {
                        this.m_subtractionSignState = ButtonState.Normal;
                    }
                    this.RegisterTimer(e.Location);
                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    this.m_thumbState = ButtonState.Normal;
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Normal;
                    }
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Normal;
                    }
                    if (this.m_plusSignState != ButtonState.Inactive)
                    {
                        this.m_plusSignState = ButtonState.Normal;
                    }
                    if (this.m_subtractionSignState != ButtonState.Inactive)
                    {
                        this.m_subtractionSignState = ButtonState.Pushed;
                        this.ChangeValue(e.Location);
                    }
                    this.RegisterTimer(e.Location);
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    // Flat is the hover or active look for the thumb.
                    this.m_thumbState = ButtonState.Flat;
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Normal;
                    }
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Normal;
                    }
                    if (this.m_plusSignState != ButtonState.Inactive)
                    {
                        this.m_plusSignState = ButtonState.Normal;
                    }
                    if (this.m_subtractionSignState != ButtonState.Inactive)
                    {
                        this.m_subtractionSignState = ButtonState.Normal;
                    }
                    // m_thumbing is set before ChangeValue, so ChangeValue skips its stepping
                    // logic and only repaints. From here on, MouseMove maps the cursor X to Value
                    // until MouseUp clears the flag.
                    this.m_thumbing = true;
                    //获得鼠标强制捕获。
                    this.Capture = true;
                    this.ChangeValue(e.Location);
                    this.RegisterTimer(e.Location);
                    // The current status is remembered before pausing so that MouseUp can resume
                    // only a flight that was actually playing. Pause followed by Update stops
                    // playback from moving the value while the user drags.
                    this.m_flyStatus = this.CurrentFlyManager.Status;
                    if (this.CurrentFlyManager.Status == FlyStatus.FLYING)
                    {
                        this.CurrentFlyManager.Pause();
                        this.CurrentFlyManager.Update();
                    }
                }
                else if (axisBounds.Contains(e.Location))
                {
                    // A press on the bare track pauses first, then ChangeValue moves the value
                    // toward the click by at most ten increments, and the timer repeats that every
                    // 100 ms while the button is held.
                    this.m_flyStatus = this.CurrentFlyManager.Status;
                    if (this.CurrentFlyManager.Status == FlyStatus.FLYING)
                    {
                        this.CurrentFlyManager.Pause();
                        this.CurrentFlyManager.Update();
                    }
                    this.ChangeValue(e.Location);
                    this.RegisterTimer(e.Location);
                }
                else if (stopSignbouds.Contains(e.Location))
                {
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Pushed;
                    }
                }
                else if (playSignBouds.Contains(e.Location))
                {
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Pushed;
                    }
                }
                this.Invalidate();
            }
        }
        /// <summary>
        /// The press point. Timer ticks replay it through ChangeValue, and MouseMove measures drift
        /// from it.
        /// </summary>
        private Point m_beforeLocation;
        /// <summary>
        /// Tick counter, reset on each registration. The first tick is skipped, so after the
        /// immediate step in MouseDown, auto-repeat starts on the second tick, about 200 ms later.
        /// </summary>
        private int m_flag;
        //注册定时器
        private void RegisterTimer(Point location)
        {
            // Any earlier timer is torn down first, so at most one repeat timer exists at a time.
            this.UnRegisterTimer();
            m_timer = new System.Windows.Forms.Timer();
            m_timer.Interval = 100;
            m_flag = 0;
            m_beforeLocation = location;
            m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
            m_timer.Start();
        }
        //执行定时器
        private void m_timer_Tick(object sender, EventArgs e)
        {
            // Skips only the first tick; every later tick repeats the step for the stored press
            // point.
            if (m_flag > 0)
            {
                this.ChangeValue(m_beforeLocation);
            }
            m_flag++;
        }
        //取消定时器
        private void UnRegisterTimer()
        {
            // Safe to call repeatedly: it does nothing once m_timer is null.
            if (this.m_timer != null)
            {
                this.m_timer.Stop();
                this.m_timer.Tick -= new System.EventHandler(this.m_timer_Tick);
                this.m_timer.Dispose();
                this.m_timer = null;
            }
        }

        /// <summary>
        /// 当鼠标抬起时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void _TrackBar_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores every non-Inactive button to Normal, stops the repeat timer and, if the
            // press paused a flight, resumes it once. Capture and m_thumbing are cleared even when
            // the control is disabled, so a drag cannot stay captured.
            if (this.Enabled)
            {
                this.m_thumbState = ButtonState.Normal;
                if (this.m_stopSignState != ButtonState.Inactive)
                {
                    this.m_stopSignState = ButtonState.Normal;
                }
                if (this.m_playSignState != ButtonState.Inactive)
                {
                    this.m_playSignState = ButtonState.Normal;
                }
                if (this.m_plusSignState != ButtonState.Inactive)
                {
                    this.m_plusSignState = ButtonState.Normal;
                }
                if (this.m_subtractionSignState != ButtonState.Inactive)
                {
                    this.m_subtractionSignState = ButtonState.Normal;
                }
                this.UnRegisterTimer();

                this.Invalidate();
                Rectangle thumbBounds = this.GetThumbBounds();
                if (this.m_flyStatus == FlyStatus.FLYING)
                {
                    // Before resuming, the progress-bar function id is passed to FunctionRun. Play
                    // and Update then restart the flight.
                    Application.ActiveApplication.UserInfoManage.FunctionRun(SuperMap.Desktop.FunctionID.SET_SCENEROUTECTRL_PROGRESSBAR);
                    this.CurrentFlyManager.Play();
                    this.CurrentFlyManager.Update();
                    // Set to PAUSED so that a second MouseUp without a new press does not call
                    // Play again.
                    this.m_flyStatus = FlyStatus.PAUSED;
                }
            }
            this.Capture = false;
            this.m_thumbing = false;
        }

        /// <summary>
        /// 改变值。
        /// </summary>
        /// <param name="location">位置</param>
        /// <remarks></remarks>
        private void ChangeValue(Point location)
        {
            // Holds the function id of whichever branch ran. It stays 0 during a thumb drag or a
            // press on the thumb, and is passed to both FunctionRun and the exception output.
            FunctionID id = 0;//数据统计
            try
            {
                // While the thumb is being dragged, MouseMove sets Value itself, so this method
                // only repaints.
                if (this.m_thumbing == false)
                {
                    Rectangle plusSignBounds = this.GetPlusSignBounds();
                    Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                    Rectangle thumbBounds = this.GetThumbBounds();
                    if (plusSignBounds.Contains(location))
                    {
                        id = SuperMap.Desktop.FunctionID.SET_SCENEROUTECTRL_ACCELERATE;
                        double plusValue = this.Value + this.Increment;
                        double plusRemainder = plusValue % this.Increment;
                        plusValue -= plusRemainder;
                        // Plus changes the play rate, not the value. The rate is rounded to one
                        // decimal: from 1 up to below 10 it rises by 1, below 1 it rises by 0.1,
                        // and at 10 or more it stays. The rounding absorbs float drift, so 0.9 +
                        // 0.1 ≈ 0.99999 is treated as 1.0 and the next press gives about 2.0.
                        if ((Math.Round(CurrentFlyManager.PlayRate, 1) >= 1) && (Math.Round(CurrentFlyManager.PlayRate, 1) < 10))
                        {
                            CurrentFlyManager.PlayRate += 1.0;
                        }
                        else if (Math.Round(CurrentFlyManager.PlayRate, 1) < 1)
                        {
                            CurrentFlyManager.PlayRate += 0.1;
                        }
                    }
                    else if (subtractionSignBounds.Contains(location))
                    {
                        id = SuperMap.Desktop.FunctionID.SET_SCENEROUTECTRL_SLOWDOWN;
                        double subtractionValue = this.Value - this.Increment;
                        double subtractionRemainder = subtractionValue % this.Increment;
                        subtractionValue += subtractionRemainder;
                        // Minus steps down by 1 while the rate is above 1, then by 0.1 while the
                        // rounded rate is above 0.1. For example, 3 → 2 → 1 → 0.9 … 0.2 → 0.1,
                        // after which it stays at 0.1.
                        if (CurrentFlyManager.PlayRate > 1)
                        {
                            CurrentFlyManager.PlayRate -= 1.0;
                        }
                        else if (Math.Round(CurrentFlyManager.PlayRate, 1) > 0.1)
                        {
                            CurrentFlyManager.PlayRate -= 0.1;
                        }
                    }
                    else if (!thumbBounds.Contains(location))
                    {
                        // A press on the track maps X linearly into MinValue..MaxValue. For a
                        // 306-pixel-wide control the value area starts at 15 and is 275 wide, so
                        // with range 0..100 a click at X = 152 gives (152 − 15) / 275 × 100 ≈
                        // 49.8.
                        Rectangle valueAreaBounds = this.GetValueAreaBounds();


                        double resultValue = (this.m_minValue + (((double)(((double)(location.X - valueAreaBounds.Left)) / ((double)valueAreaBounds.Width))) * (this.m_maxValue - this.m_minValue)));
                        double clickValue = resultValue;
                        // The move is capped at ten increments per call and never passes the click
                        // or the range end. With Value 20 and Increment 1, the click above gives
                        // 30, then 40 on a repeat tick, then 49.8. At that point the thumb covers
                        // the cursor, so the thumb test above stops further moves.
                        if (location.X > thumbBounds.Right)
                        {
                            double nextValue = this.Value + (this.Increment * 10);
                            nextValue = (nextValue < clickValue) ? nextValue : clickValue;
                            this.Value = (nextValue < this.MaxValue) ? nextValue : this.MaxValue;
                        }
                        else
                        {
                            double previousValue = this.Value - (this.Increment * 10);
                            previousValue = (previousValue > clickValue) ? previousValue : clickValue;
                            this.Value = (previousValue > this.MinValue) ? previousValue : this.MinValue;
                        }
                    }
                    // After any change, the manager is updated and the timeline maximum is
                    // reloaded from the route Duration. This write bypasses the MaxValue setter,
                    // so it raises no event and skips the MinValue check.
                    CurrentFlyManager.Update();
                    this.m_maxValue = CurrentFlyManager.Duration;
                }
                this.Invalidate();
                // Called with every outcome, including id 0 when no button branch ran.
                Application.ActiveApplication.UserInfoManage.FunctionRun(id);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, this one sends the exception object itself together
                // with the function id to the output.
                Application.ActiveApplication.Output.Output(ex, InfoType.Exception, id);
            }
        }
        /// <summary>
        /// 当鼠标移动时发生。
        /// </summary>
        /// <param name="sender">触发该事件的对象。</param>
        /// <param name="e">包含事件数据的 System.EventArgs。</param>
        private void _TrackBar_MouseMove(object sender, MouseEventArgs e)
        {
            // While the flight is STOPPED, the method returns before both hover feedback and thumb
            // dragging, and also before the timer-drift check at the end. When the control is
            // disabled, only the drift check runs.
            if (this.Enabled)
            {
                Rectangle plusSignBounds = this.GetPlusSignBounds();
                Rectangle subtractionSignBounds = this.GetSubtractionSignBounds();
                Rectangle thumbBounds = this.GetThumbBounds();
                Rectangle playSignBounds = this.GetPlaySignBounds();
                Rectangle stopSignBounds = this.GetStopSignBounds();


                // 播放器状态为停止时，时间轴的按钮逻辑
                if (CurrentFlyManager.Status == FlyStatus.STOPPED)
                {
                    return;
                }

                //当点击时的相应处理
                if (this.m_thumbing == true)
                {
                    // The cursor X is clamped to the value area before mapping, so the result
                    // always lies within MinValue..MaxValue and the Value setter accepts it. For a
                    // 306-pixel-wide control, any X of 290 or more gives MaxValue.
                    Rectangle valueAreaBounds = this.GetValueAreaBounds();
                    Point point = new Point(e.X, e.Y);
                    if (point.X > valueAreaBounds.Right)
                    {
                        point.X = valueAreaBounds.Right;
                    }
                    else if (point.X < valueAreaBounds.Left)
                    {
                        point.X = valueAreaBounds.Left;
                    }

                    double value = this.m_minValue + (((double)(point.X - valueAreaBounds.Left) / (double)valueAreaBounds.Width) * (this.m_maxValue - this.m_minValue));
                    Value = value;
                }
                //当在按钮附近滑动时改变按钮形状
                else if (plusSignBounds.Contains(e.Location))
                {
                    // Hover feedback: the button under the cursor is drawn Flat (hot). Play and
                    // stop keep an Inactive state, and the final branch returns everything to
                    // Normal when the cursor is over none of them.
                    this.m_plusSignState = ButtonState.Flat;
                }
                else if (subtractionSignBounds.Contains(e.Location))
                {
                    this.m_subtractionSignState = ButtonState.Flat;
                }
                else if (thumbBounds.Contains(e.Location))
                {
                    this.m_thumbState = ButtonState.Flat;
                }
                else if (playSignBounds.Contains(e.Location))
                {
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Flat;
                    }
                }
                else if (stopSignBounds.Contains(e.Location))
                {
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Flat;
                    }
                }
                else
                {
                    if (this.m_stopSignState != ButtonState.Inactive)
                    {
                        this.m_stopSignState = ButtonState.Normal;
                    }
                    if (this.m_playSignState != ButtonState.Inactive)
                    {
                        this.m_playSignState = ButtonState.Normal;
                    }
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_thumbState = ButtonState.Normal;
                }
                this.Invalidate();
            }
            //如果长时间移动，则取消定时器
            Point tempLocation = e.Location;
            // Moving more than 5 pixels from the press point on either axis stops the auto-repeat.
            // A held press therefore repeats only while the cursor stays near where it went down.
            if (Math.Abs(tempLocation.X - this.m_beforeLocation.X) > 5 || Math.Abs(e.Location.Y - this.m_beforeLocation.Y) > 5)
            {
                this.UnRegisterTimer();
            }
        }
        #endregion

        #region r开关符号相关定义
        //步长
        private double m_increment = 1;
        /// <summary>
        /// Only positive steps are accepted; zero or negative values leave the old increment. The
        /// track jump in ChangeValue uses ten times this value.
        /// </summary>
        internal double Increment
        {
            get
            {
                return this.m_increment;
            }
            set
            {
                if (value > 0)
                {
                    this.m_increment = value;
                }
            }
        }

        // 格式化事件字符串
        private String GetTimeFormat(double doubleTime)
        {
            // 如果转换出错，则返回00:00
            String strTime = "00:00";

            try
            {
                // 先转成整数
                int _time = Convert.ToInt32(doubleTime);

                if (_time > 0)
                {
                    // 秒
                    int _sec = _time % 60;

                    // 分
                    int _minute = _time / 60;

                    int _min = 0;
                    int _hour = 0;
                    if (_minute > 0)
                    {
                        _min = _minute % 60;
                        _hour = _minute / 60;
                    }

                    // 小时
                    if (_hour > 0)
                    {
                        strTime = String.Format("{0}:{1:D2}:{2:D2}", _hour, _min, _sec);
                    }
                    else
                    {
                        strTime = String.Format("{0:D2}:{1:D2}", _min, _sec);
                    }
                }
            }
            catch
            {
            }

            return strTime;

        }

        /// <summary>
        /// Marks each non-excluded stop of the current route with a 3-pixel tick rising from 2
        /// pixels above the axis. A rotation stop with a positive RotationDuration adds a blue span
        /// from its start time to start + duration, and a wait stop with a positive WaitTime adds a
        /// red span. Both spans are drawn 7 pixels below the tick base. Stop times come from
        /// _RealspaceToolkit.GetStopTime and are mapped with ValueToPixel.
        /// </summary>
        public void DrawStopMarks(Graphics graphics)
        {
            Rectangle bounds;

            int wayPointMarkHeight = 7;

            bounds = this.GetAxisBounds();
            int tickStart = bounds.Top - 2;

            bounds = this.GetAxisBounds();
            int x = bounds.X;

            // Starting 40 pixels left of the axis guarantees that the first labelled stop at or
            // after MinValue passes the 40-pixel spacing test below.
            int lastWayPointX = GetAxisBounds().X - 40;
            if (this.CurrentFlyManager != null)
            {
                SuperMap.Realspace.Route route = this.CurrentFlyManager.Routes.CurrentRoute;
                if (route != null && route.Stops.Count > 0)
                {
                    for (int i = 0; i < route.Stops.Count; i++)
                    {
                        RouteStop stop = route.Stops[i];
                        if (!stop.IsExcluded)
                        {
                            Pen pen = new Pen(System.Drawing.Color.FromArgb(200, 180, 180));

                            double time = _RealspaceToolkit.GetStopTime(this.CurrentFlyManager.Routes.CurrentRoute, stop);

                            int pixelWayPinMark = ValueToPixel(time);
                            Point tickStartPoint = new Point(pixelWayPinMark, tickStart);
                            Point tickEndPoint = new Point(pixelWayPinMark, tickStart - 3);
                            if (stop.Mode == StopMode.ROTATION && stop.RotationDuration > 0)
                            {
                                int pixelRadio = ValueToPixel(time + stop.RotationDuration);
                                pen = new Pen(Color.Blue);
                                if (pixelRadio > 0)
                                {
                                    graphics.DrawLine(pen, tickStartPoint.X, tickStart + wayPointMarkHeight, pixelRadio, tickStart + wayPointMarkHeight);
                                }
                            }
                            else if (stop.Mode == StopMode.WAIT && stop.WaitTime > 0)
                            {
                                int waitTimePixel = ValueToPixel(time + stop.WaitTime);
                                pen = new Pen(Color.Red);
                                if (waitTimePixel > 0)
                                {
                                    graphics.DrawLine(pen, tickStartPoint.X, tickStart + wayPointMarkHeight, waitTimePixel, tickStart + wayPointMarkHeight);
                                }
                            }
                            // A name is drawn only when its tick is at least 40 pixels right of
                            // the last labelled tick, which keeps labels from overlapping. Names
                            // longer than 6 characters are shortened to the first character, "..",
                            // and the last two, so "Station12" becomes "S..12".
                            if (pixelWayPinMark - lastWayPointX >= 40)
                            {

                                string wayPointName = stop.Name;
                                if (stop.Name.Length > 6)
                                {
                                    wayPointName = stop.Name.Substring(0, 1) + ".." + stop.Name.Substring(stop.Name.Length - 2, 2);
                                }
                                SolidBrush solidFontBrush = new SolidBrush(Color.FromArgb(100, 100, 100));
                                pen = new Pen(Color.FromArgb(100, 100, 100));

                                graphics.DrawString(wayPointName, new Font(this.Font.FontFamily, 9), solidFontBrush, pixelWayPinMark - 15, tickStart - 18);
                                lastWayPointX = tickStartPoint.X;
                            }
                            // The tick uses whichever pen was chosen last: grey when a label was
                            // drawn, otherwise blue for a rotation span, red for a wait span, or
                            // the pale default.
                            graphics.DrawLine(pen, tickStartPoint, tickEndPoint);
                            pen.Dispose();
                            int ax = tickStartPoint.X;
                        }
                    }
                }
            }
        }
        //将时间值转换为坐标
        private int ValueToPixel(double value)
        {
            int x = 0;


            Rectangle bounds = this.GetValueAreaBounds();
            int width = bounds.Width;
            double valueRadio = 0;
            if (m_maxValue - m_minValue != 0)
            {
                valueRadio = 1.0 * (value - m_minValue) / (m_maxValue - m_minValue);
            }
            x = (int)(bounds.Left + width * valueRadio);
            return x;
        }


        /// <summary>
        /// Button states drive both colour and behaviour: Inactive means disabled, Normal is idle,
        /// Flat is hover, and Pushed is pressed. The *ButtonEnable properties test only for
        /// Inactive.
        /// </summary>
        private ButtonState m_subtractionSignState;// -按钮的状态
        private ButtonState m_plusSignState;        // +按钮的状态
        private ButtonState m_playSignState;         //播放按钮的状态
        /// <summary>
        /// Selects which glyph DrawPlaySign draws: a triangle when false, two pause bars when true.
        /// Only the owner changes it, through IsPlay.
        /// </summary>
        private bool m_isPlay;                       //播放按钮是否处于播放状态
        /// <summary>
        /// 停止按扭的状态
        /// </summary>
        private ButtonState m_stopSignState = ButtonState.Inactive;

        /// <summary>
        /// True from a press on the thumb until MouseUp. It switches MouseMove into drag mode and
        /// makes ChangeValue skip stepping.
        /// </summary>
        private bool m_thumbing;
        private ButtonState m_thumbState = ButtonState.Normal;

        /// <summary>
        /// The auto-repeat timer, or null when none is running. RegisterTimer and UnRegisterTimer
        /// own its lifetime.
        /// </summary>
        private System.Windows.Forms.Timer m_timer;

        #endregion

        #region 绘制控件相关
        /// <summary>
        /// 获取绘制尺寸大小。
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // The control reports this 150×20 size as its preferred size for any proposed
                // size. The designer's MinimumSize of 200 pixels width still limits real layouts.
                return new Size(150, 20);
            }
        }

        /// <summary>
        /// 获取大小的范围。
        /// </summary>
        /// <param name="proposedSize">大小。</param>
        /// <returns>大小的范围。</returns>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return this.DefaultSize;
        }
        /// <summary>
        /// 绘制控件的背景
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }



        // 减号按钮的区域
        private Rectangle GetSubtractionSignBounds()
        {
            // An 18-pixel circle 8 pixels left of play. It sits one pixel lower than the 20-pixel
            // stop and play circles so that the centres line up.
            int width = 18;
            int height = 18;
            Point point = new Point();
            Rectangle bounds = GetPlaySignBounds();
            point.X = bounds.Left - width - 8;
            point.Y = GetStopSignBounds().Top + 1;
            return new Rectangle(point.X, point.Y, width, height);
        }

        //加号按钮的区域
        private Rectangle GetPlusSignBounds()
        {
            // Mirror of the minus placement: 8 pixels right of the stop button, also one pixel
            // lower.
            int height = 18;
            int width = 18;
            Point point = new Point();
            Rectangle bounds = this.GetStopSignBounds();
            point.X = bounds.Right + 8;
            point.Y = GetStopSignBounds().Top + 1;
            return new Rectangle(point.X, point.Y, width, height);
        }
        //播放键的区域
        private Rectangle GetPlaySignBounds()
        {
            // The same 20-pixel size and top as stop, placed 8 pixels to its left.
            int height = 20;
            int width = 20;
            Point point = new Point();
            Rectangle bounds = this.GetStopSignBounds();
            point.X = bounds.Left - width - 8;
            point.Y = GetStopSignBounds().Top;
            return new Rectangle(point.X, point.Y, width, height);
        }
        //停止键的区域
        private Rectangle GetStopSignBounds()
        {
            // Every other button is laid out relative to this one. For a 306-pixel-wide control it
            // sits at X = 153 + 30 = 183 and Y = 32, which puts play at 155, minus at 129 and plus
            // at 211. Below 240 pixels wide the group is anchored 60 pixels from the right edge.
            int height = 20;
            int width = 20;
            Point point = new Point();
            // 当宽度小于240的时候表示按钮在右部
            if (this.Width < 240)
            {
                Rectangle bounds = this.ClientRectangle;
                point.X = bounds.Right - 60;
                Rectangle axisBounds = this.GetAxisBounds();
                point.Y = axisBounds.Bottom + 7;
            }
            else
            {
                Rectangle bounds = this.ClientRectangle;
                point.X = (bounds.Left + (base.ClientRectangle.Width / 2)) + 30;
                point.Y = this.GetAxisBounds().Bottom + 7;
            }
            return new Rectangle(point.X, point.Y, width, height);
        }

        /// <summary>
        /// 绘制背景
        /// </summary>
        /// <param name="graphics">画布。</param>
        /// <param name="rect">区域。</param>
        private void DrawBackground(System.Drawing.Graphics graphics, System.Drawing.Rectangle rect, System.Drawing.Color color)
        {
            // Fills the rectangle with a solid colour and disposes the brush right away.
            System.Drawing.SolidBrush backgroundBrush = new System.Drawing.SolidBrush(color);

            graphics.FillRectangle(backgroundBrush, rect);
            backgroundBrush.Dispose();
        }

        /// <summary>
        /// 绘制边框。
        /// </summary>
        /// <param name="graphics">画布。</param>
        /// <param name="rect">区域。</param>
        private void DrawBorder(System.Drawing.Graphics graphics, System.Drawing.Rectangle rect)
        {
            // Draws a raised two-ring 3D frame: highlight on the top and left, dark on the bottom
            // and right. The outer dark edge lies on rect.Right and rect.Bottom, one pixel outside
            // the rectangle, which is why OnPaint passes the client size minus 1.
            System.Drawing.Pen highlightPen = new System.Drawing.Pen(System.Drawing.SystemColors.ButtonHighlight);
            System.Drawing.Pen darkPen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDark);
            System.Drawing.Pen darkDarkPen = new System.Drawing.Pen(System.Drawing.SystemColors.ControlDarkDark);

            System.Drawing.Point[] points = new System.Drawing.Point[3];


            //外层边框
            points[0] = new System.Drawing.Point(rect.X, rect.Bottom - 1);
            points[1] = new System.Drawing.Point(rect.X, rect.Y);
            points[2] = new System.Drawing.Point(rect.Right - 1, rect.Y);
            graphics.DrawLines(highlightPen, points);

            points[0] = new System.Drawing.Point(rect.Right, rect.Y);
            points[1] = new System.Drawing.Point(rect.Right, rect.Bottom);
            points[2] = new System.Drawing.Point(rect.X, rect.Bottom);
            graphics.DrawLines(darkDarkPen, points);


            //里层边框
            points[0] = new System.Drawing.Point(rect.X + 1, rect.Bottom - 2);
            points[1] = new System.Drawing.Point(rect.X + 1, rect.Y + 1);
            points[2] = new System.Drawing.Point(rect.Right - 2, rect.Y + 1);
            graphics.DrawLines(highlightPen, points);

            points[0] = new System.Drawing.Point(rect.Right - 1, rect.Y + 1);
            points[1] = new System.Drawing.Point(rect.Right - 1, rect.Bottom - 1);
            points[2] = new System.Drawing.Point(rect.X + 1, rect.Bottom - 1);
            graphics.DrawLines(darkPen, points);

            highlightPen.Dispose();
            darkPen.Dispose();
            darkDarkPen.Dispose();
        }

        // 减号按钮是否可用
        internal bool SubtractionButtonEnable
        {
            get
            {
                // Setting true always resets the button to Normal, discarding any hover or pressed
                // look; setting false makes it Inactive.
                return (this.m_subtractionSignState != ButtonState.Inactive);
            }
            set
            {
                if (value)
                {
                    this.m_subtractionSignState = ButtonState.Normal;
                    return;
                }
                this.m_subtractionSignState = ButtonState.Inactive;
            }
        }
        //绘制减号按钮
        private void DrawSubtractionSign(System.Drawing.Graphics graphics)
        {
            // A gradient circle coloured by state, holding two left-pointing triangles. For the
            // 18-pixel circle the triangle runs from left+3 to left+8, with its base from top+4 to
            // top+14. The offset 8 − 3 + 1 = 6 places the second triangle at left+9..left+14.
            Rectangle bounds = this.GetSubtractionSignBounds();
            Color colorStart = this.GetBackColorStart(this.m_subtractionSignState);
            Color colorEnd = this.GetBackColorEnd(this.m_subtractionSignState);
            LinearGradientBrush brush = new LinearGradientBrush(bounds, colorStart, colorEnd, 90.0f);
            graphics.FillEllipse(brush, bounds);

            Color borderColor = this.GetBorderColor(this.m_subtractionSignState);
            Pen borderPen = new Pen(borderColor);
            graphics.DrawEllipse(borderPen, bounds);
            borderPen.Dispose();

            Point[] points = new Point[3];
            points[0] = new Point(bounds.Left + 3, bounds.Top + bounds.Height / 2);
            points[1] = new Point(bounds.Right - bounds.Width / 2 - 1, (int)(points[0].Y + 2 - System.Math.Sqrt(3.0) * (bounds.Height - 4) / 4.0));
            points[2] = new Point(bounds.Right - bounds.Width / 2 - 1, (int)(points[0].Y - 1 + System.Math.Sqrt(3.0) * (bounds.Height - 4) / 4.0));
            // 绘制不可用的按钮
            brush = new LinearGradientBrush(bounds, Color.FromArgb(160, 160, 160), Color.Gray, 90.0f);

            //绘制可用的按钮
            if (this.SubtractionButtonEnable)
            {
                Color selectedColor = Color.FromArgb(79, 139, 197);
                brush = new LinearGradientBrush(bounds, selectedColor, selectedColor, 90.0f);
            }
            graphics.FillPolygon(brush, points);

            int offSet = points[1].X - points[0].X + 1;
            points[0].X = points[0].X + offSet;
            points[1].X = points[1].X + offSet;
            points[2].X = points[2].X + offSet;
            graphics.FillPolygon(brush, points);
            brush.Dispose();
        }

        // 加号按钮是否可用
        internal bool PlusButtonEnable
        {

            get
            {
                return (this.m_plusSignState != ButtonState.Inactive);
            }
            set
            {
                if (value)
                {
                    this.m_plusSignState = ButtonState.Normal;
                    return;
                }
                this.m_plusSignState = ButtonState.Inactive;
            }
        }
        /// <summary>
        /// 绘制加号按钮
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawPlusSign(System.Drawing.Graphics graphics)
        {
            // Mirror of the minus glyph with right-pointing triangles. The tip is at left+16 and
            // the base at left+11, and the offset 16 − 11 + 1 = 6 draws the second triangle 6
            // pixels to the left.
            Rectangle bounds = this.GetPlusSignBounds();

            Color colorStart = this.GetBackColorStart(this.m_plusSignState);
            Color colorEnd = this.GetBackColorEnd(this.m_plusSignState);
            LinearGradientBrush brush = new LinearGradientBrush(bounds, colorStart, colorEnd, 90.0f);

            graphics.FillEllipse(brush, bounds);

            Color borderColor = this.GetBorderColor(this.m_plusSignState);

            Pen borderPen = new Pen(borderColor);
            graphics.DrawEllipse(borderPen, bounds);
            borderPen.Dispose();

            Point[] points = new Point[3];
            points[0] = new Point(bounds.Right - 2, bounds.Top + bounds.Height / 2);
            points[1] = new Point(bounds.Left + bounds.Width / 2 + 2, (int)(points[0].Y + 2 - System.Math.Sqrt(3.0) * (bounds.Height - 4) / 4.0));
            points[2] = new Point(bounds.Left + bounds.Width / 2 + 2, (int)(points[0].Y - 1 + System.Math.Sqrt(3.0) * (bounds.Height - 4) / 4.0));
            //绘制不可用的按钮
            brush = new LinearGradientBrush(bounds, Color.FromArgb(160, 160, 160), Color.Gray, 90.0f);
            if (this.PlusButtonEnable)
            {
                //绘制可用的按钮
                Color selectedColor = Color.FromArgb(79, 139, 197);

                brush = new LinearGradientBrush(bounds, selectedColor, selectedColor, 90.0f);
            }
            graphics.FillPolygon(brush, points);


            int offSet = points[0].X - points[1].X + 1;
            points[0].X = points[0].X - offSet;
            points[1].X = points[1].X - offSet;
            points[2].X = points[2].X - offSet;
            graphics.FillPolygon(brush, points);
            brush.Dispose();
        }
        // 播放按钮是否可用
        internal bool PlayButtonEnable
        {

            get
            {
                return (this.m_playSignState != ButtonState.Inactive);
            }
            set
            {
                if (value)
                {
                    this.m_playSignState = ButtonState.Normal;
                    return;
                }
                this.m_playSignState = ButtonState.Inactive;
            }
        }

        /// <summary>
        /// 播放按钮是否是处于暂停状态
        /// </summary>
        internal bool IsPlay
        {
            get
            {
                return this.m_isPlay;
            }
            set
            {
                this.m_isPlay = value;
            }
        }
        /// <summary>
        ///  绘制播放按钮
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawPlaySign(System.Drawing.Graphics graphics)
        {
            // Draws the play button as a gradient circle. When IsPlay is false it holds a
            // triangle: for a 20-pixel circle the tip is at (left+16, top+10) and the base runs at
            // left+8 from top+5 to top+15. When IsPlay is true it holds two 3-pixel pause bars at
            // left+8 and left+13. Drawing errors are written to the application output.
            try
            {
                Rectangle bounds = this.GetPlaySignBounds();
                Color colorStart = this.GetBackColorStart(this.m_playSignState);
                Color colorEnd = this.GetBackColorEnd(this.m_playSignState);
                LinearGradientBrush brush = new LinearGradientBrush(bounds, colorStart, colorEnd, 90.0f);
                graphics.FillEllipse(brush, bounds);

                Color borderColor = this.GetBorderColor(this.m_playSignState);
                Pen borderPen = new Pen(borderColor);
                graphics.DrawEllipse(borderPen, bounds);
                borderPen.Dispose();
                //绘制不可用的按钮
                Color color = Color.FromArgb(160, 160, 160);
                //绘制可用的按钮
                if (this.PlayButtonEnable)
                {
                    color = Color.FromArgb(79, 139, 197);
                }
                //当播放按钮为播放状态时，绘制三角形
                if (!this.IsPlay)
                {
                    Point playSignCenter = new Point(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2);
                    Point[] points = new Point[3];
                    points[0] = new Point(playSignCenter.X + bounds.Width / 4 + 1, playSignCenter.Y);
                    points[1] = new Point(playSignCenter.X - bounds.Width / 4 + 3, playSignCenter.Y - bounds.Height / 4);
                    points[2] = new Point(playSignCenter.X - bounds.Width / 4 + 3, playSignCenter.Y + bounds.Height / 4);

                    if (this.PlayButtonEnable)
                    {
                        brush = new LinearGradientBrush(bounds, color, color, 90.0f);
                    }
                    else
                    {
                        brush = new LinearGradientBrush(bounds, color, color, 90.0f);
                    }
                    graphics.FillPolygon(brush, points);
                }
                //当播放按扭为暂停状态时绘制  ||
                else
                {

                    brush = new LinearGradientBrush(bounds, color, color, 90.0f);
                    borderPen = new Pen(brush, 3f);
                    Point point = new Point(bounds.Left + bounds.Width / 2 - 2, bounds.Top + 7);
                    Point yPoint = new Point(bounds.Left + bounds.Width / 2 - 2, bounds.Bottom - 5);
                    graphics.DrawLine(borderPen, point, yPoint);
                    graphics.DrawLine(borderPen, point.X + 5, point.Y, yPoint.X + 5, yPoint.Y);
                }
                borderPen.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        // 停止按钮是否可用
        internal bool StopButtonEnable
        {

            get
            {
                return (this.m_stopSignState != ButtonState.Inactive);
            }
            set
            {
                if (value)
                {
                    this.m_stopSignState = ButtonState.Normal;
                    return;
                }
                this.m_stopSignState = ButtonState.Inactive;
            }
        }
        /// <summary>
        /// 绘制停止按扭
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawStopSign(System.Drawing.Graphics graphics)
        {
            Rectangle bounds = this.GetStopSignBounds();
            Color colorStart = this.GetBackColorStart(this.m_stopSignState);
            Color colorEnd = this.GetBackColorEnd(this.m_stopSignState);
            LinearGradientBrush brush = new LinearGradientBrush(bounds, colorStart, colorEnd, 90.0f);
            graphics.FillEllipse(brush, bounds);

            Color borderColor = this.GetBorderColor(this.m_stopSignState);
            Pen borderPen = new Pen(borderColor);
            graphics.DrawEllipse(borderPen, bounds);
            borderPen.Dispose();

            // Centres a 7×7 square (20 / 2 − 3) in the 20-pixel stop circle, at left+7 and top+7.
            int width = bounds.Width / 2 - 3;
            int height = bounds.Height / 2 - 3;
            int left = bounds.Left + bounds.Width / 2 - width / 2;
            int top = bounds.Top + bounds.Height / 2 - height / 2;
            Rectangle rectangle = new Rectangle(left, top, width, height);
            //绘制不可用的按钮
            Color color = Color.FromArgb(160, 160, 160);
            brush = new LinearGradientBrush(bounds, color, color, 90.0f);
            if (this.StopButtonEnable)
            {
                //绘制可用的按钮
                color = Color.FromArgb(79, 139, 197);
                brush = new LinearGradientBrush(bounds, color, color, 90.0f);
            }
            graphics.FillRectangle(brush, rectangle);
            borderPen.Dispose();
        }

        /// <summary>
        /// 获取坐标轴的区域。
        /// </summary>
        /// <returns>坐标轴的区域。</returns>
        private Rectangle GetAxisBounds()
        {
            // The axis band leaves 10 pixels on each side, starts 15 pixels from the top and is 10
            // pixels high. Button, thumb, label and stop-mark positions are all derived from it.
            int width = base.ClientRectangle.Width - 20;//滑块左右侧空余量
            return new Rectangle(base.ClientRectangle.Left + 10,
               base.ClientRectangle.Top + 15,
               width,
               10);
        }

        /// <summary>
        /// 绘制坐标轴。
        /// </summary>
        /// <param name="graphics">画布。</param>
        private void DrawAxis(System.Drawing.Graphics graphics)
        {
            //添加边框,偏移上下来
            Rectangle r = this.GetAxisBounds();
            Pen border = new Pen(Color.White);

            graphics.DrawLine(border, new Point(r.Left, r.Top + r.Height / 2 + 1), new Point(r.Right - 2, r.Top + r.Height / 2 + 1));
            border = new Pen(Color.FromArgb(180, 180, 180), 1);
            graphics.DrawLine(border, new Point(r.Left, r.Top + r.Height / 2 - 2), new Point(r.Right - 2, r.Top + r.Height / 2 - 2));
            border.Dispose();

            //线段长度根据时间变化
            int pos = this.GetThumbBounds().Left;
            border = new Pen(Color.Orange, 4.0f);
            graphics.DrawLine(border, new Point(r.Left, r.Top + r.Height / 2), new Point(pos, r.Top + r.Height / 2));
            border = new Pen(Color.FromArgb(240, 240, 160), 1.0f);
            graphics.DrawLine(border, new Point(r.Left, r.Top + r.Height / 2 - 1), new Point(pos, r.Top + r.Height / 2 - 1));
            border = new Pen(Color.FromArgb(240, 240, 240), 1.0f);
            graphics.DrawLine(border, new Point(pos, r.Top + r.Height / 2), new Point(r.Right, r.Top + r.Height / 2));

            border.Dispose();
        }

        /// <summary>
        /// Top colour of a button gradient. It uses the theme's control renderer when an inner-area
        /// style is set, otherwise a renderer built from the system Control colour. The default is
        /// ButtonColor1, replaced by the disabled, pressed or hot colour for Inactive, Pushed or
        /// Flat.
        /// </summary>
        public Color GetBackColorStart(ButtonState state)
        {
            UIControlRenderer renderer = null;
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
            {
                renderer = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
            }
            else
            {
                renderer = new UIControlRenderer(SystemColors.Control);
            }
            Color result = renderer.ButtonColor1;

            if (renderer != null)
            {
                if (state == ButtonState.Inactive)
                {
                    result = renderer.DisabledBackgroundColor;
                }
                else if (state == ButtonState.Pushed)
                {
                    result = renderer.ButtonPressed1;
                }
                else if (state == ButtonState.Flat)
                {
                    result = renderer.ButtonHot1;
                }
            }

            return result;
        }

        /// <summary>
        /// Bottom colour of the same gradient (brushes use a 90° angle, so the colours run top to
        /// bottom). It follows the same state rules with the ButtonColor4 family and falls back to
        /// ControlDark.
        /// </summary>
        public Color GetBackColorEnd(ButtonState state)
        {
            UIControlRenderer renderer = null;
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
            {
                renderer = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
            }
            else
            {
                renderer = new UIControlRenderer(SystemColors.ControlDark);
            }
            Color result = renderer.ButtonColor4;

            if (renderer != null)
            {
                if (state == ButtonState.Inactive)
                {
                    result = renderer.DisabledBackgroundColor;
                }
                else if (state == ButtonState.Pushed)
                {
                    result = renderer.ButtonPressed4;
                }
                else if (state == ButtonState.Flat)
                {
                    result = renderer.ButtonHot4;
                }
            }

            return result;
        }

        /// <summary>
        /// Circle outline colour, chosen by the same renderer and state rules, with ControlDarkDark
        /// as the fallback base.
        /// </summary>
        public Color GetBorderColor(ButtonState state)
        {
            UIControlRenderer renderer = null;
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
            {
                renderer = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
            }
            else
            {
                renderer = new UIControlRenderer(SystemColors.ControlDarkDark);
            }
            Color result = renderer.BorderColor;

            if (renderer != null)
            {
                if (state == ButtonState.Inactive)
                {
                    result = renderer.BorderDisabledColor;
                }
                else if (state == ButtonState.Pushed)
                {
                    result = renderer.BorderPressedColor1;
                }
                else if (state == ButtonState.Flat)
                {
                    result = renderer.BorderHotColor;
                }
            }

            return result;
        }

        /// <summary>
        /// Converts a ButtonState into the theme renderer's hot, pressed and disabled flags. It
        /// reads the main form's theme, not CommonToolkit.
        /// </summary>
        internal void DrawButtonBackground(Graphics graphics, Rectangle bounds, ButtonState state)
        {
            Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.ControlRenderer.DrawButtonBackground(graphics, bounds, state == ButtonState.Flat, state == ButtonState.Pushed, state == ButtonState.Inactive);
        }

        /// <summary>
        /// Static form of the same state-to-flags conversion. It is used for the themed thumb and
        /// for the whole themed background.
        /// </summary>
        public static void DrawButton(Graphics graphics, Rectangle bounds, ButtonState state)
        {
            Application.ActiveApplication.MainForm.ThemeStyle.PanelStyle.ControlRenderer.DrawButton(graphics, bounds, state == ButtonState.Flat, state == ButtonState.Pushed, state == ButtonState.Inactive);
        }

        /// <summary>
        /// 绘制事件 包括初始的值 和当前的值
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Rectangle GetValueAreaBounds()
        {
            // The range of X that values map onto. For a 306-pixel-wide control the axis is
            // 10..296 (286 wide), so the value area starts at 15 and is 275 wide, ending at 290.
            Rectangle axisBounds = this.GetAxisBounds();
            Rectangle rect = new Rectangle(axisBounds.Left + (this.m_thumbWidth / 2), axisBounds.Top, axisBounds.Width - this.m_thumbWidth, axisBounds.Height);

            return rect;
        }
        /// <summary>
        /// The thumb is centred on the value's X and spans from 2 pixels above the axis top to 3
        /// pixels below its bottom. For example, Value 50 in 0..100 with the 275-pixel area gives a
        /// centre of 152 and a rectangle of 147, 13, 11, 15. A zero range pins it to the left end.
        /// </summary>
        private Rectangle GetThumbBounds()
        {
            Rectangle valueAreaBounds = this.GetValueAreaBounds();
            int offset = 7;
            int width = valueAreaBounds.Width;
            double radio = 0;
            if (m_maxValue - m_minValue != 0)
            {
                radio = 1.0 * (m_value - m_minValue) / (m_maxValue - m_minValue);
            }
            int x = (int)(valueAreaBounds.Left + width * radio);
            return new Rectangle(x - (this.m_thumbWidth / 2), valueAreaBounds.Top + valueAreaBounds.Height / 2 - offset, this.m_thumbWidth, this.m_thumbHeight);
        }
        /// <summary>
        /// Draws the thumb with the theme's button renderer, or as a Control-coloured box with a 3D
        /// border. It then refreshes the time label, so the label changes only when the control
        /// repaints. For example, Value 65, MaxValue 300 and rate 2 read "01:05/05:00 X2".
        /// </summary>
        private void DrawThumb(System.Drawing.Graphics graphics)
        {
            Rectangle bounds = this.GetThumbBounds();
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
            {
                DrawButton(graphics, bounds, this.m_thumbState);
            }
            else
            {
                this.DrawBackground(graphics, bounds, SystemColors.Control);
                this.DrawBorder(graphics, bounds);
            }
            //更新时间显示标签
            this.m_labelTimeDisplay.Text = GetTimeFormat(m_value)+"/" + GetTimeFormat(m_maxValue) + " X"  
                                           + m_currentFlyManager.PlayRate;
        }


        #endregion

        /// <summary>
        /// 绘制控件。
        /// </summary>
        /// <param name="e">绘制事件。</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Double-buffered painting: everything is drawn into a client-sized bitmap, which is
            // then copied in one DrawImage. The axis is drawn before the thumb so that the thumb
            // covers the end of the progress line. Any failure is written to the application
            // output instead of breaking the paint.
            try
            {
                Bitmap bitmap = new Bitmap(base.ClientRectangle.Width, base.ClientRectangle.Height, e.Graphics);
                Graphics graphics = Graphics.FromImage(bitmap);
                // With a theme inner-area style, the themed button background fills the clip
                // rectangle; otherwise the system background and a 3D border are drawn.
                if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType != InnerAreaStyleType.None)
                {
                    DrawButton(graphics, e.ClipRectangle, ButtonState.Normal);
                }
                else
                {
                    Rectangle rect = new Rectangle(0, 0, base.ClientSize.Width - 1, base.ClientSize.Height - 1);
                    this.DrawBackground(graphics, rect, SystemColors.Control);
                    this.DrawBorder(graphics, rect);
                }

                this.DrawAxis(graphics);

                this.DrawPlusSign(graphics);
                this.DrawSubtractionSign(graphics);
                this.DrawPlaySign(graphics);
                this.DrawStopSign(graphics);
                this.DrawThumb(graphics);
                graphics.Dispose();
                e.Graphics.DrawImage(bitmap, 0, 0);
                bitmap.Dispose();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }


        #region Component Designer generated code
        /// <summary>
        /// 时间显示标签
        /// </summary>
        private SuperMap.Desktop.UI.UILabel m_labelTimeDisplay;
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-generated disposal of the components container. The repeat timer is not
            // part of that container and is released through UnRegisterTimer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer 支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelTimeDisplay = new SuperMap.Desktop.UI.UILabel();
            this.SuspendLayout();
            //
            // m_labelTimeDisplay
            //
            this.m_labelTimeDisplay.AutoSize = true;
            this.m_labelTimeDisplay.Location = new System.Drawing.Point(3, 36);
            this.m_labelTimeDisplay.Name = "m_labelTimeDisplay";
            this.m_labelTimeDisplay.Size = new System.Drawing.Size(41, 12);
            this.m_labelTimeDisplay.TabIndex = 0;
            this.m_labelTimeDisplay.Text = " 00:00";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.m_labelTimeDisplay);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(200, 0);
            this.Name = "_ControlTimeTrackBar";
            this.Size = new System.Drawing.Size(306, 78);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
