/*
 * Implements a horizontal two-handle range control. A begin value and an end value inside
 * Minimum..Maximum are edited in three ways: by dragging two triangular sliders, by a round minus
 * button that steps the begin value down and a plus button that steps the end value up (repeating
 * on a timer while held), or by a detail button showing "[begin,end]" that opens a drop-down with
 * two value boxes. Values live in double fields; every paint maps them to pixel positions, and
 * dragging maps pixels back to values. The mouse handlers keep a ButtonState per part, which the
 * drawing helpers read to pick renderer colors, and hit testing reuses the slider vertices
 * computed by the last paint. The mouse handlers and drawing helpers catch exceptions and write
 * the stack trace to the application's output instead of rethrowing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using static SuperMap.Desktop.CommonToolkit;
using Timer = System.Windows.Forms.Timer;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 设置范围的自定义控件
    /// </summary>
    [ToolboxBitmap(typeof(RangeBar), "Resources.Toolbox.RangeBar.png")]
    public class RangeBar : UIUserControl
    {
        /// <summary>
        /// Container disposed in Dispose when it is non-null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Side length in pixels of the round minus and plus buttons, recomputed as Height - 8 at
        /// the start of every paint, so it is only meaningful after the first paint.
        /// </summary>
        private int m_signButtonHeight;
        /// <summary>
        /// Horizontal inset applied to both ends of the drawn axis; the constructor sets it to 0.
        /// </summary>
        private int m_textBoxOffset;
        /// <summary>
        /// Width actually reserved at the right edge for the detail button: equal to
        /// m_detailButtonDisplayWidth's source m_detailButtonWidth while the button is shown, 0
        /// when ShowDetailButton is false. Axis end, plus-button position and maximum slider
        /// position are all measured from it.
        /// </summary>
        private int m_detailButtonDisplayWidth;

        /// <summary>
        /// 左右使用到的滑块
        /// </summary>
        private Point[] m_lSliderPoints = new Point[5];
        /// <summary>
        /// Both arrays hold five triangle vertices written by SetSliderPoints during DrawSlider;
        /// GetBeginSilderBounds and GetEndSilderBounds read them for hit testing, so mouse hits use
        /// the geometry of the most recent paint.
        /// </summary>
        private Point[] m_rSliderPoints = new Point[5];

        /// <summary>
        /// 中间的边框颜色
        /// </summary>
        private Color m_colorLightBorder = SystemColors.ControlLightLight;
        private Color m_colorDarkBorder = SystemColors.ControlDarkDark;

        /// <summary>
        /// 中间的区域颜色
        /// </summary>
        private Color m_colorLightRegion = SystemColors.ControlLight;
        private Color m_colorDarkRegion = SystemColors.ControlDark;

        /// <summary>
        /// Pixel x-coordinates that correspond to Minimum and Maximum, set by
        /// SetMinMaxValuePosition on each paint; their difference is the range used in both
        /// value-to-pixel and pixel-to-value conversions.
        /// </summary>
        private int m_minValuePosition;
        private int m_maxValuePosition;

        /// <summary>
        /// Current pixel x of each slider's vertical edge. SliderValueToPositon rewrites them from
        /// the values on each paint; during a drag OnMouseMove writes them from the pointer first
        /// and derives the values from them.
        /// </summary>
        private int m_lSliderPosition;
        private int m_rSliderPosition;

        /// <summary>
        /// True from the first mouse move with a slider pushed until mouse up; it suppresses hover
        /// updates for the other parts and makes OnMouseUp raise RangeChanged.
        /// </summary>
        private bool m_isMovingSlider;
        /// <summary>
        /// True once ChangeValueByActionButton hits a sign button, cleared in OnMouseUp's finally
        /// block; while set, hover tracking and OnMouseLeave leave the sign-button states alone.
        /// </summary>
        private bool m_isSignButtonPushed;

        /// <summary>
        /// Prefixes put in front of the slider value in the tooltip text; both start empty, so by
        /// default only the number is shown.
        /// </summary>
        private string m_leftSliderTooltip = string.Empty;
        private string m_rightSliderTooltip = string.Empty;

        /// <summary>
        /// Per-part visual state: Normal, Flat (pointer hovering), Pushed (mouse held) or Inactive
        /// (control disabled). Drawing methods choose renderer colors from these.
        /// </summary>
        private ButtonState m_leftSliderState;
        private ButtonState m_rightSliderState;
        private ButtonState m_rangeTextButtonState;
        private ButtonState m_subtractionSignState;
        private ButtonState m_plusSignState;

        /// <summary>
        /// Holds its default, Horizontal, the enum's first member; only the horizontal branches
        /// draw anything and the bounds helpers return Rectangle.Empty for other values.
        /// </summary>
        private LayoutOrientationType m_layoutOrientation;

        /// <summary>
        /// Borderless drop-down hosting a label, used as a bubble tooltip above the slider being
        /// hovered or dragged.
        /// </summary>
        private ToolStripDropDown m_toolTipDropDown;
        private ToolStripControlHost m_toolTipHost;
        private Label m_toolTipLabel;

        /// <summary>
        /// 范围设置下拉控件
        /// </summary>
        private ToolStripDropDown m_valueSettingDropDown;
        /// <summary>
        /// Host wrapping the value-setting control so it can be placed in m_valueSettingDropDown;
        /// its size is used to right-align the drop-down under the detail button.
        /// </summary>
        private ToolStripControlHost m_valueSettingHost;
        private RangeBarDropDownControl m_valueSettingControl;

        /// <summary>
        /// Repeat timer for a held sign button; created on press by RegisterButtonActon and
        /// disposed by UnRegisterButtonActon, so it is null whenever no sign button is held.
        /// </summary>
        private Timer m_buttonActionTimer;
        /// <summary>
        /// Makes the first timer tick do nothing, so repetition starts one interval later than the
        /// tick rate.
        /// </summary>
        private bool m_isFirstIncrease;
        /// <summary>
        /// Point where the sign button was pressed; each repeat tick replays it through
        /// ChangeValueByActionButton, regardless of where the pointer is now.
        /// </summary>
        private Point m_cursorPositon;

        /// <summary>
        /// 定义外观对象
        /// </summary>
        private UIControlRenderer m_renderer;

        /// <summary>
        /// Sets the default layout and range, builds both drop-downs, then chooses an initial
        /// renderer; OnPaint later replaces the renderer with the theme's ControlRenderer whenever
        /// a theme is present.
        /// </summary>
        public RangeBar()
        {
            InitializeComponent();

            this.m_decimalDigits = 0;
            this.m_barHeight = 23;
            this.m_increment = 1;
            this.m_sliderHeight = 15;
            this.m_sliderWidth = 8;
            this.m_textBoxOffset = 0;
            this.m_showSliderValue = true;
            this.m_showDetailButton = true;
            // Width of the detail button in pixels; with the default 183-pixel-wide control this
            // leaves 128 pixels for the minus button, axis and plus button.
            this.m_detailButtonWidth = 55;

            this.m_detailButtonDisplayWidth = this.m_detailButtonWidth;

            // Range fields are written directly, bypassing the property setters and their
            // RangeChanged event. They are set before InitializeToolStripDropDown because that
            // method copies m_minimum and m_maximum into the drop-down text box limits.
            this.m_maximum = 100;
            this.m_minimum = 0;
            this.m_endValue = 70;
            this.m_beginValue = 30;

            this.InitializeToolStripDropDown();

            // With a flat inner-area theme, or with no theme at all, a renderer built from
            // ControlDarkDark is used; otherwise the theme panel's own renderer is taken.
            if (ThemeStyleWrap.CurrentThemeStyle != null)
            {
                if (ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == InnerAreaStyleType.Flat)
                {
                    this.m_renderer = new UIControlRenderer(SystemColors.ControlDarkDark);
                }
                else
                {
                    this.m_renderer = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
                }
            }
            else
            {
                this.m_renderer = new UIControlRenderer(SystemColors.ControlDarkDark);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the drop-downs and timer are not
            // touched by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup giving the default 183 x 23 size that the worked numbers in the
        /// layout comments below assume.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DoubleSliderTrackBar";
            this.Size = new System.Drawing.Size(183, 23);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 重绘的是时候使用双缓冲
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // The three style flags together make all painting go through OnPaint into an
                // off-screen buffer, so the repeated Invalidate calls during drags and hovering
                // repaint the whole control in one pass.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                base.OnLoad(e);
            }
            catch (Exception ex)
            {
                // Failures are logged as a stack trace rather than rethrown, so a load error
                // leaves the control without the buffering styles but does not stop the form.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Set true on focus or on left mouse press and false on focus loss or mouse release;
        /// combined with the real focus state in Focused.
        /// </summary>
        private bool m_focused = false;
        public override bool Focused
        {
            get
            {
                // Also reports focus while either text box of the value-setting drop-down has it,
                // so callers see the control as focused while the user types in its drop-down.
                return this.m_focused || base.Focused || m_valueSettingControl.m_textBoxEndValue.Focused || m_valueSettingControl.m_textBoxBeginValue.Focused;
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            this.m_focused = true;

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.m_focused = false;

            base.OnLostFocus(e);
        }

        private bool m_showSliderValue;
        [DefaultValue(true)]
        public bool ShowSliderValue
        {
            get
            {
                return this.m_showSliderValue;
            }
            set
            {
                // Only gates ShowTooltipDropDown; turning it off while a tooltip is open does not
                // close that tooltip.
                this.m_showSliderValue = value;
                Refresh();
            }
        }

        private bool m_showDetailButton;
        [DefaultValue(true)]
        public bool ShowDetailButton
        {
            get
            {
                return this.m_showDetailButton;
            }
            set
            {
                this.m_showDetailButton = value;
                // Hiding the button sets the reserved width to 0, which lengthens the axis, moves
                // the plus button to the right edge and raises the maximum slider position on the
                // next paint.
                if (!this.m_showDetailButton)
                {
                    this.m_detailButtonDisplayWidth = 0;
                }
                else
                {
                    this.m_detailButtonDisplayWidth = this.m_detailButtonWidth;
                }
                Refresh();
            }
        }

        private int m_decimalDigits;
        /// <summary>
        /// 控件可显示的小数点后的位数
        /// </summary>
        [DefaultValue(0)]
        public int DecimalDigits
        {
            get
            {
                return m_decimalDigits;
            }
            set
            {
                // The 0..15 window matches the digit range Math.Round accepts; out-of-range values
                // are ignored silently, yet the control still repaints. Valid values are forwarded
                // to the drop-down control so its boxes format alike.
                if (value <= 15 && value >= 0)
                {
                    this.m_decimalDigits = value;

                    if (this.m_valueSettingControl != null)
                    {
                        this.m_valueSettingControl.DecimalDigits = value;
                    }
                }
                Refresh();
            }
        }


        private double m_increment;
        /// <summary>
        /// 获取或设置步长
        /// </summary>
        [DefaultValue(1)]
        public double Increment
        {
            get
            {
                return m_increment;
            }
            set
            {
                // The step is rounded to the current DecimalDigits and rejected if that rounding
                // reaches 0; for example with 0 digits 0.4 rounds to 0 and is ignored, while 0.6
                // becomes 1. Later changes to DecimalDigits do not re-round a stored step.
                if (value > 0)
                {
                    double digitsValue = Math.Round(value, m_decimalDigits);
                    if (digitsValue > 0)
                    {
                        this.m_increment = digitsValue;
                    }
                }
            }
        }


        private double m_minimum;
        /// <summary>
        /// 最小值
        /// </summary>
        [DefaultValue(0)]
        public double Minimum
        {
            get
            {
                return m_minimum;
            }
            set
            {
                // A minimum at or above Maximum is ignored, so when moving the whole range upward
                // set Maximum first. Otherwise begin and end are pulled up to stay inside; with
                // 0..100 and range 30..70, Minimum = 80 sets both begin and end to 80. No
                // RangeChanged is raised here even when they move.
                if (value >= m_maximum)
                {
                    return;
                }
                else if (value > m_endValue)
                {// 当最小值大于右滑块的值时 左滑块的值为最小值
                    this.m_endValue = value;
                    this.m_beginValue = value;
                }
                else if (value > m_beginValue)
                {
                    this.m_beginValue = value;
                }
                // Assigned only after begin and end were adjusted against the old values, so the
                // invariant Minimum <= begin <= end holds once the setter returns.
                this.m_minimum = value;

                if (this.m_valueSettingControl != null)
                {
                    // Keeps the drop-down text boxes from accepting values below the new minimum.
                    this.m_valueSettingControl.m_textBoxEndValue.MinValue = this.m_minimum;
                    this.m_valueSettingControl.m_textBoxBeginValue.MinValue = this.m_minimum;
                }

                Refresh();
            }
        }

        private double m_maximum;
        /// <summary>
        /// 最大值
        /// </summary>
        [DefaultValue(100)]
        public double Maximum
        {
            get
            {
                return m_maximum;
            }
            set
            {
                // Mirror of the Minimum setter: a maximum at or below Minimum is ignored. Begin
                // and end are pulled down to fit; with range 30..70, Maximum = 20 sets both to 20,
                // while Maximum = 50 only moves end to 50.
                if (value <= this.m_minimum)
                {
                    return;
                }
                else if (value < m_beginValue)
                {// 当最大值小于做滑块的值时 右滑块的值为最大值
                    this.m_beginValue = value;
                    this.m_endValue = value;
                }
                else if (value < m_endValue)
                {
                    this.m_endValue = value;
                }
                this.m_maximum = value;

                if (this.m_valueSettingControl != null)
                {
                    // Keeps the drop-down text boxes from accepting values above the new maximum.
                    this.m_valueSettingControl.m_textBoxEndValue.MaxValue = this.m_maximum;
                    this.m_valueSettingControl.m_textBoxBeginValue.MaxValue = this.m_maximum;
                }
                Refresh();
            }
        }

        private double m_beginValue;
        /// <summary>
        /// 开始值
        /// </summary>
        [DefaultValue(30)]
        public double BeginValue
        {
            get
            {
                return m_beginValue;
            }
            set
            {
                // Clamps the incoming value into Minimum..Maximum and then to at most EndValue, in
                // that order; with range 30..70 on 0..100, BeginValue = 80 stores 70 and
                // BeginValue = -5 stores 0. The value is not rounded to DecimalDigits.
                if (value < m_minimum)
                {
                    this.m_beginValue = m_minimum;
                }
                else if (value > this.m_maximum)
                {
                    this.m_beginValue = m_maximum;
                }
                else if (this.m_endValue < value)
                {
                    this.m_beginValue = this.m_endValue;
                }
                else
                {
                    this.m_beginValue = value;
                }

                // RangeChanged is raised on every assignment, including when clamping leaves the
                // stored value unchanged.
                OnRangeChanged(new EventArgs());
                Refresh();
            }
        }

        private double m_endValue;
        /// <summary>
        /// 结束值
        /// </summary>
        [DefaultValue(70)]
        public double EndValue
        {
            get
            {
                return m_endValue;
            }
            set
            {
                // Clamps into Minimum..Maximum and then to at least BeginValue; with range 30..70,
                // EndValue = 10 stores 30. Like BeginValue it raises RangeChanged on every
                // assignment and repaints.
                if (value < m_minimum)
                {
                    this.m_endValue = m_minimum;
                }
                else if (value > m_maximum)
                {
                    this.m_endValue = m_maximum;
                }
                else if (value < this.m_beginValue)
                {
                    this.m_endValue = this.m_beginValue;
                }
                else
                {
                    this.m_endValue = value;
                }
                OnRangeChanged(new EventArgs());
                Refresh();
            }
        }

        private int m_sliderWidth;
        /// <summary>
        /// 范围滑动条中可移动的滑块宽度
        /// </summary>
        [DefaultValue(8)]
        internal int SliderWidth
        {
            get
            {
                return this.m_sliderWidth;
            }
            set
            {
                // Negative widths are ignored; the control repaints either way.
                if (value >= 0)
                {
                    this.m_sliderWidth = value;
                }
                Refresh();
            }
        }

        private int m_sliderHeight;
        /// <summary>
        /// 范围滑动条中可移动的滑块高度
        /// </summary>
        [DefaultValue(15)]
        internal int SliderHeight
        {
            get
            {
                return this.m_sliderHeight;
            }
            set
            {
                // Accepted only within 0..BarHeight, but OnPaint overwrites m_sliderHeight with
                // Height - 8 on every paint, so a value set here lasts only until the next paint.
                if (value >= 0 && value <= this.m_barHeight)
                {
                    this.m_sliderHeight = value;
                }
                Refresh();
            }
        }

        private int m_barHeight;
        /// <summary>
        /// 范围滑动条外部的宽度。包括滑块范围
        /// </summary>
        [DefaultValue(23)]
        internal int BarHeight
        {
            get
            {
                return this.m_barHeight;
            }
            set
            {
                // Heights below 1 are ignored; the stored height serves as the upper limit
                // accepted by SliderHeight.
                if (value >= 1)
                {
                    this.m_barHeight = value;
                }
                Refresh();
            }
        }

        private int m_detailButtonWidth;
        /// <summary>
        /// 详细范围的宽度
        /// </summary>
        [DefaultValue(55)]
        public int DetailButtonWidth
        {
            get
            {
                return this.m_detailButtonWidth;
            }
            set
            {
                // Accepted only from 0 up to one less than the current control width, so it should
                // be set after the control has its final size. The reserved display width is set
                // together with it.
                if (value >= 0 && value < this.Width)
                {
                    this.m_detailButtonWidth = value;
                    this.m_detailButtonDisplayWidth = this.m_detailButtonWidth;
                }
                Refresh();
            }
        }
        
        /// <summary>
        /// Raised by the BeginValue and EndValue setters, by SetSliderValue, and on mouse release
        /// after a slider drag or a sign-button press; handlers read the new range from BeginValue
        /// and EndValue.
        /// </summary>
        public event RangeChangedEventHandler RangeChanged;
        public delegate void RangeChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// 范围滑动条的方向
        /// </summary>
        internal enum LayoutOrientationType
        {
            /// <summary>
            /// Only Horizontal is ever drawn; the layout helpers return empty bounds otherwise.
            /// </summary>
            Horizontal,
            Vertical
        }

        /// <summary>
        /// 值类型
        /// </summary>
        internal enum ValueType
        {
            Int,
            Double
        }

        #region 鼠标事件
        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // A disabled control ignores presses entirely, so no state is set and no capture
                // is taken.
                if (!this.Enabled)
                {
                    return;
                }

                // left mouse click
                if (e.Button == MouseButtons.Left)
                {
                    // Capturing the mouse keeps move and up events coming to this control while a
                    // slider is dragged past its edges, so OnMouseUp always runs and resets the
                    // press state.
                    base.Capture = true;
                    m_focused = true;

                    // Hit tests run in a fixed order: left slider, right slider, sign buttons,
                    // detail button. When both sliders sit on the same pixel column the left one
                    // wins, because both rectangles include that column.
                    if (this.GetBeginSilderBounds().Contains(e.X, e.Y))
                    {// left slider region 

                        // Pushed on the left slider makes OnMouseMove treat every following move
                        // as a drag of the begin value until release.
                        this.m_leftSliderState = ButtonState.Pushed;
                        this.ShowTooltipDropDown();

                        this.Invalidate();
                    }
                    else if (this.GetEndSilderBounds().Contains(e.X, e.Y))
                    {// right slider region

                        this.m_rightSliderState = ButtonState.Pushed;
                        this.ShowTooltipDropDown();

                        this.Invalidate();
                    }
                    else if (this.ChangeValueByActionButton(e.Location))
                    {//left or right action image box 

                        // The condition above already applied one step and marked the button
                        // pushed; the timer started here repeats that step every 100 ms while the
                        // button is held, beginning on the second tick.
                        this.RegisterButtonActon(e.Location);
                    }
                    else if (this.GetDetailButtonBounds().Contains(e.X, e.Y))
                    {
                        // Only records the press; the drop-down opens in OnMouseUp if the release
                        // is also inside the button.
                        this.m_rangeTextButtonState = ButtonState.Pushed;
                        this.Invalidate();
                    }
                }
                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                // slider action
                if (this.Enabled)
                {
                    #region 滑块相关
                    // left slider moving
                    if (this.m_leftSliderState == ButtonState.Pushed)
                    {
                        // Dragging converts the pointer's x to a slider position clamped to the
                        // track, then to a value; the fields are written directly, so RangeChanged
                        // waits until OnMouseUp.
                        this.m_isMovingSlider = true;

                        if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
                        {
                            m_lSliderPosition = e.X;
                        }
                        else
                        {
                            m_lSliderPosition = e.Y;
                        }

                        // Clamp to the pixel span of Minimum..Maximum; with the default layout
                        // that is 23..104, so moving the pointer to x = 5 leaves the slider at 23
                        // and the begin value at Minimum.
                        if (m_lSliderPosition < m_minValuePosition)
                        {
                            m_lSliderPosition = m_minValuePosition;
                        }

                        if (m_lSliderPosition > m_maxValuePosition)
                        {
                            m_lSliderPosition = m_maxValuePosition;
                        }

                        // Dragging the left slider past the right one pushes the right slider
                        // along and recomputes the end value first, keeping begin <= end.
                        if (m_lSliderPosition > m_rSliderPosition)
                        {
                            m_rSliderPosition = m_lSliderPosition;
                            this.PositionToRightSliderValue();
                        }

                        // Derives the begin value from the new position; the next paint maps the
                        // rounded value back to pixels, so the slider snaps to the nearest
                        // representable value.
                        this.PositionToLeftSliderValue();
                        this.ShowTooltipDropDown();
                    }
                    else if (this.m_rightSliderState == ButtonState.Pushed) // Right slider moving
                    {
                        this.m_isMovingSlider = true;

                        if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
                        {
                            m_rSliderPosition = e.X;
                        }
                        else
                        {
                            m_rSliderPosition = e.Y;
                        }

                        // Same clamp as for the left slider, applied to the right slider's pointer
                        // position.
                        if (m_rSliderPosition < m_minValuePosition)
                        {
                            m_rSliderPosition = m_minValuePosition;
                        }

                        if (m_rSliderPosition > m_maxValuePosition)
                        {
                            m_rSliderPosition = m_maxValuePosition;
                        }

                        // Dragging the right slider below the left one pulls the left slider down
                        // with it so the range never inverts.
                        if (m_lSliderPosition > m_rSliderPosition)
                        {
                            m_lSliderPosition = m_rSliderPosition;
                            this.PositionToLeftSliderValue();
                        }

                        this.PositionToRightSliderValue();
                        this.ShowTooltipDropDown();
                    }
                    else if (!this.m_isSignButtonPushed)// not slider moving, check and change the state of slider
                    {
                        // Without a drag or held sign button, hovering over a slider marks it Flat
                        // and shows its value; leaving both sliders closes the tooltip, because
                        // AutoClose is off for it.
                        Rectangle lBounds = this.GetBeginSilderBounds();
                        Rectangle rBounds = this.GetEndSilderBounds();
                        this.m_leftSliderState = ButtonState.Normal;
                        this.m_rightSliderState = ButtonState.Normal;
                        if (lBounds.Contains(e.X, e.Y))
                        {
                            this.m_leftSliderState = ButtonState.Flat;
                            this.ShowTooltipDropDown();
                        }
                        else if (rBounds.Contains(e.X, e.Y))
                        {
                            this.m_rightSliderState = ButtonState.Flat;
                            this.ShowTooltipDropDown();
                        }
                        else
                        {
                            if (this.m_toolTipDropDown.Visible)
                            {
                                this.m_toolTipDropDown.Close();
                            }
                        }
                    }
                    #endregion

                    #region 按钮相关
                    // increase action button state
                    if (m_subtractionSignState != ButtonState.Pushed &&  m_plusSignState != ButtonState.Pushed && !m_isMovingSlider)
                    {
                        // Sign-button hover is refreshed only when neither sign button is held and
                        // no slider is being dragged, so a held or dragged part keeps its pushed
                        // look.
                        Rectangle decreaseRect = this.GetSubtractionSignBound();
                        Rectangle increaseRect = this.GetPlusSignBound();
                        this.m_subtractionSignState = ButtonState.Normal;
                        this.m_plusSignState = ButtonState.Normal;

                        if (decreaseRect.Contains(e.X, e.Y))
                        {
                            this.m_subtractionSignState = ButtonState.Flat;
                        }
                        else if (increaseRect.Contains(e.X, e.Y))
                        {
                            this.m_plusSignState = ButtonState.Flat;
                        }
                    }
                    #endregion

                    #region 其它
                    // Detail-button hover is skipped while it is pressed, during a drag or while a
                    // sign button is held.
                    if (this.m_rangeTextButtonState != ButtonState.Pushed &&  !m_isMovingSlider && !m_isSignButtonPushed)
                    {
                        Rectangle detailButtonRect = this.GetDetailButtonBounds();
                        this.m_rangeTextButtonState = ButtonState.Normal;

                        if (detailButtonRect.Contains(e.X, e.Y))
                        {
                            this.m_rangeTextButtonState = ButtonState.Flat;
                        }
                    }
                    #endregion

                    // Repaints after every move so hover and drag states and the recomputed values
                    // show immediately.
                    this.Invalidate();
                }
                base.OnMouseMove(e);
            }
            catch (Exception ex)
            {
                SuperMap.Desktop.Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {// 设置状态量和回调
                // After a drag, the tooltip stays open only if the release point is still over one
                // of the sliders, then a single RangeChanged reports the final range.
                if (this.m_isMovingSlider)
                {
                    Rectangle lBounds = this.GetBeginSilderBounds();
                    if (!lBounds.Contains(e.Location))
                    {
                        Rectangle rBounds = this.GetEndSilderBounds();
                        if (!rBounds.Contains(e.Location))
                        {
                            if (this.m_toolTipDropDown.Visible)
                            {
                                this.m_toolTipDropDown.Close();
                            }
                        }
                    }

                    this.OnRangeChanged(new EventArgs());
                }
                else if (this.m_isSignButtonPushed)
                {
                    // A held sign button changed a value on each step without raising the event;
                    // one RangeChanged is raised now for the whole series.
                    this.OnRangeChanged(new EventArgs());
                }
                else if (this.m_rangeTextButtonState == ButtonState.Pushed)
                {
                    // Click semantics for the detail button: press and release must both land
                    // inside it for the value-setting drop-down to open.
                    Rectangle detailButtonBounds = this.GetDetailButtonBounds();
                    if (detailButtonBounds.Contains(e.Location))
                    {
                        ShowValueSettingDropDown();
                    }
                }
                this.Invalidate();
                base.OnMouseUp(e);
            }
            catch (Exception ex)
            {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // Runs even when the handlers above throw, so capture, flags, part states and the
                // repeat timer are always reset on release.
                base.Capture = false;

                this.m_isMovingSlider = false;
                this.m_isSignButtonPushed = false;
                this.m_focused = false;

                this.m_leftSliderState = ButtonState.Normal;
                this.m_rightSliderState = ButtonState.Normal;
                this.m_subtractionSignState = ButtonState.Normal;
                this.m_plusSignState = ButtonState.Normal;
                this.m_rangeTextButtonState = ButtonState.Normal;
                UnRegisterButtonActon();
            }

        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                // While dragging, leaving the control keeps the pushed state and tooltip, since
                // capture still delivers the drag's moves and release.
                if (!m_isMovingSlider)
                {
                    this.m_leftSliderState = ButtonState.Normal;
                    this.m_rightSliderState = ButtonState.Normal;
                    this.m_rangeTextButtonState = ButtonState.Normal;
                    if (this.m_toolTipDropDown.Visible)
                    {
                        this.m_toolTipDropDown.Close();
                    }
                    this.Invalidate();
                }
                // A held sign button keeps its pushed state on leave; the timer keeps repeating at
                // the stored press point until release.
                if (!this.m_isSignButtonPushed)
                {
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_plusSignState = ButtonState.Normal;
                }
                base.OnMouseLeave(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            try
            {
                // Re-enabling returns every part to Normal; disabling marks every part Inactive,
                // which the drawing methods render with disabled colors, and stops any running
                // repeat timer.
                if (this.Enabled)
                {
                    this.m_leftSliderState = ButtonState.Normal;
                    this.m_rightSliderState = ButtonState.Normal;
                    this.m_subtractionSignState = ButtonState.Normal;
                    this.m_plusSignState = ButtonState.Normal;
                    this.m_rangeTextButtonState = ButtonState.Normal;

                    this.Invalidate();
                }
                else
                {
                    this.m_leftSliderState = ButtonState.Inactive;
                    this.m_rightSliderState = ButtonState.Inactive;
                    this.m_subtractionSignState = ButtonState.Inactive;
                    this.m_plusSignState = ButtonState.Inactive;
                    this.m_rangeTextButtonState = ButtonState.Inactive;

                    UnRegisterButtonActon();
                    this.Invalidate();
                }
                base.OnEnabledChanged(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 绘制方法
        protected override void OnPaint(PaintEventArgs e)
        {
            // Button and slider sizes follow the control height: the default height of 23 gives
            // 15-pixel sign buttons and 15-pixel sliders.
            this.m_signButtonHeight = this.Height - 8;

            this.m_sliderHeight = m_signButtonHeight;
            // 判断是否可以绘制
            int sliderHeight = this.m_sliderHeight;
            // Minimum width needed for one slider, two sign buttons, the detail button and 2 spare
            // pixels: 15 + 30 + 55 + 2 = 102 at the defaults. Narrower controls skip all custom
            // drawing.
            int widthMin = sliderHeight + m_signButtonHeight * 2 + this.m_detailButtonDisplayWidth + 2;
            // 检验
            if (this.Width < widthMin)
            {
                return;
            }

            // Track endpoints must be computed before SliderValueToPositon, which maps the values
            // onto them.
            this.SetMinMaxValuePosition();
            SliderValueToPositon();

            // The renderer is refreshed from the current theme on every paint so theme switches
            // show without recreating the control.
            if (ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.m_renderer = ThemeStyleWrap.CurrentThemeStyle.PanelStyle.ControlRenderer;
            }

            if (this.m_showDetailButton)
            {
                this.DrawDetailButton(e.Graphics);
            }

            // Drawing order sets the layering: axis, then the highlighted range line over it, then
            // the sign buttons, and the sliders last so they sit on top.
            if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
            {
                this.DrawAxis(e.Graphics);
                this.DrawRangeLine(e.Graphics);
                this.DrawActionSignButton(e.Graphics);
                this.DrawSlider(e.Graphics);
            }

            base.OnPaint(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            try
            {
                this.Invalidate();
                base.OnSizeChanged(e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 设值设置区域相关
        private void InitializeToolStripDropDown()
        {
            //创建气泡形式的提示
            this.m_toolTipDropDown = new ToolStripDropDown();
            // The tooltip is semi-transparent and has AutoClose off, so it stays visible until the
            // mouse handlers close it explicitly rather than closing when focus moves.
            this.m_toolTipDropDown.BackColor = System.Drawing.Color.White;
            this.m_toolTipDropDown.AutoSize = true;
            this.m_toolTipDropDown.ShowItemToolTips = false;
            this.m_toolTipDropDown.Opacity = 0.8d;
            this.m_toolTipDropDown.AutoClose = false;

            this.m_toolTipLabel = new Label();
            this.m_toolTipLabel.AutoSize = true;
            this.m_toolTipLabel.MaximumSize = new System.Drawing.Size(400, 300);

            // Wrapping the label in a ToolStripControlHost lets an ordinary control appear as a
            // drop-down item.
            this.m_toolTipHost = new ToolStripControlHost(m_toolTipLabel);
            this.m_toolTipHost.AutoSize = true;
            this.m_toolTipDropDown.Items.Add(this.m_toolTipHost);

            // 创建范围设值下拉控件
            m_valueSettingDropDown = new ToolStripDropDown();
            this.m_valueSettingDropDown.BackColor = System.Drawing.Color.White;
            this.m_valueSettingDropDown.AutoSize = true;
            this.m_valueSettingDropDown.ShowItemToolTips = false;
            // AutoClose on for the value-setting drop-down lets a click elsewhere dismiss it.
            this.m_valueSettingDropDown.AutoClose = true;

            this.m_valueSettingControl = new RangeBarDropDownControl();
            this.m_valueSettingControl.AutoSize = true;
            this.m_valueSettingControl.MaximumSize = new System.Drawing.Size(400, 300);
            // Initial limits come from the constructor's 0..100 range; later changes reach the
            // boxes through the Minimum and Maximum setters.
            this.m_valueSettingControl.m_textBoxEndValue.MaxValue = this.m_maximum;
            this.m_valueSettingControl.m_textBoxEndValue.MinValue = this.m_minimum;
            this.m_valueSettingControl.m_textBoxBeginValue.MaxValue = this.m_maximum;
            this.m_valueSettingControl.m_textBoxBeginValue.MinValue = this.m_minimum;

            this.m_valueSettingHost = new ToolStripControlHost(this.m_valueSettingControl);
            m_valueSettingControl.AutoSize = true;
            this.m_valueSettingDropDown.Items.Add(this.m_valueSettingHost);

            // Subscribes to the drop-down control's value events so edits made there flow back
            // through EndValue and BeginValue.
            this.RegisterValueSettingDropDownActon();
        }
        #endregion

        #region 滑块位置和值计算
        private void SliderValueToPositon()
        {
            try
            {
                // Nothing to map when the value range is empty; the slider positions keep their
                // previous pixels.
                if (this.m_maximum <= this.m_minimum)
                {
                    return;
                }

                int range;
                if (m_layoutOrientation == LayoutOrientationType.Horizontal)
                {
                    range = m_maxValuePosition - m_minValuePosition;
                }
                else
                {
                    range = m_maxValuePosition - m_minValuePosition;
                }

                // A negative pixel range means the track has no room; the slider positions are
                // left as they were.
                if (range < 0)
                {
                    return;
                }

                // Linear mapping rounded to the nearest pixel. Default layout: range 104 - 23 =
                // 81; begin 30 on 0..100 gives 23 + round(24.3) = 47.
                this.m_lSliderPosition = m_minValuePosition + (int)Math.Round((range * (this.m_beginValue - this.m_minimum) / (this.m_maximum - this.m_minimum)));
                // End 70 gives 23 + round(56.7) = 23 + 57 = 80.
                double d = range * (this.m_endValue - this.m_minimum) / (this.m_maximum - this.m_minimum);
                this.m_rSliderPosition = m_minValuePosition + (int)Math.Round(d);
            }
            catch (Exception ex)
            {
               Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void PositionToSliderValue()
        {
            try
            {
                // Converts both current slider positions back to values, left first.
                PositionToLeftSliderValue();
                PositionToRightSliderValue();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void PositionToLeftSliderValue()
        {
            try
            {
                int range = m_maxValuePosition - m_minValuePosition;

                // Inverse of the value-to-pixel mapping, rounded to DecimalDigits. At the
                // defaults, position 47 gives 100 * 24 / 81 = 29.63, which rounds to 30 with 0
                // digits; Math.Round rounds halves to the even neighbour.
                m_beginValue = m_minimum + Math.Round((m_maximum - m_minimum) * (m_lSliderPosition - m_minValuePosition) / range, m_decimalDigits);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void PositionToRightSliderValue()
        {
            try
            {
                int range = m_maxValuePosition - m_minValuePosition;

                // Same mapping for the end value; position 80 gives 100 * 57 / 81 = 70.37, stored
                // as 70.
                m_endValue = m_minimum + Math.Round((m_maximum - m_minimum) * (m_rSliderPosition - m_minValuePosition) / range, m_decimalDigits);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 控件绘制
        private void DrawBackground(Graphics graphics)
        {
            try
            {
                if (this.m_renderer != null)
                {
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DrawAxis(Graphics graphics)
        {
            try
            {
                if (graphics != null)
                {
                    Pen upPen = new Pen(Color.FromArgb(255, 255, 255));
                    Pen downPen = new Pen(Color.FromArgb(116, 150, 194));
                    // Vertical centre of the control, shared by the axis, range line and sliders;
                    // 11 for a height of 23.
                    int y = this.ClientRectangle.Top + this.ClientRectangle.Height / 2;

                    // A dark line and a light line one pixel below form a groove. At the defaults
                    // it runs from x = 1 to 183 - 2 - 55 = 126, so it passes under both sign
                    // buttons.
                    graphics.DrawLine(downPen, new Point(ClientRectangle.Left + 1 + this.m_textBoxOffset, y), new Point(ClientRectangle.Width - 2 - this.m_textBoxOffset - this.m_detailButtonDisplayWidth, y));
                    graphics.DrawLine(upPen, new Point(ClientRectangle.Left + 1 + this.m_textBoxOffset, y + 1), new Point(ClientRectangle.Width - 2 - this.m_textBoxOffset - this.m_detailButtonDisplayWidth, y + 1));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception); 
            }
        }

        /// <summary>
        /// 绘制范围线
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawRangeLine(Graphics graphics)
        {
            try
            {
                // The highlight is drawn only when the sliders are apart; it spans exactly the
                // pixels between them on the centre line.
                if (this.m_lSliderPosition != this.m_rSliderPosition)
                {
                    Color color = Color.YellowGreen;
                    // Disabled state wins over the renderer color; YellowGreen is the fallback
                    // only when no renderer is set.
                    if (!this.Enabled)
                    {
                        color = Color.FromKnownColor(KnownColor.ControlDark);
                    }
                    else if (this.m_renderer != null)
                    {
                        color = this.m_renderer.ButtonPressed3;
                    }
                    Pen shadowPen = new Pen(color);

                    int y = this.ClientRectangle.Top + this.ClientRectangle.Height / 2;
                    graphics.DrawLine(shadowPen, new Point(m_lSliderPosition, y), new Point(m_rSliderPosition, y));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DrawActionSignButton(Graphics graphics)
        {
            try
            {
                if (graphics != null)
                {
                    #region 增加量的符号
                    Rectangle increaseActionBounds = this.GetPlusSignBound();
                    Color borderColor = Color.FromKnownColor(KnownColor.ControlDark);
                    Color backgroundColor = Color.FromKnownColor(KnownColor.ControlLight);
                    // Fallback colors apply only without a renderer; with one, the plus button's
                    // state chooses among disabled, pressed and hot colors, with the renderer's
                    // normal colors otherwise.
                    if (this.m_renderer != null)
                    {
                        borderColor = this.m_renderer.BorderColor;
                        backgroundColor = this.m_renderer.ButtonColor1;

                        if (this.m_plusSignState == ButtonState.Inactive)
                        {
                            borderColor = this.m_renderer.BorderDisabledColor;
                            backgroundColor = this.m_renderer.DisabledBackgroundColor;
                        }
                        else if (this.m_plusSignState == ButtonState.Pushed)
                        {
                            borderColor = this.m_renderer.BorderPressedColor1;
                            backgroundColor = this.m_renderer.ButtonPressed4;

                        }
                        else if (this.m_plusSignState == ButtonState.Flat)
                        {
                            borderColor = this.m_renderer.BorderHotColor;
                            backgroundColor = this.m_renderer.ButtonHot2;
                        }
                    }

                    SolidBrush backgroundBrush = new SolidBrush(backgroundColor);
                    graphics.FillEllipse(backgroundBrush, increaseActionBounds);
                    backgroundBrush.Dispose();

                    Pen borderPen = new Pen(borderColor);
                    graphics.DrawEllipse(borderPen, increaseActionBounds);
                    borderPen.Dispose();

                    // The sign glyph fits in the middle half of the circle; for the default
                    // 15-pixel plus button at x = 112, y = 4 this box starts at 115, 7 and is 8 x
                    // 8.
                    Rectangle increaseSignBounds = new Rectangle(increaseActionBounds.Left + increaseActionBounds.Width / 4,
                                                            increaseActionBounds.Top + increaseActionBounds.Height / 4,
                                                            increaseActionBounds.Width / 2 + 1, increaseActionBounds.Height / 2 + 1);
                    int penWidth = 2;
                    borderPen = new Pen(Color.FromArgb(75, 93, 116), penWidth);
                    // Vertical stroke of the plus sign, shifted by half the pen width so the
                    // 2-pixel line centres on the glyph box.
                    graphics.DrawLine(borderPen,
                                        new Point(increaseSignBounds.Left + increaseSignBounds.Width / 2 + penWidth / 2, increaseSignBounds.Top + penWidth / 2),
                                        new Point(increaseSignBounds.Left + increaseSignBounds.Width / 2 + penWidth / 2, increaseSignBounds.Bottom + penWidth / 2));

                    // Horizontal stroke shared in shape with the minus sign drawn below.
                    graphics.DrawLine(borderPen,
                    new Point(increaseSignBounds.Left + penWidth / 2, increaseSignBounds.Top + increaseSignBounds.Height / 2 + penWidth / 2),
                    new Point(increaseSignBounds.Right + penWidth / 2, increaseSignBounds.Top + increaseSignBounds.Height / 2 + penWidth / 2));

                    borderPen.Dispose();
                    #endregion

                    #region 减量的符号
                    // Same drawing as the plus button, using the minus button's state and only the
                    // horizontal stroke.
                    Rectangle decreaseActionBounds = this.GetSubtractionSignBound();

                    borderColor = Color.FromKnownColor(KnownColor.ControlDark);
                    backgroundColor = Color.FromKnownColor(KnownColor.ControlLight);
                    if (this.m_renderer != null)
                    {
                        borderColor = this.m_renderer.BorderColor;
                        backgroundColor = this.m_renderer.ButtonColor1;

                        if (this.m_subtractionSignState == ButtonState.Inactive)
                        {
                            borderColor = this.m_renderer.BorderDisabledColor;
                            backgroundColor = this.m_renderer.DisabledBackgroundColor;
                        }
                        else if (this.m_subtractionSignState == ButtonState.Pushed)
                        {
                            borderColor = this.m_renderer.BorderPressedColor1;
                            backgroundColor = this.m_renderer.ButtonPressed4;

                        }
                        else if (this.m_subtractionSignState == ButtonState.Flat)
                        {
                            borderColor = this.m_renderer.BorderHotColor;
                            backgroundColor = this.m_renderer.ButtonHot2;
                        }
                    }

                    backgroundBrush = new SolidBrush(backgroundColor);
                    graphics.FillEllipse(backgroundBrush, decreaseActionBounds);
                    backgroundBrush.Dispose();

                    borderPen = new Pen(borderColor);
                    graphics.DrawEllipse(borderPen, decreaseActionBounds);
                    borderPen.Dispose();

                    Rectangle decreaseSignBounds = new Rectangle(decreaseActionBounds.Left + decreaseActionBounds.Width / 4,
                                                                decreaseActionBounds.Top + decreaseActionBounds.Height / 4,
                                                                decreaseActionBounds.Width / 2 + 1, decreaseActionBounds.Height / 2 + 1);
                    borderPen = new Pen(Color.FromArgb(75, 93, 116), penWidth);
                    graphics.DrawLine(borderPen,
                    new Point(decreaseSignBounds.Left + penWidth / 2, decreaseSignBounds.Top + decreaseSignBounds.Height / 2 + penWidth / 2),
                    new Point(decreaseSignBounds.Right + penWidth / 2, decreaseSignBounds.Top + decreaseSignBounds.Height / 2 + penWidth / 2));
                    borderPen.Dispose();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void DrawDetailButton(Graphics graphics)
        {
            try
            {
                // Reads the same bounds that OnMouseDown and OnMouseUp hit-test, so the drawn
                // button and the clickable area stay identical.
                Rectangle detailButtonBounds = GetDetailButtonBounds();
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;

                if (graphics != null)
                {
                    // Text is always drawn at 9 points in the control's font family, independent
                    // of the control's own font size.
                    Font font = new Font(this.Font.Name, 9f);
                    SolidBrush buttonBackBrush = new SolidBrush(Color.FromKnownColor(KnownColor.ActiveCaptionText));
                    // Normal and Inactive states only change the text color; Flat and Pushed draw
                    // a hot or pressed button face through the renderer and keep the default text
                    // brush color.
                    if (this.m_renderer != null)
                    {
                        if (this.m_rangeTextButtonState == ButtonState.Inactive)
                        {
                            buttonBackBrush.Color = this.m_renderer.DisabledTextColor;
                        }
                        else if (this.m_rangeTextButtonState == ButtonState.Normal)
                        {
                            buttonBackBrush.Color = this.m_renderer.ControlTextColor;
                        }
                        else if (this.m_rangeTextButtonState == ButtonState.Flat)
                        {
                            this.m_renderer.DrawButton(graphics, detailButtonBounds, true, false, false);
                        }
                        else if (this.m_rangeTextButtonState == ButtonState.Pushed)
                        {
                            this.m_renderer.DrawButton(graphics, detailButtonBounds, false, true, false);
                        }
                    }
                    // Shows the current range rounded to DecimalDigits, for example "[30,70]" at
                    // the defaults, centred in the button.
                    string detailText = string.Format("[{0},{1}]", Math.Round(m_beginValue, m_decimalDigits), Math.Round(m_endValue, m_decimalDigits));
                    graphics.DrawString(detailText, font, buttonBackBrush, new RectangleF(detailButtonBounds.X, detailButtonBounds.Y
                    , detailButtonBounds.Width, detailButtonBounds.Height), format);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获取滑块的多边形点数组
        /// </summary>
        private void SetSliderPoints()
        {
            // Vertices are built around the centre line; for a 15-pixel slider the half-height (15
            // - 1) / 2 is 7.
            int y = this.ClientRectangle.Top + this.ClientRectangle.Height / 2;
            try
            {
                //左边
                m_lSliderPoints[0].X = m_lSliderPosition - (m_sliderHeight - 1) / 2;
                m_lSliderPoints[0].Y = y;

                m_lSliderPoints[1].X = m_lSliderPosition;
                m_lSliderPoints[1].Y = y - (m_sliderHeight - 1) / 2;

                m_lSliderPoints[2].X = m_lSliderPosition;
                m_lSliderPoints[2].Y = y + (m_sliderHeight - 1) / 2;

                m_lSliderPoints[3].X = m_lSliderPosition;
                m_lSliderPoints[3].Y = y + (m_sliderHeight - 1) / 2;

                m_lSliderPoints[4].X = m_lSliderPosition;
                m_lSliderPoints[4].Y = y + (m_sliderHeight - 1) / 2;

                //右边
                m_rSliderPoints[0].X = m_rSliderPosition + (m_sliderHeight - 1) / 2;
                m_rSliderPoints[0].Y = y;

                m_rSliderPoints[1].X = m_rSliderPosition;
                m_rSliderPoints[1].Y = y - (m_sliderHeight - 1) / 2;

                m_rSliderPoints[2].X = m_rSliderPosition;
                m_rSliderPoints[2].Y = y + (m_sliderHeight - 1) / 2;

                m_rSliderPoints[3].X = m_rSliderPosition;
                m_rSliderPoints[3].Y = y + (m_sliderHeight - 1) / 2;

                m_rSliderPoints[4].X = m_rSliderPosition;
                m_rSliderPoints[4].Y = y + (m_sliderHeight - 1) / 2;

            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 绘制滑块
        /// </summary>
        /// <param name="graphics"></param>
        private void DrawSlider(Graphics graphics)
        {
            try
            {
                // Vertices must be refreshed here because both drawing and later hit tests read
                // them.
                this.SetSliderPoints();
                if (this.m_renderer != null)
                {
                    Color buttonColor = this.m_renderer.BorderColor;
                    // The renderer border color is the default outline and the left slider's
                    // default fill; the slider state swaps in disabled, pressed or hot colors.
                    Pen borderPen = new Pen(this.m_renderer.BorderColor);
                    Pen sliderPen = new Pen(borderPen.Color);

                    if (this.m_leftSliderState == ButtonState.Inactive)
                    {
                        buttonColor = this.m_renderer.DisabledBackgroundColor;
                        sliderPen.Color = this.m_renderer.BorderDisabledColor;
                    }
                    else if (this.m_leftSliderState == ButtonState.Pushed)
                    {
                        buttonColor = this.m_renderer.ButtonPressed1;
                        sliderPen.Color = this.m_renderer.BorderHotColor;
                    }
                    else if (this.m_leftSliderState == ButtonState.Flat)
                    {
                        buttonColor = this.m_renderer.ButtonPressed1;
                        sliderPen.Color = this.m_renderer.BorderPressedColor2;
                    }

                    // Filled from apex, top corner and bottom corner, giving a solid triangle; the
                    // five-point outline below traces the same shape.
                    SolidBrush backgroundBrush = new SolidBrush(buttonColor);
                    graphics.FillPolygon(backgroundBrush, new Point[]{
                    this.m_lSliderPoints[0],
                    this.m_lSliderPoints[1],
                    this.m_lSliderPoints[4]});

                    graphics.DrawPolygon(sliderPen, this.m_lSliderPoints);
                    //右边
                    buttonColor = this.m_renderer.ButtonColor1;
                    sliderPen = new Pen(borderPen.Color);
                    if (this.m_rightSliderState == ButtonState.Inactive)
                    {
                        buttonColor = this.m_renderer.DisabledBackgroundColor;
                        sliderPen.Color = this.m_renderer.BorderDisabledColor;
                    }
                    else if (this.m_rightSliderState == ButtonState.Pushed)
                    {
                        buttonColor = this.m_renderer.ButtonPressed1;
                        sliderPen.Color = this.m_renderer.BorderHotColor;
                    }
                    else if (this.m_rightSliderState == ButtonState.Flat)
                    {
                        buttonColor = this.m_renderer.ButtonPressed1;
                        sliderPen.Color = this.m_renderer.BorderPressedColor2;
                    }

                    backgroundBrush.Color = buttonColor;
                    graphics.FillPolygon(backgroundBrush, new Point[]{
                    this.m_rSliderPoints[0],
                    this.m_rSliderPoints[1],
                    this.m_rSliderPoints[4]});

                    graphics.DrawPolygon(sliderPen, this.m_rSliderPoints);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 获得减量符号的区域
        /// </summary>
        /// <returns></returns>
        private Rectangle GetSubtractionSignBound()
        {
            // Minus button sits at the left edge, vertically centred: with height 23 and a
            // 15-pixel button the top offset is ceil(8 / 2) = 4, giving (0, 4, 15, 15).
            if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
            {
                int left = this.ClientRectangle.Left;
                int top = this.ClientRectangle.Top;
                top = top + this.GetAverageIntValue(this.ClientRectangle.Height - this.m_signButtonHeight);

                return new Rectangle(left, top, this.m_signButtonHeight, this.m_signButtonHeight);
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// 获得增量符号的区域
        /// </summary>
        /// <returns></returns>
        private Rectangle GetPlusSignBound()
        {
            if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
            {
                // Plus button ends 1 pixel before the detail button area: right = 183 - 55 = 128
                // and left = 128 - 15 - 1 = 112 at the defaults, so the rectangle is (112, 4, 15,
                // 15).
                int right = this.Bounds.Width - this.m_detailButtonDisplayWidth;
                int left = right - this.m_signButtonHeight - 1;
                int top = this.ClientRectangle.Top;
                top = top + this.GetAverageIntValue(this.ClientRectangle.Height - this.m_signButtonHeight);

                return new Rectangle(left, top, this.m_signButtonHeight, this.m_signButtonHeight);

            }
            return Rectangle.Empty;
        }

        private void SetMinMaxValuePosition()
        {
            // Leftmost track position starts after the minus button plus one pixel and half a
            // slider, so the left slider's apex clears the button: 16 + 8 - 1 = 23 at the
            // defaults.
            int addWidth = this.m_signButtonHeight + 1;// +1 加上中间线的长度
            int sliderWidth = this.GetAverageIntValue(this.m_sliderHeight);
            this.m_minValuePosition = addWidth + sliderWidth - 1;

            if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
            {
                // Rightmost track position leaves room for half a slider, the plus button and the
                // detail button: 183 - 8 - 55 - 16 = 104 at the defaults.
                this.m_maxValuePosition = this.Width - this.GetAverageIntValue(this.m_sliderHeight) - this.m_detailButtonDisplayWidth - addWidth;
            }
        }
        #endregion

        #region 改变大小，位置值操作
        internal int GetAverageIntValue(int value)
        {
            // Half rounded up for odd positive values: 15 gives 8 and 14 gives 7. Used for
            // centring offsets and for slider hit-box widths.
            if (value % 2 != 0)
            {
                return (value + 1) / 2;
            }
            else
            {
                return value / 2;
            }
        }

        /// <summary>
        /// 通过左右按钮修改滑块值
        /// </summary>
        /// <param name="cursorPositon"></param>
        /// <returns></returns>
        private bool ChangeValueByActionButton(Point cursorPositon)
        {
            // Called from OnMouseDown, where a true result starts the repeat timer, and from each
            // repeat tick. It changes values directly and leaves RangeChanged to OnMouseUp.
            bool isChanged = false;

            Rectangle subtractionSignRect = this.GetSubtractionSignBound();
            if (subtractionSignRect.Contains(cursorPositon))
            {
                this.m_isSignButtonPushed = true;

                // Minus only lowers the begin value, so begin stays at or below end; a step that
                // would reach or cross Minimum stores Minimum instead. With Minimum 0.5, begin 1
                // and step 1 the result is 0.5.
                double changeValue = this.m_beginValue - this.m_increment;
                this.m_beginValue = changeValue > this.m_minimum ? changeValue : this.m_minimum;
                isChanged = true;

                this.m_subtractionSignState = ButtonState.Pushed;
                this.Invalidate();
            }
            else
            {
                Rectangle plusSignRect = this.GetPlusSignBound();
                if (plusSignRect.Contains(cursorPositon))
                {
                    this.m_isSignButtonPushed = true;

                    // Plus only raises the end value and stops at Maximum; at end 99.5 with step 1
                    // and Maximum 100 the result is 100.
                    double changeValue = this.m_endValue + this.m_increment;
                    this.m_endValue = changeValue < this.m_maximum ? changeValue : this.m_maximum;
                    isChanged = true;

                    this.m_plusSignState = ButtonState.Pushed;
                    this.Invalidate();
                }
            }
            return isChanged;
        }

        /// <summary>
        /// 控件显示左右滑块位置对应的值和滑块值变化关系
        /// </summary>
        private void ShowTooltipDropDown()
        {
            // Only the slider marked Pushed or Flat gets a tooltip, with the left slider checked
            // first.
            if (this.m_showSliderValue)
            {
                if (this.m_leftSliderState == ButtonState.Pushed || this.m_leftSliderState == ButtonState.Flat)
                {
                    // The value is shown with ToString, not with DecimalDigits formatting, after
                    // the prefix.
                    this.m_toolTipLabel.Text = this.m_leftSliderTooltip + this.m_beginValue.ToString();
                    // Centred horizontally on the slider position and placed just above the
                    // control's top edge, converted to screen coordinates. The width used is the
                    // drop-down's size before the new text is laid out.
                    this.m_toolTipDropDown.Show(this.PointToScreen(new System.Drawing.Point(this.m_lSliderPosition - this.m_toolTipDropDown.Size.Width / 2, this.ClientRectangle.Top - this.m_toolTipDropDown.Size.Height)));
                }
                else if (this.m_rightSliderState == ButtonState.Pushed || this.m_rightSliderState == ButtonState.Flat)
                {
                    this.m_toolTipLabel.Text = m_rightSliderTooltip + m_endValue.ToString();
                    this.m_toolTipDropDown.Show(this.PointToScreen(new System.Drawing.Point(this.m_rSliderPosition - this.m_toolTipDropDown.Size.Width / 2, this.ClientRectangle.Top - this.m_toolTipDropDown.Size.Height)));
                }
            }
        }
        #endregion

        #region 计时器动作
        /// <summary>
        /// 开始计时器并记录时间(鼠标行为)（设置左右自增或自减的图案的时间间隔）
        /// </summary>
        private void RegisterButtonActon(Point cursorPosition)
        {
            // A fresh timer is created on each press and removed again on release, so no ticks
            // arrive between presses.
            this.m_isFirstIncrease = true;
            this.m_buttonActionTimer = new Timer();
            // Repeat rate of 10 steps per second; with the skipped first tick the first repeat
            // comes about 200 ms after the press.
            this.m_buttonActionTimer.Interval = 100;
            this.m_buttonActionTimer.Tick += new EventHandler(this.m_buttonActionTimer_Tick);
            this.m_cursorPositon = cursorPosition;
            this.m_buttonActionTimer.Start();
        }

        /// <summary>
        /// 取消计时器和记录时间
        /// </summary>
        private void UnRegisterButtonActon()
        {
            // Safe to call with no timer running; it also resets the first-tick flag and the
            // stored press point.
            this.m_isFirstIncrease = true;
            this.m_cursorPositon = Point.Empty;

            if (m_buttonActionTimer != null)
            {
                m_buttonActionTimer.Stop();
                m_buttonActionTimer.Tick -= m_buttonActionTimer_Tick;
                m_buttonActionTimer.Dispose();
                m_buttonActionTimer = null;
            }
        }

        private void m_buttonActionTimer_Tick(object sender, EventArgs e)
        {
            // Each tick after the first replays a press at the stored point; the step keeps
            // clamping at Minimum or Maximum, so holding a button there leaves the value
            // unchanged.
            if (!this.m_isFirstIncrease)
            {
                this.ChangeValueByActionButton(this.m_cursorPositon);
            }
            else
            {
                m_isFirstIncrease = false;
            }
        }
        #endregion

        #region 值设置器事件

        /// <summary>
        /// 注册设值下拉控件事件相关
        /// </summary>
        private void RegisterValueSettingDropDownActon()
        {
            // Limits are copied again before subscribing so the boxes agree with the current
            // range.
            if (this.m_valueSettingDropDown != null && this.m_valueSettingControl != null)
            {
                this.m_valueSettingControl.m_textBoxEndValue.MaxValue = this.m_maximum;
                this.m_valueSettingControl.m_textBoxEndValue.MinValue = this.m_minimum;
                this.m_valueSettingControl.m_textBoxBeginValue.MaxValue = this.m_maximum;
                this.m_valueSettingControl.m_textBoxBeginValue.MinValue = this.m_minimum;

                this.m_valueSettingControl.MaxValueChanged += new RangeBarDropDownControl.ValueChangedEventHandler(this.m_valueSettingControl_MaxValueChanged);
                this.m_valueSettingControl.MinValueChanged += new RangeBarDropDownControl.ValueChangedEventHandler(this.m_valueSettingControl_MinValueChanged);

            }
        }

        /// <summary>
        /// Removes the handlers added by RegisterValueSettingDropDownActon, matching them by target
        /// method.
        /// </summary>
        private void UnRegisterValueSettingDropDownActon()
        {
            if (this.m_valueSettingDropDown != null && this.m_valueSettingControl != null)
            {
                this.m_valueSettingControl.MaxValueChanged -= new RangeBarDropDownControl.ValueChangedEventHandler(this.m_valueSettingControl_MaxValueChanged);
                this.m_valueSettingControl.MinValueChanged -= new RangeBarDropDownControl.ValueChangedEventHandler(this.m_valueSettingControl_MinValueChanged);
            }
        }

        /// <summary>
        /// 显示范围设值下拉控件
        /// </summary>
        private void ShowValueSettingDropDown()
        {
            // The drop-down is refreshed with localized labels, the current maximum as the box
            // limit, and the current end and begin values each time it opens.
            Rectangle detailButtonBounds = this.GetDetailButtonBounds();
            this.m_valueSettingControl.BeginValueLabel = Properties.ControlsResources.String_Label_BeginValue;
            this.m_valueSettingControl.EndValueLabel = Properties.ControlsResources.String_Label_EndValue;
            this.m_valueSettingControl.m_textBoxEndValue.MaxValue = this.m_maximum;
            this.m_valueSettingControl.m_textBoxBeginValue.MaxValue = this.m_maximum;
            this.m_valueSettingControl.MaxValue = this.m_endValue;
            this.m_valueSettingControl.MinValue = this.m_beginValue;
            this.m_valueSettingHost.Font = ThemeStyleWrap.GetRibbonFont();

            // Right-aligned to the detail button and opened just below it; with the default button
            // ending at x = 183 and a 150-pixel-wide host, the drop-down starts at x = 33, y = 20.
            int left = detailButtonBounds.Right - this.m_valueSettingHost.Size.Width;
            int top = detailButtonBounds.Bottom;
            this.m_valueSettingDropDown.Show(this.PointToScreen(new Point(left, top)));
        }

        private void m_valueSettingControl_MaxValueChanged(object sender, EventArgs e)
        {
            try
            {
               // Going through the EndValue setter applies the clamping rules and raises
               // RangeChanged.
               this.EndValue = this.m_valueSettingControl.MaxValue;
            }
            catch (Exception ex)
            {
                 Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_valueSettingControl_MinValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Going through the BeginValue setter keeps the begin value in range and not above
                // the end value.
                this.BeginValue = this.m_valueSettingControl.MinValue;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected void OnRangeChanged(EventArgs e)
        {
            // Does nothing when no handler is attached.
            if (this.RangeChanged != null)
            {
                this.RangeChanged(this, e);
            }
        }
        #endregion

        #region 计算控件和坐标
        /// <summary>
        /// 左边滑块的范围
        /// </summary>
        /// <returns></returns>
        private Rectangle GetBeginSilderBounds()
        {
            // Hit box covers the left slider from its apex across ceil(height / 2) pixels: at
            // position 47 and height 15, x runs 40..47 and y runs 4..18.
            return new Rectangle(this.m_lSliderPoints[0].X, this.m_lSliderPoints[1].Y,
                GetAverageIntValue(this.m_sliderHeight), this.m_sliderHeight);
        }

        /// <summary>
        /// 右边滑块的范围
        /// </summary>
        /// <returns></returns>
        private Rectangle GetEndSilderBounds()
        {
            // Hit box starts at the right slider's flat edge and extends toward its apex; at
            // position 80 it covers x 80..87.
            return new Rectangle(this.m_rSliderPoints[1].X, this.m_rSliderPoints[1].Y,
                this.GetAverageIntValue(this.m_sliderHeight), this.m_sliderHeight);
        }

        /// <summary>
        /// Reuses the minus button's vertical placement and moves it to the reserved area at the
        /// right edge.
        /// </summary>
        private Rectangle GetDetailButtonBounds()
        {
            Rectangle buttonBounds;
            if (this.m_layoutOrientation == LayoutOrientationType.Horizontal)
            {
                buttonBounds = this.GetSubtractionSignBound();

                // At the defaults the detail button becomes (128, 4, 55, 16), one pixel taller
                // than the sign buttons; with the button hidden its width is 0 and no point can
                // hit it.
                buttonBounds.X = this.Bounds.Width - this.m_detailButtonDisplayWidth;
                buttonBounds.Height += 1;
                buttonBounds.Width = this.m_detailButtonDisplayWidth;
                return buttonBounds;
            }
            return Rectangle.Empty;
        }
        #endregion

        /// <summary>
        /// 更新指定开始值和结束值
        /// </summary>
        /// <param name="lValue">The l value.</param>
        /// <param name="rValue">The r value.</param>
        internal void SetSliderValue(double lValue, double rValue)
        {
            // An inverted pair is ignored entirely and leaves both values unchanged.
            if (rValue < lValue)
            {
                return;
            }
            // Begin is raised to Minimum and end lowered to Maximum, and both are rounded to
            // DecimalDigits; with 0 digits, SetSliderValue(-5, 42.6) stores 0 and 43.
            this.m_beginValue = Math.Round(Math.Max(lValue, this.m_minimum), this.m_decimalDigits);
            this.m_endValue = Math.Round(Math.Min(rValue, this.m_maximum), this.m_decimalDigits);

            // Refresh repaints synchronously, so the new positions are on screen before
            // RangeChanged handlers run.
            this.Refresh();

            this.OnRangeChanged(new EventArgs());
        }
    }
}
