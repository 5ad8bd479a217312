/*
 * A DataGridView text cell that holds a numeric value together with a type, lower and upper
 * limits, a range kind and a decimal count, and checks typed text against them, reporting problems
 * through ErrorText. The real value is kept in m_value as a round-trip string, while base.Value
 * holds the displayed text, which for floating types is trimmed to GlobalParameters.DecimalPlaces
 * unless the cell is being edited. OnEnter subscribes grid-level EditingControlShowing and
 * CellValueChanged handlers, and the first of these hooks KeyUp and TextChanged on the editing
 * TextBox; OnLeave unhooks all of them and parses the edited text back into Value. Each keystroke
 * commits the edit, so CellValueChanged fires while typing and raises ValueChanged, while
 * m_isChangeByItself, set around SetBaseValue, keeps the cell's own writes from being taken as
 * user edits.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 现在的做法应该是只能录入数值。
    /// </summary>
    class DataGridViewNumbricTextBoxCell : DataGridViewTextBoxCell
    {
        // 错误类型，与返回说明的对应关系：目前可以返回的值就五种类型，四种错误加上无错误
        // ET_NONE 没错哦 ET_LESS_THAN_MIN 小于最小值 ET_GREAT_THAN_MAX 大于最大值
        // ET_DECIMAL_DIGITS_OVERFLOW 小数位数过多 ET_VALUETYPE_NOTMATCH 值与数值类型不匹配 ET_LENGTH_THAN_MAX 换算后该字段的值长度超了
        public enum ErrorType 
        {
            /// <summary>
            /// ET_NONE is what CheckValueValid returns for an in-range value, and passing it to
            /// ProcessErrorInfomation clears ErrorText.
            /// </summary>
            ET_NONE = 0,
            ET_LESS_THAN_MIN = 1,
            ET_GREAT_THAN_MAX = 2,
            ET_DECIMAL_DIGITS_OVERFLOW = 3,
            ET_VALUETYPE_NOTMATCH = 4,
            ET_LENGTH_THAN_MAX = 5
        }

        /// <summary>
        /// 说明总的数值的可能类型
        /// </summary>
        public enum NumericType 
        {
            /// <summary>
            /// 非数值类型
            /// </summary>
            NT_NOTNUMERIC = 0,   //非数值类型
            /// <summary>
            /// 16位数值类型
            /// </summary>
            NT_INTEGER16 = 1,   //16位数值
            /// <summary>
            /// 32位数值类型
            /// </summary>
            NT_INTEGER = 2,    //32位数值
            /// <summary>
            /// 64位数值类型
            /// </summary>
            NT_INTEGER64 = 3,  //64位数值
            /// <summary>
            /// 双精度浮点数值类型
            /// </summary>
            NT_DOUBLE = 4,     //双精度浮点数
            /// <summary>
            /// 单精度浮点数值类型
            /// </summary>
            NT_SINGLE = 5, //单精度浮点数
            // The names part 017 reads: any number, and the double.
            自适应 = NT_NOTNUMERIC,
            Double = NT_DOUBLE,
            // The names part 032 reads for the 32-bit integer.
            Int = NT_INTEGER,
            /// <summary>
            /// The aliases share numeric values with the NT_ members, so a cell set to Double,
            /// Number or AllDouble equals NT_DOUBLE and takes every NT_DOUBLE branch, Int and
            /// Integer take the 32-bit integer branches, and 自适应 behaves as NT_NOTNUMERIC.
            /// </summary>
            Integer = NT_INTEGER
            ,
            // The name part 043 reads for any number.
            Number = NT_DOUBLE,
            // The name part 022's transformation window reads for any double, signed or not.
            AllDouble = NT_DOUBLE

        }

        /// <summary>
        /// The constructor assigns this again through CellValueType so that the limit clamping
        /// runs.
        /// </summary>
        private NumericType m_cellValueType = NumericType.NT_DOUBLE;
        private SuperMap.Desktop.RangeType m_rangeType; //范围类型
        private int m_nDecimalDigits;         //小数位数
        private object m_maxValue;            // 数值范围内的最大值
        private object m_minValue;           //数值范围内的最小值
        private object m_value;               //单元素数值
        /// <summary>
        /// Read only to build the tooltip for ET_LENGTH_THAN_MAX.
        /// </summary>
        private int m_maxLength = 255;
        private ErrorType m_currentErrorType;
        /// <summary>
        /// True between OnEnter and OnLeave; while it is true the Value setter shows the full
        /// m_value instead of the trimmed text, so the editor shows every digit.
        /// </summary>
        private bool m_isShowRealValue; // 标识是否显示真正的值
        /// <summary>
        /// Without these two flags the tooltip prints an open infinite bound instead of the default
        /// double extremes.
        /// </summary>
        private bool m_bMinValueInitalized;     //是否已经初始化过最小值，默认为false
        private bool m_bMaxValueInitalized;     //是否已经初始化过最大值，默认为false
        /// <summary>
        /// Read only in OnLeave, where either flag together with the edited text "0" stops the text
        /// from being written back into Value.
        /// </summary>
        private bool m_bInputOperationKeys; //用户是否输入了操作符号
        private bool m_bInputDecimalPointKeys; //用户是否输入了小数点
        /// <summary>
        /// Once Value has been assigned, OnEnter trusts m_value over whatever text is displayed.
        /// </summary>
        private bool m_isValueSet=false;
        /// <summary>
        /// Set in OnLeave and cleared in OnEnter; the CellValueChanged handler raises nothing while
        /// it is true.
        /// </summary>
        private bool m_isMouseLeave  = false;
        private bool m_needLimitDecimalDigits = true;
        /// <summary>
        /// True only during the base.Value write inside SetBaseValue.
        /// </summary>
        private bool m_isChangeByItself = false;
        /// <summary>
        /// Kept so OnLeave can remove the handlers attached in DataGridView_EditingControlShowing.
        /// </summary>
        private TextBox m_editingTextBox;


        /// <summary>
        /// 功能：初始化DataGridViewNumericTextBoxCell的值小数位数默认是22位，最大值和最小值都是双精度数值类型
        /// 的最大和最小值
        /// </summary>
        public DataGridViewNumbricTextBoxCell()
        {
            m_needLimitDecimalDigits = true;
            m_rangeType = RangeType.Close;
            m_minValue = double.MinValue;
            m_maxValue = double.MaxValue;
            // The limits are assigned first because this setter runs CheckMaxOrMinValueValid on
            // them.
            this.CellValueType = NumericType.NT_DOUBLE;
            // This count is shown only in the tooltip; the displayed value is trimmed with
            // GlobalParameters.DecimalPlaces instead.
            m_nDecimalDigits = 22;
            m_isShowRealValue = false;
        }

        /// <summary>
        /// Formats with fixed-point notation at the given number of decimals, then drops trailing
        /// zeros and a trailing dot. For example 3.14159 with 2 gives "3.14", 2.5 with 3 gives
        /// "2.500" and then "2.5", and 100 with 0 gives "100" untouched.
        /// </summary>
        public string GetLimitDigitString(double value, int decimaldigits)
        {
            string sRet = "";

            string FormatString = "F" + decimaldigits.ToString();
            // Trimming runs only when the format has decimals, so the zeros of a whole number
            // are kept.
            sRet = value.ToString(FormatString);
            if (decimaldigits > 0)
            {
                // Zeros are trimmed before the dot, so 4 with 2 decimals goes "4.00", then "4.",
                // then "4".
                sRet = sRet.TrimEnd(new char[] { '0' });
                sRet = sRet.TrimEnd(new char[] { '.' });
            }

            return sRet;
        }

        /// <summary>
        /// Every raise in this cell passes true for IsModify.
        /// </summary>
        public class ValueChangedEventArgs : EventArgs
        {
            private bool m_isModify = false;

            public ValueChangedEventArgs(bool isModify)
            {
                m_isModify = isModify;
            }

            public bool IsModify
            {
                get { return m_isModify; }
                set { m_isModify = value; }
            }
        }

        public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
        
        #region 定义属性，事件等
        /// <summary>
        /// Raised from the CellValueChanged handler after a user edit, never for writes made
        /// through SetBaseValue.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;


        /// <summary>
        /// When false, the Value setter displays the full round-trip text instead of the trimmed
        /// one.
        /// </summary>
        [DefaultValue(true)]
        [Category("Appearance")]
        [Browsable(true)]
        public bool NeedLimitDecimalDigits
        {
            get { return m_needLimitDecimalDigits; }
            set { m_needLimitDecimalDigits = value; }
        }

        #region 改变单元格类型，也就是改变最大值和最小值的默认值
        [DefaultValue(NumericType.NT_DOUBLE)]
        [Category("Appearance")]
        [Browsable(true)]
        public NumericType CellValueType 
        {
            get 
            { 
                return m_cellValueType;
            }
            set 
            {
                m_cellValueType = value;
                // Re-clamping the existing limits keeps them inside the new type's range. Both max
                // and min are clamped as needed.
                CheckMaxOrMinValueValid();
            }
        }
        #endregion

        #region 改变范围类型
        [DefaultValue(RangeType.Close)]
        [Category("Appearance")]
        [Browsable(true)]
        public SuperMap.Desktop.RangeType RangeType
        {
            get 
            {
                return m_rangeType;
            }
            set 
            {
                m_rangeType = value;
            }
        }
        #endregion

        #region 改变小数位数
        /// <summary>
        /// Only GetTextBoxNumericInfo reads this; it does not round the stored or displayed value.
        /// </summary>
        [DefaultValue(10)]
        [Category("Appearance")]
        [Browsable(true)]
        public int DecimalDigits
        {
            get 
            {
                return m_nDecimalDigits;
            }
            set 
            {
                m_nDecimalDigits = value;
            
            }
        }
        #endregion

        #region 改变可输入最大值

        [DefaultValue(double.MaxValue)]
        [Category("Appearance")]
        [Browsable(true)]
        public double MaxValue
        {
            get 
            {
                return Convert.ToDouble(m_maxValue); 
            }
            // Only the upper side is clamped: a value above the current type's maximum is stored
            // as that boxed maximum, and any other value is stored as its string, so a fractional
            // limit is kept even for integer types. For example, with NT_INTEGER16, 40000 becomes
            // 32767 and 100.5 is stored as "100.5". For NT_NOTNUMERIC no branch matches and the
            // previous limit stays.
            set 
            {
                //对输入值的判断，如果这个值输入了，要判断是否超出了类型的最值，超出就截断为极值
                if (m_cellValueType == NumericType.NT_INTEGER16)
                {
                    if (value > Int16.MaxValue)
                    {
                        m_maxValue = Int16.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_INTEGER)
                {
                    if (value > Int32.MaxValue)
                    {
                        m_maxValue = Int32.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_INTEGER64)
                {
                    if (value > Int64.MaxValue)
                    {
                        m_maxValue = Int64.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_SINGLE)
                {
                    if (value > Single.MaxValue)
                    {
                        m_maxValue = Single.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_DOUBLE)
                {
                    if (value > Double.MaxValue)
                    {
                        // Only positive infinity compares above Double.MaxValue, so that is the
                        // one value replaced here; the "R" format keeps every other double exact.
                        m_maxValue = Double.MaxValue;
                    }
                    else
                    {
                        m_maxValue = value.ToString("R");
                    }
                }
                // Set even when no branch matched; it makes the tooltip print this limit and
                // allows a closed bracket on the right.
                m_bMaxValueInitalized = true;
            }
        }
        #endregion

        #region 改变可输入最小值
        [DefaultValue(double.MinValue)]
        [Category("Appearance")]
        [Browsable(true)]
        public double MinValue
        {
            get 
            {
                return Convert.ToDouble(m_minValue);
            }
            // Mirrors MaxValue: a value below the type's minimum becomes the boxed minimum, and
            // anything else is stored as its string, so with NT_INTEGER, -3e9 becomes
            // Int32.MinValue.
            set 
            {
                if (m_cellValueType == NumericType.NT_INTEGER16)
                {
                    if (value < Int16.MinValue)
                    {
                        m_minValue = Int16.MinValue;
                    }
                    else
                    {
                        m_minValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_INTEGER)
                {
                    if (value < Int32.MinValue)
                    {
                        m_minValue = Int32.MinValue;
                    }
                    else
                    {
                        m_minValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_INTEGER64)
                {
                    if (value < Int64.MinValue)
                    {
                        m_minValue = Int64.MinValue;
                    }
                    else
                    {
                        m_minValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_SINGLE)
                {
                    if (value < Single.MinValue)
                    {
                        m_minValue = Single.MinValue;
                    }
                    else
                    {
                        m_minValue = value.ToString();
                    }
                }
                else if (m_cellValueType == NumericType.NT_DOUBLE)
                {
                    if (value < Double.MinValue)
                    {
                        m_minValue = Double.MinValue;
                    }
                    else
                    {
                        m_minValue = value.ToString("R");
                    }
                }
                // Makes the tooltip print this limit instead of an open negative-infinity bound.
                m_bMinValueInitalized = true;
            }
        }
        #endregion


        #region 单元格的值
        public double Value
        {
            get
            {
                double dataValue = 0;
                // 真正值存放在m_value中  不管怎么样先把值取出来吧
                dataValue = Convert.ToDouble(m_value);
                return dataValue;
            }
            // The value is stored and displayed even when it is out of range; CheckValueValid only
            // sets ErrorText. Integer types show m_value unrounded, so 12.7 on NT_INTEGER displays
            // "12.7". For NT_NOTNUMERIC neither branch runs and only m_value changes.
            set
            {
                // 先保存输入的原始的真实的值
                this.m_value = string.Format("{0:R}", value);
                // 检测改真实的值是否满足条件或输入
                CheckValueValid(value);
                //确定基础类型的Value的值
                if (m_cellValueType == NumericType.NT_INTEGER16 ||
                    m_cellValueType == NumericType.NT_INTEGER ||
                    m_cellValueType == NumericType.NT_INTEGER64)
                {
                    this.SetBaseValue(m_value);
                }
                else if (m_cellValueType == NumericType.NT_DOUBLE || m_cellValueType == NumericType.NT_SINGLE)
                {
                    // 要看是否要限制输入的值的长度
                    if (m_needLimitDecimalDigits && !m_isShowRealValue)
                    {
                        this.SetBaseValue(GetLimitDigitString(value,GlobalParameters.DecimalPlaces));
                    }
                    else
                    {
                        this.SetBaseValue(m_value);
                    }
                }

                m_isValueSet = true;
            }
        }
        #endregion

        /// <summary>
        /// Setting this goes through SetBaseValue, so the resulting CellValueChanged raises no
        /// ValueChanged and m_value is left alone.
        /// </summary>
        internal object BaseValue
        {
            get
            {
                return base.Value;
            }
            set
            {
                this.SetBaseValue(value);
            }
        }

        /// <summary>
        /// The last type handed to ProcessErrorInfomation, from KeyUp or from assigning Value.
        /// </summary>
        public ErrorType CurrentErrorType
        {
            get
            {
                return m_currentErrorType;
            }
        }

        internal int MaxLength
        {
            get 
            {
                return m_maxLength;
            }
            set 
            {
                m_maxLength = value;
            }
        }
        #endregion 定义属性，事件等

        #region 重写单元格焦点进入和退出事件
        
        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            try
            {
                if (this.DataGridView != null)
                {
                    // 先清除以前的事件  不允许存在多个事件之前的
                    this.DataGridView.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
                    this.DataGridView.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_CellValueChanged);

                    this.DataGridView.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
                    this.DataGridView.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_CellValueChanged);
                }
                // Set before the value is rewritten below, so SetBaseValue shows the full m_value
                // rather than trimmed text.
                m_isShowRealValue = true;
                m_isMouseLeave = false;
                if ((CellValueType == NumericType.NT_DOUBLE || CellValueType == NumericType.NT_SINGLE) )
                {
                    // 看是否获取了值
                    if (base.Value != null)
                    {
                        double dVal = 0;
                        // 这种方式可以取到存储在value中的源数据
                        // 看看一样不为空//这种情况是说明值保存在value中  赋给m_value否则就从新给value设置值
                        if (!m_isValueSet && double.TryParse(base.Value.ToString(), out dVal))
                        {
                            m_value = dVal;
                        }
                        else
                        {
                            SetBaseValue(m_value);
                        }
                    }
                    
                }
                base.OnEnter(rowIndex, throughMouseClick);
            }
            catch (Exception ex)
            {
                // Errors are written to the application output instead of being rethrown to the
                // grid.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Subscribed on the whole grid, so it runs for any cell's change while this cell holds
        /// focus; it reads this cell's edited value at e.RowIndex. Writes made inside SetBaseValue
        /// raise this again, but m_isChangeByItself makes that nested call do nothing.
        /// </summary>
        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                object formattedValue = this.GetEditedFormattedValue(e.RowIndex, DataGridViewDataErrorContexts.LeaveControl);
                if (formattedValue != null && !this.ReadOnly && this.DataGridView != null && !m_isChangeByItself)
                {
                    string strvalue = formattedValue.ToString();

                    // 先进行判定，单元格里面是否有值
                    if (CellValueType == NumericType.NT_DOUBLE || CellValueType == NumericType.NT_SINGLE)
                    {
                        // 判断值是否改变了
                        // 这边是编辑以后需要进行刷新的  因为所有值的设置都需要通过类的value属性来进行设置  原来的单元格枚举值里面没有实现
                        // 该属性 DataGridViewCell的属性  但是如果这里添加不处理的话程序就会报错
                        if (!strvalue.Equals(string.Empty))
                        {
                            // A string argument ignores the R specifier, so strVal equals the
                            // edited text.
                            string strVal = string.Format("{0:R}", strvalue);
                            double dbVal = 0;
                            double oldValue = this.Value;
                            // 如果值改了  判断值
                            if (!m_isMouseLeave && double.TryParse(strVal, out dbVal) && !_Toolkit.IsZero(oldValue - dbVal))
                            {
                                // 两值不相等  则值改变了  再设置值  这样才能前进
                                this.Value = dbVal;
                                // 值改变了就调用UI的值改变事件
                                if (ValueChanged != null)
                                {
                                    // The event is raised after the new value is stored, so a
                                    // handler that reads Value sees the new one.
                                    ValueChanged(this, new ValueChangedEventArgs(true));
                                }
                            }

                        }
                        else
                        {
                            // 值改变了就调用UI的值改变事件
                            if (!m_isMouseLeave && this.ValueChanged != null)
                            {
                                // Empty text raises ValueChanged but leaves m_value, so Value
                                // still returns the previous number.
                                this.ValueChanged(this, new ValueChangedEventArgs(true));
                            }
                        }
                    }
                    else if (CellValueType == NumericType.NT_INTEGER16 || CellValueType == NumericType.NT_INTEGER || CellValueType == NumericType.NT_INTEGER64)
                    {
                        if (!strvalue.Equals(string.Empty))
                        {
                            double dbVal = 0;
                            // 如果为整数类型  则判断值是否改变判断的时候包含了给默认值  即有好多情况下的整数值编辑都不执行
                            if (!m_isMouseLeave && double.TryParse(base.Value.ToString(), out dbVal))
                            {
                                this.Value = dbVal;
                                // 这里不用比较直接就设置了
                                // 值改变了就调用UI的值改变事件
                                if (ValueChanged != null)
                                {
                                    ValueChanged(this, new ValueChangedEventArgs(true));
                                }
                            }
                        }
                        else
                        {
                            // 值改变了就调用UI的值改变事件
                            if (!m_isMouseLeave && this.ValueChanged != null)
                            {
                                this.ValueChanged(this, new ValueChangedEventArgs(true));
                            }
                        }
                    }
                    else if (CellValueType == NumericType.NT_NOTNUMERIC)
                    {
                        // 值改变了就调用UI的值改变事件
                        if (!m_isMouseLeave && this.ValueChanged != null)
                        {
                            this.ValueChanged(this, new ValueChangedEventArgs(true));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        protected override void OnLeave(int rowIndex, bool throughMouseClick)
        {
            // Handlers are removed before the reference is dropped, so a later edit of another
            // cell does not run this cell's KeyUp and TextChanged.
            if (m_editingTextBox != null)
            {
                m_editingTextBox.KeyUp -= new KeyEventHandler(DataGridView_KeyUp);
                m_editingTextBox.TextChanged -= new EventHandler(ctrl_TextChanged);
                m_editingTextBox = null;
            }
            if (this.DataGridView != null)
            {
                // 这时进行的是元胞的事件不能用DataGridView 不然显示的时候会显示不全或者控件的显示目标变了
                this.DataGridView.EditingControlShowing -= new DataGridViewEditingControlShowingEventHandler(DataGridView_EditingControlShowing);
                this.DataGridView.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_CellValueChanged);
            }

            // Cleared before Value is assigned below, so the displayed text is trimmed again;
            // m_isMouseLeave silences the CellValueChanged handler from here on.
            m_isShowRealValue = false;
            m_isMouseLeave = true;
            //当单元格离开编辑状态时，得把上个状态数据成员设置成默认的false，否则当拷贝原单元格内容到另一个时会失效
            try
            {
                // 这种方式可以取到编辑的值
                string sVal = this.GetEditedFormattedValue(rowIndex, DataGridViewDataErrorContexts.LeaveControl).ToString();
                double dVal = 0;
                if (!((this.m_bInputOperationKeys || this.m_bInputDecimalPointKeys) && sVal.Equals("0")))
                {
                    if (double.TryParse(sVal, out dVal))
                    {
                        // 当类型为整形时进行处理
                        if ((CellValueType == NumericType.NT_INTEGER16 || CellValueType == NumericType.NT_INTEGER || CellValueType == NumericType.NT_INTEGER64) && sVal.IndexOf(".") != -1)
                        {

                        }
                        else
                        {
                            // Goes through the Value setter, which checks the range and displays
                            // the trimmed text.
                            this.Value = dVal;
                        }
                    }
                    else if (this.CellValueType != NumericType.NT_NOTNUMERIC && sVal.Equals(string.Empty))
                    {
                        // Clears only the display; m_value keeps the old number, which the Value
                        // getter still returns.
                        this.SetBaseValue(null);
                    }
                }
            }
            catch
            {
            }

            // Runs after the write-back, including when an exception was swallowed.
            base.OnLeave(rowIndex, throughMouseClick);
        }
        #endregion 重写单元格焦点进入和退出事件

        #region 检测数据是否完全合法，控制单元格输入废话的代码
        /// <summary>
        /// The editing control can be shown again for later edits, so each handler is removed
        /// before being added, which keeps one subscription per control.
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                TextBox ctrl = e.Control as TextBox;
                if (ctrl != null)
                {
                    ctrl.KeyUp -= new KeyEventHandler(DataGridView_KeyUp);
                    ctrl.KeyUp += new KeyEventHandler(DataGridView_KeyUp);
                    // 因为这个单元格是输入什么都能变的，所以要加上这个
                    ctrl.TextChanged -= new EventHandler(ctrl_TextChanged);
                    ctrl.TextChanged += new EventHandler(ctrl_TextChanged);
                    m_editingTextBox = ctrl;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void ctrl_TextChanged(object sender, EventArgs e)
        {
            // 每输入一个字符就把编辑状态的文本内容提交到单元格
            if (this.DataGridView != null)
            {
                // Committing on every change makes CellValueChanged fire while typing, so Value
                // and ValueChanged follow the text before the cell is left.
                this.DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void DataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            // A RowIndex of -1 means the cell is not in a row, and the edited value cannot be
            // read.
            if (this.RowIndex != -1)
            {
                // 这种方式可以取到编辑文本状态下的文本内容
                string sVal = this.GetEditedFormattedValue(this.RowIndex, DataGridViewDataErrorContexts.Display).ToString();
                double dVal = 0;
                if (double.TryParse(sVal, out dVal))
                {
                    // 先检测一下是否满足最大值最小值的限制
                    CheckValueValid(dVal);

                    // 当类型为整形时进行处理
                    if ((CellValueType == NumericType.NT_INTEGER16 || CellValueType == NumericType.NT_INTEGER || CellValueType == NumericType.NT_INTEGER64) && sVal.IndexOf(".") != -1)
                    {
                        ProcessErrorInfomation(ErrorType.ET_VALUETYPE_NOTMATCH);
                    }
                }
                else if (!sVal.Equals(string.Empty) && this.CellValueType != NumericType.NT_NOTNUMERIC)
                {
                    ProcessErrorInfomation(ErrorType.ET_VALUETYPE_NOTMATCH);
                }
            }
        }

        private void ProcessErrorInfomation(ErrorType type)
        {
            try
            {
                string strErrorInfo = string.Empty;
                // The type is recorded before the message is built, so CurrentErrorType is updated
                // even if a resource lookup throws.
                m_currentErrorType = type;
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
                    case ErrorType.ET_LENGTH_THAN_MAX:
                        strErrorInfo = ControlsResources.String_MoreThanMaxLength;
                        break;
                    case ErrorType.ET_NONE:
                        strErrorInfo = string.Empty;
                        break;
                }

                if (strErrorInfo != string.Empty)
                {
                    // 错误信息需要添加的是：提示+错误类型+\r\n+数值范围
                    string strToolTip = "";
                    // A length error lists the maximum length, while every other error appends the
                    // type and range description after a blank line.
                    if (type == ErrorType.ET_LENGTH_THAN_MAX)
                    {
                        strToolTip = ControlsResources.String_ToolTip + strErrorInfo + "\r\n" + ControlsResources.String_TheMostLengthIs + m_maxLength.ToString();
                    }
                    else
                    {
                        strToolTip = ControlsResources.String_ToolTip + strErrorInfo + "\r\n\r\n" + GetTextBoxNumericInfo();
                    }
                    // A non-empty ErrorText makes the grid show its error icon with this text as
                    // the tooltip.
                    this.ErrorText = strToolTip;
                }
                else
                {
                    this.ErrorText = string.Empty;
                }
            }
            catch
            {
                // Any failure leaves ErrorText as it was.
                return;
            }
        }

        /// <summary>
        /// Builds "type, decimals, range" text such as a double cell with only max 100 set and
        /// RangeType.Close giving "(-∞ , 100]" after the type and decimals lines, using the
        /// infinity resource string.
        /// </summary>
        private string GetTextBoxNumericInfo()              //除了显示错误信息外 还用来显示提示信息
        {
            string strRet = string.Empty;
            try
            {
                string separateStr = "\r\n";
                //这是数值类型
                string strNumType = string.Empty;
                //这是小数的位数显示
                string strDigits = string.Empty;
                //这是数值范围最小值
                string strNumRangeMin = string.Empty;
                //这是数值范围最大值
                string strNumRangeMax = string.Empty;

                // Only Close and CloseLeft close the left side, and only Close and CloseRight
                // close the right side.
                bool bLeftClose = ((m_rangeType == RangeType.Close) || (m_rangeType == RangeType.CloseLeft));
                bool bRightClose = ((m_rangeType == RangeType.Close) || (m_rangeType == RangeType.CloseRight));
                //最大和最小值都未初始化情况下应该要开闭区间效果
                if (!m_bMinValueInitalized) bLeftClose = false;
                if (!m_bMaxValueInitalized) bRightClose = false;

                // Only NT_DOUBLE gets the double label and a decimals line; NT_SINGLE, the integer
                // types and NT_NOTNUMERIC all take the integer label with no decimals line.
                if (this.m_cellValueType == NumericType.NT_DOUBLE)
                {
                    strNumType = string.Format(ControlsResources.String_NumberType, SuperMap.Desktop.Properties.CoreResources.String_FieldType_Double) + separateStr;
                    strDigits = string.Format(ControlsResources.String_DecimalPlaces, m_nDecimalDigits) + separateStr;
                    if (bLeftClose) strNumRangeMin = "[" + this.MinValue.ToString();
                    else
                    {
                        if (m_bMinValueInitalized) strNumRangeMin = "(" + this.MinValue.ToString();
                        else strNumRangeMin = "(-" + ControlsResources.String_Number_Infinity;
                    }

                    if (bRightClose) strNumRangeMax = this.MaxValue.ToString() + "]";
                    else
                    {
                        if (m_bMaxValueInitalized) strNumRangeMax = this.MaxValue.ToString() + ")";
                        else strNumRangeMax = "+" + ControlsResources.String_Number_Infinity + ")";
                    }
                }
                else //应该是整形类型了
                {
                    strNumType = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Int) + separateStr;
                    if (bLeftClose) strNumRangeMin = "[" + this.MinValue.ToString();
                    else
                    {
                        if (m_bMinValueInitalized) strNumRangeMin = "(" + MinValue.ToString();
                        else strNumRangeMin = "(-" + ControlsResources.String_Number_Infinity;
                    }

                    if (bRightClose) strNumRangeMax = this.MaxValue.ToString() + "]";
                    else
                    {
                        if (m_bMaxValueInitalized) strNumRangeMax = this.MaxValue.ToString() + ")";
                        else strNumRangeMax = "+" + ControlsResources.String_Number_Infinity + ")";
                    }
                }
                // strDigits is empty outside the double branch, so the range follows the type line
                // directly.
                strRet = strNumType + strDigits + ControlsResources.String_NumberRange + strNumRangeMin + " , " + strNumRangeMax;
            }
            catch
            {
                //避免出现什么意外
            }
            return strRet;
        }


        #region 检测单元格输入的值是否符合规定
        // 检测值是否满足条件
        private ErrorType CheckValueValid(double value)
        {
            // A closed side allows equality and an open side rejects it: with min 0, max 10 and
            // CloseLeft, 0 passes and 10 gives ET_GREAT_THAN_MAX. The max test runs first, so a
            // value failing both reports the max. A conversion failure leaves ET_NONE, and the
            // result is passed on to ProcessErrorInfomation even when it is ET_NONE, which clears
            // the old error.
            ErrorType type = ErrorType.ET_NONE;
            try
            {
                // 判断左右区间
                bool bLeftClose = ((m_rangeType == RangeType.Close) || (m_rangeType == RangeType.CloseLeft));
                bool bRightClose = ((m_rangeType == RangeType.Close) || (m_rangeType == RangeType.CloseRight));

                if((bRightClose && (value > Convert.ToDouble(m_maxValue))
                    || !bRightClose && (value >= Convert.ToDouble(m_maxValue))))
                {
                    type = ErrorType.ET_GREAT_THAN_MAX;
                }
                else if((bLeftClose && (value < Convert.ToDouble(m_minValue))
                    || !bLeftClose && (value <= Convert.ToDouble(m_minValue))))
                {
                    type = ErrorType.ET_LESS_THAN_MIN;
                }
            }
            catch
            {
                //避免出现什么意外
            }
            //使用错误类型给错误变量赋值,并设置弹出其控制错误信息的提示窗口
            ProcessErrorInfomation(type);
            return type;
        }
        // 检测最大值和最小值是否满足数值要求
        private void CheckMaxOrMinValueValid()
        {
            //对输入值的判断，如果这个值输入了，要判断是否超出了类型的最值，超出就截断为极值
            if (m_cellValueType == NumericType.NT_INTEGER16)
            {
                // Clamps existing limits when the type changes, storing boxed type extremes; with
                // the default double limits, switching to NT_INTEGER16 gives 32767 and -32768.
                if (Convert.ToDouble(m_maxValue) > Int16.MaxValue)
                {
                    m_maxValue = Int16.MaxValue;
                }
                if (Convert.ToDouble(m_minValue) < Int16.MinValue)
                {
                    m_minValue = Int16.MinValue;
                }
            }
            else if (m_cellValueType == NumericType.NT_INTEGER)
            {
                if (Convert.ToDouble(m_maxValue) > Int32.MaxValue)
                {
                    m_maxValue = Int32.MaxValue;
                }
                if (Convert.ToDouble(m_minValue) < Int32.MinValue)
                {
                    m_minValue = Int32.MinValue;
                }
            }
            else if (m_cellValueType == NumericType.NT_INTEGER64)
            {
                if (Convert.ToDouble(m_maxValue) > Int64.MaxValue)
                {
                    m_maxValue = Int64.MaxValue;
                }
                if (Convert.ToDouble(m_minValue) < Int64.MinValue)
                {
                    m_minValue = Int64.MinValue;
                }
            }
            else if (m_cellValueType == NumericType.NT_SINGLE)
            {
                if (Convert.ToDouble(m_maxValue) > Single.MaxValue)
                {
                    m_maxValue = Single.MaxValue;
                }
                if (Convert.ToDouble(m_minValue) < Single.MinValue)
                {
                    m_minValue = Single.MinValue;
                }
            }
            else if (m_cellValueType == NumericType.NT_DOUBLE)
            {
                if (Convert.ToDouble(m_maxValue) > Double.MaxValue)
                {
                    m_maxValue = Double.MaxValue;
                }
                else if (Convert.ToDouble(m_minValue) < Double.MinValue)
                {
                    m_minValue = Double.MinValue;
                }
            }
        }
        #endregion 检测单元格输入的值是否符合要求
        #endregion 检测数据是否合法，控制单元格输入废话的代码

        #region 设置和获取
        private void SetBaseValue(object value)
        {
            // A boxed double and a string of the same number are not equal, so such a write still
            // goes through.
            if (object.Equals(base.Value, value)) return; // a write of an equal value changes nothing
            // The base.Value setter raises CellValueChanged synchronously, and the handler skips
            // while this flag is true, so the cell's own display writes raise no ValueChanged.
            m_isChangeByItself = true;
            base.Value = value;
            m_isChangeByItself = false;
        }
        /// <summary>
        /// Counts characters with code above 255 as two and others as one, so "ab中" gives 4; a null
        /// string is caught, logged, and yields 0.
        /// </summary>
        private int GetStringLength(string str)
        {
            int len = 0;
            try
            {
                char[] c = str.ToCharArray();
                for (int i = 0; i < c.Length; i++)
                {
                    if (c[i] > 255)
                    {
                        len += 2;
                    }
                    else
                    {
                        len++;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return len;
        }
        #endregion

        internal enum PasteRejectReasons    //粘贴拒绝的原因
        {
            Unknown = 0,                    //未知原因导致粘贴失败
            NoData = 1,                     //没有拷贝任何数据
            InvalidCharacter = 2,           //包含无效字符
            Accepted = 3                    //接受
        }
    }

}
