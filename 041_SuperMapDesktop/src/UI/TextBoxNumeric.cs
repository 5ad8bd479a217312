/*
 * Implements a text box that accepts only numbers of one chosen type within optional bounds.
 * Keystrokes and pastes are filtered in WndProc first. OnTextChanged then parses each edit for the
 * current ValueType, rolls back to the last accepted text on failure, and otherwise stores
 * m_value, checks its range and raises ValueChanged. CheckValueValid compares the value with
 * MinValue and MaxValue according to RangeType, and ProcessErrorInfomation turns the result into
 * an error-provider tip and an ErrorInputed event. Writes the control makes to its own text go
 * through SetBaseText, whose m_isChangeByItself flag makes OnTextChanged skip parsing. Doubles
 * show GlobalParameters.DecimalPlaces digits while unfocused and m_nDecimalDigits while focused.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;
using System.IO;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 只能输入数字类型的TextBox。
    /// </summary>
    [Description("TextBox Numeric Only")]
    public class TextBoxNumeric : UITextBox
    {
        /// <summary>
        /// 指示待验证的数字类型枚举。
        /// </summary>
        public enum NumericType
        {
            //整型
            NT_UINTEGER = 4,
            /// <summary>
            /// Only the three underlying values 4, 1 and 2 are distinct; every other member aliases
            /// one of them, so a test such as m_valueType == NumericType.NT_INTEGER is also true
            /// for Int, Int32, Integer and INT.
            /// </summary>
            NT_INTEGER = 1,
            //实型
            NT_DOUBLE = 2,
            // The names part 045 reads: whole numbers above zero.
            Positive = NT_UINTEGER,
            UInt = NT_UINTEGER,
            Int = NT_INTEGER,
            Double = NT_DOUBLE,
            // The names part 017 reads for the same types.
            Int32 = NT_INTEGER,
            Integer = NT_INTEGER,
            IntegerWithoutSign = NT_UINTEGER,
            // The names part 026's settings forms read.
            INT = NT_INTEGER,
            DoubleType = NT_DOUBLE,
            Float = NT_DOUBLE,
            // The names part 043 reads.
            Decimal = NT_DOUBLE,
            IntegerUnsigned = NT_UINTEGER,
            PInteger = NT_UINTEGER,
            Positive_plus_zero_Int = NT_UINTEGER,
            // The name part 022's map grid form reads.
            UnsignedInterger = NT_UINTEGER,
            Positive_plus_zero = NT_UINTEGER,
            // The names part 023 reads.
            Numeric = NT_DOUBLE,
            PositiveDecimal = NT_DOUBLE,
            // The name part 022's gridding dialog reads.
            DOUBLE = NT_DOUBLE
        }

        /// <summary>
        /// 指示错误码枚举。
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// 表示无错误。
            /// </summary>
            ET_NONE = 0,
            // The name part 024 reads for no error.
            Null = ET_NONE,
            // The names part 022 reads for no error.
            NotError = ET_NONE,
            NoneError = ET_NONE,
            NO_ERROR = ET_NONE,
            Empty = ET_NONE,
            /// <summary>
            /// 表示数值低于输入的最小值。
            /// </summary>
            ET_LESS_THAN_MIN = 1,
            /// <summary>
            /// 表示数值大于输入的最大值。
            /// </summary>
            ET_GREAT_THAN_MAX = 2,
            /// <summary>
            /// 表示小数位数溢出。
            /// </summary>
            ET_DECIMAL_DIGITS_OVERFLOW = 3,
            /// <summary>
            /// 表示输入了非法的数据类型。
            /// </summary>
            ET_VALUETYPE_NOTMATCH = 4,
            // The names part 045 reads for no error.
            None = ET_NONE,
            // The names part 017 reads for no error.
            NONE = ET_NONE,
            RightValue = ET_NONE,
            Correct = ET_NONE,
            Succeed = ET_NONE,
            Success = ET_NONE,
            // The names part 026's settings forms read.
            NoError = ET_NONE,
            OK = ET_NONE,
            Normal = ET_NONE,
            // The names part 043 reads.
            NoERR = ET_NONE,
            Nothing = ET_NONE,
            LegalInput = ET_NONE,
            NormalText = ET_NONE,
            /// <summary>
            /// These aliases equal the values CheckValueValid reports, so callers can test
            /// CurrentErrorType or ErrorEventArgs.ErrorType with either name.
            /// </summary>
            LessThanMin = ET_LESS_THAN_MIN,
            MoreThanMax = ET_GREAT_THAN_MAX,
        }

        /// <summary>
        /// 输入错误事件参数类。
        /// </summary>
        public class ErrorEventArgs : EventArgs
        {
            private ErrorType m_errorType;

            /// <summary>
            /// 获取错误类型。
            /// </summary>
            [ReadOnlyAttribute(true)]
            public ErrorType ErrorType
            {
                get { return m_errorType; }
            }

            /// <summary>
            /// 输入事件的参数。
            /// </summary>
            /// <param name="errorType">错误类型。</param>
            public ErrorEventArgs(ErrorType errorType)
            {
                m_errorType = errorType;
            }
        }

        #region 字段
        /// <summary>
        /// Win32 paste message, intercepted in WndProc to drop clipboard text that is not a number.
        /// </summary>
        private const int WM_PASTE = 0x0302;
        /// <summary>
        /// Win32 character message, intercepted in WndProc to filter single keystrokes before the
        /// base control inserts them.
        /// </summary>
        private const int WM_CHAR = 0x102;

        NumericType m_valueType = NumericType.NT_DOUBLE;
        /// <summary>
        /// Decides which bounds are inclusive in CheckValueValid and how GetTextBoxNumericInfo
        /// brackets the range in the tip.
        /// </summary>
        RangeType m_rangeType;
        /// <summary>
        /// Limits the digits after the point that typing may add to a double, and sets the
        /// precision shown while focused or while NeedLimitDecimalDigits is false.
        /// </summary>
        int m_nDecimalDigits;
        double m_maxValue;
        double m_minValue;
        /// <summary>
        /// The parsed number, updated by accepted edits and by the Value and Text setters; it can
        /// differ from the visible text, which may be rounded or truncated for display.
        /// </summary>
        double m_value;

        string m_defaultText;

        bool m_bShowError;
        ErrorType m_currentErrorType;
        ErrorProvider m_errorProvider;
        bool m_allowTextEmpty;
        /// <summary>
        /// Last text that OnTextChanged accepted; failed edits roll the text back to it.
        /// </summary>
        string m_strBeforeText;
        ToolTip toolTip = new ToolTip();
        Label lb_tips = new Label();

        /// <summary>
        /// Record whether MinValue and MaxValue were assigned; an unassigned side shows as infinite
        /// in GetTextBoxNumericInfo.
        /// </summary>
        bool m_bMinValueInitalized;
        bool m_bMaxValueInitalized;
        /// <summary>
        /// True after focus arrives with non-empty text; it makes double display use
        /// m_nDecimalDigits instead of GlobalParameters.DecimalPlaces.
        /// </summary>
        bool m_bShowRealValue;
        /// <summary>
        /// Raised by SetBaseText around its own writes so OnTextChanged skips parsing, rollback and
        /// ValueChanged for text the control produced itself.
        /// </summary>
        bool m_isChangeByItself;
        bool m_needLimitDecimalDigits = true;
        #endregion

        #region 事件
        /// <summary>
        /// 出现输入错误事件。
        /// </summary>
        [Description(" Occurs whenever a input error attempt is suppressed.")]
        [Category("Behavior")]
        public event EventHandler<ErrorEventArgs> ErrorInputed;
       #endregion

        /// <summary>
        /// TextBoxNumeric类型构造函数。
        /// </summary>
        public TextBoxNumeric()
        {
            TextAlign = HorizontalAlignment.Left;
            m_defaultText = "0";

            m_valueType = NumericType.NT_DOUBLE;
            // With the full double range as bounds, no range error is reported until a bound is
            // set.
            m_minValue = double.MinValue;
            m_maxValue = double.MaxValue;

            m_rangeType = RangeType.CloseClose;
            m_nDecimalDigits = 22;
            m_currentErrorType = ErrorType.ET_NONE;
            m_bShowError = true;

            m_errorProvider = new ErrorProvider();
            // Blinks only when the error shown changes, so repeating the same error does not blink
            // again.
            m_errorProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
            // Starts equal to the default text "0", the first baseline that OnTextChanged rolls
            // back to.
            m_strBeforeText = "0";

            this.toolTip.ShowAlways = true;

            this.lb_tips.Dock = DockStyle.Left;
            this.lb_tips.Visible = true;
            this.lb_tips.Width = 15;
            this.lb_tips.Height = 21;
            this.lb_tips.ForeColor = Color.Black;

            m_bMinValueInitalized = false;
            m_bMaxValueInitalized = false;
            m_bShowRealValue = false;
        }

        /// <summary>
        /// 返回指定小数位数的数值字符串。
        /// </summary>
        /// <param name="value">数值。</param>
        /// <param name="decimaldigits">小数位数。</param>
        /// <returns>数值字符串。</returns>
        public string GetLimitDigitString(double value, int decimaldigits)
        {
            // Formats with a fixed number of decimals, which rounds, then strips trailing zeros
            // and a dangling point: 3.14 with 4 digits gives "3.1400" then "3.14", 1.2367 with 2
            // gives "1.24", and 5 with 2 gives "5.00", "5." then "5". The trim runs only when a
            // point is present, so 100 with 0 digits keeps its zeros.
            string strValue = "";
            string dig = "F" + decimaldigits.ToString();
            strValue = value.ToString(dig);
            if (strValue.IndexOf('.') != -1)
            {
                strValue = strValue.TrimEnd('0');
                strValue = strValue.TrimEnd('.');
            }
            return strValue;
        }

        internal void SetText(string text)
        {
            // Writes text without parsing or validation; any exception goes to the application
            // output as a stack trace instead of propagating.
            try
            {
                SetBaseText(text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 属性
        /// <summary>
        /// 获取或设置是否需要限制小数位数。
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool NeedLimitDecimalDigits
        {
            // When true, unfocused double text is rounded to GlobalParameters.DecimalPlaces; when
            // false, every display uses m_nDecimalDigits.
            get { return m_needLimitDecimalDigits; }
            set { m_needLimitDecimalDigits = value; }
        }
        /// <summary>
        /// 获取或设置输入数字的类型。
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(NumericType.NT_DOUBLE)]
        public NumericType ValueType
        {
            get { return m_valueType; }
            set
            {
                // Clamps the stored bounds to the new type's range, checking the upper bound first
                // and the lower one only when the upper needed no change. Nothing is revalidated
                // or reformatted here, and the MinValue and MaxValue setters clamp by the current
                // type, so ValueType is best set before them.
                m_valueType = value;
                if (m_valueType == NumericType.NT_INTEGER)
                {
                    if (m_maxValue > (double)int.MaxValue)
                    {
                        m_maxValue = (double)int.MaxValue;
                    }
                    else if (m_minValue < (double)int.MinValue)
                    {
                        m_minValue = (double)int.MinValue;
                    }
                }
                else if (m_valueType == NumericType.NT_DOUBLE)
                {
                    if (m_maxValue > double.MaxValue)
                    {
                        m_maxValue = double.MaxValue;
                    }
                    else if (m_minValue < double.MinValue)
                    {
                        m_minValue = double.MinValue;
                    }
                }
                else if (m_valueType == NumericType.NT_UINTEGER)
                {
                    // For unsigned input, a bound above uint.MaxValue is cut to it, and a negative
                    // lower bound is raised to 0.
                    if (m_maxValue > uint.MaxValue)
                    {
                        m_maxValue = (double)uint.MaxValue;
                    }
                    else if (m_minValue < 0)
                    {
                        m_minValue = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置输入范围属性。
        /// </summary>
        [DefaultValue(RangeType.CloseClose)]
        [Category("Appearance")]
        [Browsable(true)]
        public RangeType RangeType
        {
            get { return m_rangeType; }
            set { m_rangeType = value; }
        }

        /// <summary>
        /// 获取或设置小数位数。
        /// </summary>
        [DefaultValue(10)]
        [Category("Appearance")]
        [Browsable(true)]
        public int DecimalDigits
        {
            get { return m_nDecimalDigits; }
            set { m_nDecimalDigits = value; }
        }

        /// <summary>
        /// 获取或设置最大值。
        /// </summary>
        [DefaultValue(double.MaxValue)]
        [Category("Appearance")]
        [Browsable(true)]
        public double MaxValue
        {
            get { return m_maxValue; }
            set
            {
                // Clamps to the current type's range, so 5e9 becomes int.MaxValue for NT_INTEGER.
                // It then marks the bound as explicit and revalidates the current Value, which may
                // show the error icon at once.
                if (m_valueType == NumericType.NT_INTEGER)
                {
                    if (value > (double)int.MaxValue)
                    {
                        m_maxValue = (double)int.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value;
                    }
                }
                else if (m_valueType == NumericType.NT_DOUBLE)
                {
                    if (value > double.MaxValue)
                    {
                        m_maxValue = double.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value;
                    }
                }
                else if (m_valueType == NumericType.NT_UINTEGER)
                {
                    if (value > uint.MaxValue)
                    {
                        m_maxValue = (double)uint.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value;
                    }
                }

                m_bMaxValueInitalized = true;

                CheckValueValid(Value);
            }
        }

        /// <summary>
        /// 获取或设置最小值。
        /// </summary>
        [DefaultValue(double.MinValue)]
        [Category("Appearance")]
        [Browsable(true)]
        public double MinValue
        {
            get { return m_minValue; }
            set
            {
                if (m_valueType == NumericType.NT_INTEGER)
                {
                    if (value < (double)int.MinValue)
                    {
                        m_minValue = (double)int.MinValue;
                    }
                    else
                    {
                        m_minValue = value;
                    }
                }
                else if (m_valueType == NumericType.NT_DOUBLE)
                {
                    if (value < double.MinValue)
                    {
                        m_minValue = double.MinValue;
                    }
                    else
                    {
                        m_minValue = value;
                    }
                }
                else if (m_valueType == NumericType.NT_UINTEGER)
                {
                    // For unsigned input a negative lower bound becomes 0, so setting MinValue to
                    // -5 reads back 0.
                    if (value < 0)
                    {
                        m_minValue = 0;
                    }
                    else
                    {
                        m_minValue = value;
                    }
                }

                m_bMinValueInitalized = true;

                CheckValueValid(Value);
            }
        }

        /// <summary>
        /// 获取或设置显示数值。
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public double Value
        {
            get { return m_value; }
            set
            {
                // The value is stored and checked first; an out-of-range value is kept and only
                // flagged by the error provider, not rejected.
                m_value = value;

                CheckValueValid(value);

                // Integer types also format with m_nDecimalDigits, so a fractional value keeps its
                // fraction in the text: 2.5 shows as "2.5".
                if (m_valueType == NumericType.NT_INTEGER || m_valueType == NumericType.NT_UINTEGER)
                {
                    this.SetBaseText(GetLimitDigitString(value, m_nDecimalDigits));
                    return;
                }
                else if (m_valueType == NumericType.NT_DOUBLE)
                {
                    // Unfocused doubles show GlobalParameters.DecimalPlaces digits; while focused,
                    // or with limiting off, they show m_nDecimalDigits. SetBaseText keeps
                    // ValueChanged from firing for this write.
                    if (this.NeedLimitDecimalDigits && !this.m_bShowRealValue)
                    {
                        this.SetBaseText(GetLimitDigitString(value, GlobalParameters.DecimalPlaces));
                    }
                    else
                    {
                        this.SetBaseText(GetLimitDigitString(value, m_nDecimalDigits));
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置默认文本。
        /// </summary>
        [DefaultValue("0")]
        [Category("Appearance")]
        [Browsable(true)]
        public string DefaultText
        {
            get { return m_defaultText; }
            set
            {
                string oldValue = m_defaultText;
                // Replaces the visible text only if it still shows the old default, so text the
                // user entered is kept; an empty or null default throws.
                if (m_defaultText != value)
                {
                    if (!String.IsNullOrEmpty(value))
                    {
                        m_defaultText = value;
                        if (Text == oldValue)
                        {
                            Text = m_defaultText;
                        }
                    }
                    else
                    {
                        throw (new ArgumentOutOfRangeException("value", "The default text cannot be empty."));
                    }
                }
            }
        }

        /// <summary>
        /// 获取或是否显示错误提示。
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowErrorTip
        {
            get { return m_bShowError; }
            set
            {
                m_bShowError = value;

                // Turning tips off clears the icon; turning them on reruns OnTextChanged with null
                // arguments, which re-parses only when the text differs from m_strBeforeText.
                if (!m_bShowError)
                {
                    m_errorProvider.Clear();
                }
                else
                {
                    OnTextChanged(null);
                }
            }
        }

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue("0")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                try
                {
                    // A null value throws here and the empty catch swallows it. Empty text sets
                    // m_value to 0 with no range check. Otherwise TryParse writes straight into
                    // m_value, so unparsable text leaves the display as it was but resets m_value
                    // to 0.
                    if (value.Equals(String.Empty))
                    {
                        m_value = 0;
                        this.SetBaseText(value);
                    }
                    else if (double.TryParse(value, out m_value))
                    {
                        if (ValueType == TextBoxNumeric.NumericType.NT_INTEGER)
                        {
                            // The cast truncates only the display: "3.9" keeps m_value at 3.9 but
                            // shows "3". None of these branches calls CheckValueValid.
                            this.SetBaseText(((int)m_value).ToString());
                        }
                        else if (ValueType == TextBoxNumeric.NumericType.NT_UINTEGER)
                        {
                            this.SetBaseText(((uint)m_value).ToString());
                        }
                        else if (ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                        {
                            if (this.NeedLimitDecimalDigits && !m_bShowRealValue)
                            {
                                this.SetBaseText(GetLimitDigitString(m_value, GlobalParameters.DecimalPlaces));
                            }
                            else
                            {
                                this.SetBaseText(GetLimitDigitString(m_value, m_nDecimalDigits));
                            }
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// 对齐方式
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(typeof(HorizontalAlignment), "Right")]
        public HorizontalAlignment TextAlign
        {
            get
            {
                return base.TextAlign;
            }
            set
            {
                base.TextAlign = value;
            }
        }

        /// <summary>
        /// 获取当前错误类型。
        /// </summary>
        public ErrorType CurrentErrorType
        {
            // Result of the last CheckValueValid call, reset to ET_NONE when the control is
            // disabled.
            get { return m_currentErrorType; }
        }

        /// <summary>
        /// 获取或设置文本是否可为空。
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool AllowTextEmpty
        {
            // Consulted only in OnLostFocus. OnTextChanged never parses empty text, so m_value
            // keeps its last number while the box is empty.
            get { return m_allowTextEmpty; }
            set { m_allowTextEmpty = value; }
        }
        #endregion

        #region 委托
        /// <summary>
        /// 文本变化委托。
        /// </summary>
        /// <param name="sender">事件触发者。</param>
        /// <param name="e">EventArgs类型的事件参数。</param>
        public delegate void ValueChangedEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only from OnTextChanged after a typed or pasted edit parses; writes through
        /// SetBaseText, Value or Text do not raise it.
        /// </summary>
        ValueChangedEventHandler eventValueChanged;

        /// <summary>
        /// 获取或设置文本变化事件。
        /// </summary>
        public event ValueChangedEventHandler ValueChanged
        {
            add { eventValueChanged += value; }
            remove { eventValueChanged -= value; }
        }
        #endregion

        #region 控件事件重写
        /// <summary>
        /// 获得焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            this.SelectAll();
            if (Text != string.Empty) //文本不能为空,不然double.parse()会引发异常
            {
                // Focus switches on real-value mode for every type, but only doubles with limiting
                // on are redisplayed, using m_nDecimalDigits instead of the rounded global
                // precision.
                m_bShowRealValue = true;
                if (m_needLimitDecimalDigits && ValueType == NumericType.NT_DOUBLE)
                {
                    SetBaseText(GetLimitDigitString(m_value, m_nDecimalDigits));
                }
            }
            base.OnGotFocus(e);
        }

        /// <summary>
        /// 失去焦点事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // Empty text on leaving is kept if AllowTextEmpty is set. Otherwise it becomes 0 when
            // the range contains 0, or else the stored value: with bounds 5 and 10 and m_value 7,
            // the box refills with "7".
            if (this.Text.Equals(string.Empty)) //之前允许输入空，文本变化后为空，此时不应再强制赋值0
            {
                if (m_allowTextEmpty)
                {
                    SetBaseText(string.Empty);
                }
                else if (MinValue <= 0 && MaxValue >= 0)
                {
                    m_value = 0;
                    SetBaseText("0");
                }
                else
                {
                    SetBaseText(Value.ToString());
                }
            }
            //是否需要限制小数位数
            if (m_needLimitDecimalDigits && ValueType == NumericType.NT_DOUBLE && Text != string.Empty)
            {
                // Leaving focus ends real-value mode for doubles and rounds the text back to
                // GlobalParameters.DecimalPlaces, while m_value keeps the full number.
                m_bShowRealValue = false;
                SetBaseText(GetLimitDigitString(m_value, GlobalParameters.DecimalPlaces));
            }
            else if (!m_needLimitDecimalDigits && Text != string.Empty)
            {
                // With limiting off, every type, integers included, is rewritten with
                // m_nDecimalDigits.
                SetBaseText(GetLimitDigitString(m_value, m_nDecimalDigits));
            }
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 文本改变事件。
        /// </summary>
        /// <param name="e">EventArgs类型的事件参数。</param>
        protected override void OnTextChanged(EventArgs e)
        {
            string stringForTest = this.Text;
            // Parsing is skipped when the text is unchanged, a lone minus sign, empty, written by
            // the control itself, or ends in an unfinished exponent, so these in-between states
            // are neither rolled back nor reported.
            bool isScientificCheck = ScientificCheck(stringForTest);
            try
            {
                if (!stringForTest.Equals(m_strBeforeText) && !stringForTest.Equals("-") && !stringForTest.Equals(String.Empty) && !this.m_isChangeByItself && !isScientificCheck)
                {
                    if (m_valueType == NumericType.NT_INTEGER)
                    {
                        int newValue = 0;

                        if (int.TryParse(stringForTest, out newValue))
                        {
                            // An out-of-range number is still stored and ValueChanged still fires;
                            // CheckValueValid only flags it.
                            m_value = newValue;
                            CheckValueValid(m_value);

                            if (eventValueChanged != null)
                            {
                                eventValueChanged(this, new EventArgs());
                            }
                        }
                        else
                        {
                            // A failed int parse rolls back to the last accepted text, with the
                            // caret at its end. This happens, for example, after pasting "1.5",
                            // which passes the double check in WndProc, into an integer box. The
                            // assignment goes through the overridden Text setter and its
                            // SetBaseText guard.
                            this.Text = m_strBeforeText;
                            this.SelectionStart = m_strBeforeText.Length;
                        }
                    }
                    else if (m_valueType == NumericType.NT_UINTEGER)
                    {
                        uint newValue = 0;
                        if (uint.TryParse(stringForTest, out newValue))
                        {
                            m_value = newValue;
                            CheckValueValid(m_value);

                            if (eventValueChanged != null)
                            {
                                eventValueChanged(this, new EventArgs());
                            }
                        }
                        else
                        {
                            // If the previous text held a minus sign it is not restored, and the
                            // box is cleared instead.
                            if (m_strBeforeText.Contains("-"))
                            {
                                this.Text = "";
                            }
                            else
                            {
                                this.Text = m_strBeforeText;
                            }

                            this.SelectionStart = m_strBeforeText.Length;
                        }
                    }
                    else
                    {
                        double newValue = 0.0;
                        if (double.TryParse(stringForTest, out newValue))
                        {
                            // Too many decimals rolls the text back. With m_nDecimalDigits at 2,
                            // "1.234" has its point at index 1, and 5 - 1 - 1 = 3 digits follow
                            // it, so the previous text such as "1.23" returns.
                            if (stringForTest.IndexOf('.') != -1 && stringForTest.Length - stringForTest.IndexOf('.') - 1 > m_nDecimalDigits)
                            {
                                Text = m_strBeforeText;
                                this.SelectionStart = m_strBeforeText.Length;
                            }
                            else
                            {
                                m_value = newValue;
                                CheckValueValid(m_value);

                                if (eventValueChanged != null)
                                {
                                    eventValueChanged(this, new EventArgs());
                                }
                            }
                        }
                        else
                        {
                            // Unparsable double text, such as "5-" after a minus typed at the end,
                            // rolls back with the guard held so the restoring write is not parsed
                            // again.
                            this.m_isChangeByItself = true;
                            this.Text = m_strBeforeText;
                            this.m_isChangeByItself = false;
                            this.SelectionStart = m_strBeforeText.Length;
                        }
                    }
                }

                // TextChanged subscribers are notified on every path, including rollbacks and the
                // control's own writes, before the current text becomes the new baseline. If an
                // earlier step throws, the catch skips this and m_strBeforeText keeps its old
                // value.
                base.OnTextChanged(e);
                m_strBeforeText = this.Text;
            }
            catch
            {

            }
        }

        /// <summary>
        /// 主键改变事件。
        /// </summary>
        /// <param name="e">EventArgs类型的事件参数。</param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            try
            {
                // Disabling clears the icon and error state; enabling re-checks the stored value
                // so an out-of-range value is flagged again.
                base.OnEnabledChanged(e);
                if (!this.Enabled)
                {
                    m_errorProvider.Clear();
                    m_currentErrorType = ErrorType.ET_NONE;
                }
                else
                {
                    CheckValueValid(m_value);
                 }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 内部函数
        /// <summary>
        /// 限制输入为数字。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_CHAR:    //按键输入事件
                    // Accepted characters are the digits 0 to 9 (codes 48 to 57), one minus sign
                    // (45) while the text has none, backspace (8), and the control codes for
                    // Ctrl+C, Ctrl+V and Ctrl+X (3, 22, 24). The minus test ignores the caret
                    // position, so "5-" can be typed and OnTextChanged then rolls it back.
                    int wparam = m.WParam.ToInt32();//toint()为unicode值解发blank的判断条件                
                    //处理数字，删除回车键
                    bool bResult = ((wparam > 47) && (wparam < 58) || (wparam == 45 && !(this.Text.Contains("-"))) || ((wparam == 8) || (wparam == 3) || (wparam == 22) || (wparam == 24)));
                    if (!bResult)
                    {
                        if (this.m_valueType == NumericType.NT_DOUBLE)
                        {
                            //小数点,并且文本框中不能存在“.” 可以改成除了数字外的其他字符都不处理
                            bResult = (wparam == 46) && !(this.Text.Contains("."));
                        }

                        if (!bResult)
                        {
                            // Zeroing WParam turns the key into a NUL character, so the base
                            // control inserts nothing and letters or Enter are dropped.
                            m.WParam = IntPtr.Zero;
                        }                                                    
                    }
                    //NT_UINTEGER中剔除“-”，主要是剔除“0-1”这类字符
                    else if (this.m_valueType == NumericType.NT_UINTEGER)  
                    {
                          // Unsigned boxes drop the minus sign even though it passed the first
                          // check.
                          bResult = (!(wparam == 45));
                          if (!bResult)
                          {
                              m.WParam = IntPtr.Zero;
                          }
                    }  
                    break;
                case WM_PASTE:    //Ctrl + v（粘贴）事件
                    // The paste goes through only when the whole clipboard string parses as a
                    // double; otherwise returning before the base call drops it. The text it
                    // merges with is not checked, so OnTextChanged still re-parses the result for
                    // the current type.
                    IDataObject iData = Clipboard.GetDataObject();
                    if (iData.GetDataPresent(DataFormats.Text))
                    {
                        string strText = (string)iData.GetData(DataFormats.Text);
                        double value = 0.0;
                        if (!double.TryParse(strText, out value))
                        {
                            m.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    else
                    {
                        m.Result = IntPtr.Zero;
                        return;
                    }
                    break;
                default:
                    break;
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Every write the control makes to its own text goes through here, so OnTextChanged treats
        /// it as self-made: no parsing, no rollback and no ValueChanged.
        /// </summary>
        private void SetBaseText(string text)
        {
            this.m_isChangeByItself = true;
            base.Text = text;
            this.m_isChangeByItself = false;
        }

        /// <summary>
        /// Builds the limits text appended to error tips: a type line, for doubles a decimal places
        /// line, then the range in interval notation.
        /// </summary>
        private string GetTextBoxNumericInfo()
        {
            string strLimitInfo = string.Empty;
            
            try
            {
                string strlLine = "\r\n";
                string strType = string.Empty;
                string strDecimalPlaces = string.Empty;
                string strNumberRange = string.Empty;
                string strNumberRangeInfo = string.Empty;

                // A bound gets a square bracket only when it was assigned and RangeType includes
                // it; assigned but excluded gives a round bracket, and never assigned gives
                // infinity. For example, CloseOpen with MinValue 0 set and MaxValue unset gives
                // "[0 , +", then the infinity text and ")".
                bool bMinValueContain = this.RangeType == RangeType.CloseClose || this.RangeType == RangeType.CloseOpen;
                bool bMaxValueContain = this.RangeType == RangeType.CloseClose || this.RangeType == RangeType.OpenClose;
                if (!this.m_bMinValueInitalized)
                {
                    bMinValueContain = false;
                }
                if (!this.m_bMaxValueInitalized)
                {
                    bMaxValueContain = false;
                }


                if (m_valueType == NumericType.NT_DOUBLE)
                {                   
                    strType = string.Format(ControlsResources.String_NumberType, SuperMap.Desktop.Properties.CoreResources.String_FieldType_Double) + strlLine;
                    strDecimalPlaces = string.Format(ControlsResources.String_DecimalPlaces, m_nDecimalDigits) + strlLine;


                    //处理最小值
                    if (bMinValueContain)
                    {
                        strNumberRange = "[" + this.MinValue.ToString();
                    }
                    else if (this.m_bMinValueInitalized)
                    {
                        strNumberRange = "(" + this.MinValue.ToString();
                    }
                    else
                    {
                        strNumberRange = "(" + "-" + ControlsResources.String_Number_Infinity;
                    }

                    //处理最大值
                    if (bMaxValueContain)
                    {
                        strNumberRangeInfo = this.MaxValue.ToString() + "]";
                    }
                    else if (this.m_bMaxValueInitalized)
                    {
                        strNumberRangeInfo = this.MaxValue.ToString() + ")";
                    }
                    else
                    {
                        strNumberRangeInfo = "+" + ControlsResources.String_Number_Infinity + ")";
                    }
                }
                else
                {
                    // Integer and unsigned boxes both get the integer type name and no decimal
                    // places line.
                    strType = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Int) + strlLine;


                    if (bMinValueContain)
                    {
                        strNumberRange = "[" + this.MinValue.ToString();
                    }
                    else if (this.m_bMinValueInitalized)
                    {
                        strNumberRange = "(" + this.MinValue.ToString();
                    }
                    else
                    {
                        strNumberRange = "(" + "-" + ControlsResources.String_Number_Infinity;
                    }

                    if (bMaxValueContain)
                    {
                        strNumberRangeInfo = this.MaxValue.ToString() + "]";
                    }
                    else if (this.m_bMaxValueInitalized)
                    {
                        strNumberRangeInfo = this.MaxValue.ToString() + ")";
                    }
                    else
                    {
                        strNumberRangeInfo = "+" + ControlsResources.String_Number_Infinity + ")";
                    }
                }

                strLimitInfo = strType + strDecimalPlaces + ControlsResources.String_NumberRange + strNumberRange + " , " + strNumberRangeInfo;
            }
            catch
            { 
                
            }

            // The result is assigned only at the end of the try, so any exception yields an empty
            // string.
            return strLimitInfo;
        }

        private void ProcessErrorInfomation(ErrorType type)
        {
            try
            {
                string strErrorInfo = string.Empty;
                // Clearing first means ET_NONE simply removes the icon.
                m_errorProvider.Clear();
                m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
                m_currentErrorType = type;
                // ErrorInputed fires for every error even when ShowErrorTip is off; tip text is
                // set only when tips are shown and the control is enabled.
                if (ErrorInputed != null && type != ErrorType.ET_NONE)
                {
                    ErrorInputed(this, new ErrorEventArgs(type));
                }

                if (m_bShowError && (type != ErrorType.ET_NONE))
                {

                    switch (type)
                    {                      
                        case ErrorType.ET_DECIMAL_DIGITS_OVERFLOW:
                            strErrorInfo = ControlsResources.String_DecimalOverflow;
                            break;
                        case ErrorType.ET_GREAT_THAN_MAX:
                            strErrorInfo = ControlsResources.String_MoreThanMax;
                            break;
                        case ErrorType.ET_LESS_THAN_MIN:
                            strErrorInfo = ControlsResources.String_LessThanMin;
                            break;
                        case ErrorType.ET_VALUETYPE_NOTMATCH:
                            strErrorInfo = ControlsResources.String_ValueTypeNotMatch;
                            break;
                        default: 
                            strErrorInfo = string.Empty;
                            break;
                    }

                    if (strErrorInfo != string.Empty && this.Enabled)
                    {
                        // The tip is the tooltip prefix, the specific message, a blank line and
                        // the limits from GetTextBoxNumericInfo.
                        string strMessage = ControlsResources.String_ToolTip + strErrorInfo + "\r\n\r\n" + GetTextBoxNumericInfo();
                        m_errorProvider.SetError(this, strMessage);
                    }
                }               
            }
            catch 
            {

            }         
        }

        /// <summary>
        /// 数值判断。
        /// </summary>
        /// <param name="value">数值。</param>
        /// <returns>错误类型。</returns>
        private ErrorType CheckValueValid(double value)
        {
            ErrorType errorType = ErrorType.ET_NONE;
            try
            {
                
                // CloseClose includes both bounds, CloseOpen only the minimum and OpenClose only
                // the maximum; any other value excludes both.
                bool bMinvalueContain = this.RangeType == RangeType.CloseClose || this.RangeType == RangeType.CloseOpen;
                bool bMaxvalueContain = this.RangeType == RangeType.CloseClose || this.RangeType == RangeType.OpenClose;

                // The upper bound is tested first, so with MinValue 10 and MaxValue 5 the value 7
                // reports ET_GREAT_THAN_MAX. With CloseOpen and MaxValue 10, the value 10 itself
                // counts as too large. NaN fails every comparison and passes as ET_NONE.
                if ((bMaxvalueContain && value > m_maxValue) || (!bMaxvalueContain && value >= m_maxValue))
                {
                    errorType = ErrorType.ET_GREAT_THAN_MAX;
                }
                else if ((bMinvalueContain && value < m_minValue) || (!bMinvalueContain && value <= m_minValue))
                {
                    errorType = ErrorType.ET_LESS_THAN_MIN;
                }
            }
            catch
            {
                
            }
       
            

            // The result always reaches the error provider, including ET_NONE, which clears any
            // tip shown.
            ProcessErrorInfomation(errorType);
            
            return errorType;
        }

        /// <summary>
        /// 科学计数法检验
        /// </summary>
        /// <param name="text">需检验的值</param>
        /// <returns></returns>
        private bool ScientificCheck(string text)
        {
            // Detects an unfinished exponent after trimming spaces: "2.5e" has e at index 3 of a
            // 4-character string, and "2.5E-" has E- at index 3 of 5, so both return true. IndexOf
            // finds only the first occurrence, so "1e5e" returns false.
            string strValue = text.Trim(' ');
            bool valueOut = false;
            if ((strValue.IndexOf("e") != -1 && strValue.IndexOf("e") == (strValue.Length - 1)) || (strValue.IndexOf("E") != -1 && strValue.IndexOf("E") == (strValue.Length - 1)) || (strValue.IndexOf("e-") != -1 && strValue.IndexOf("e-") == (strValue.Length - 2)) || (strValue.IndexOf("E-") != -1 && strValue.IndexOf("E-") == (strValue.Length - 2)))//第一个字符不判断可适应E
            {
                valueOut = true;
            }
            return valueOut;
        }

        #endregion
    }
}
