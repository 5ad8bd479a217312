/*
 * Edits the advanced settings of a label theme: along-line placement, overlength handling, text
 * height and width limits, and text extent inflation. Data moves in two directions. Assigning
 * ThemeLabel runs UpdateControl, which fills the controls while m_isSetValue is true. User edits
 * first pass through validation handlers and then reach ControlValueChanged, which copies every
 * control's value into m_themeLabel through UpdateThemeLabel, raises RefreshLabelTheme, and, when
 * instant refresh is on for a non-matrix label, calls UpdateTheme to copy the edited theme into
 * the layer's theme and redraw the map. Layer, DatasetVector and FormMap should be set before
 * ThemeLabel, because loading reads them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Desktop;
using SuperMap.Mapping;

namespace SuperMap.Desktop
{
    internal partial class _ThemeLabelAdvanced : UIUserControl
    {
        /// <summary>
        /// Gives each validated input its own ErrorProvider, so clearing one control never removes
        /// another control's icon. ShowErrorProvider and ClearErrorProvider look controls up here;
        /// a control that is not registered throws a key lookup error, which is caught and logged.
        /// </summary>
        private Dictionary<Control, ErrorProvider> m_dicErrorControl;
        /// <summary>
        /// Set to true after every edit that ControlValueChanged applies, and reset to false only
        /// after UpdateTheme has pushed the theme into the layer without error.
        /// </summary>
        public bool m_bNeedSave;
        /// <summary>
        /// True while controls are filled by code (during construction and inside the ThemeLabel
        /// setter). In that state ControlValueChanged ignores unfocused NumericUpDown changes, so
        /// loading values does not write them back into the theme.
        /// </summary>
        private bool m_isSetValue = false;
        /// <summary>
        /// Raised after each applied edit and carries m_themeLabel, which then holds the values of
        /// all controls.
        /// </summary>
        public event RefreshLabelThemeEventHandler RefreshLabelTheme;

        /// <summary>
        /// Builds the control with no theme, map, dataset or layer attached. It localises the
        /// captions, registers the error providers, fills the combo boxes and attaches the handlers
        /// that the designer does not wire.
        /// </summary>
        public _ThemeLabelAdvanced()
        {
            m_formMap = null;
            m_themeLabel = null;
            m_datasetVector = null;
            m_bNeedSave = false;
            m_bMatrixlabel = false;
            m_isRootTheme = true;
            m_isMatrixRoot = false;
            m_isSubMatrix = false;
            // Set before InitializeComponent so that value changes on NumericUpDowns during setup
            // cannot reach UpdateThemeLabel while m_themeLabel is still null.
            m_isSetValue = true;

            // The designer wires most value and text events to ControlValueChanged or
            // HeightAndWidthValueChanged; the caption texts it sets are replaced below with
            // resource strings.
            InitializeComponent();
            // 标签
            this.m_labelRepeatInterval.Text = MapViewResources.String_RepeatInterval;
            this.m_groupBoxCharLimited.Text = MapViewResources.String_CharLimited;
            this.m_labelOverLengthLabelMode.Text = MapViewResources.String_OverLengthLabelMode;
            this.m_labelCharCount.Text = MapViewResources.String_CharCount;
            this.m_groupBoxWidthLimited.Text = MapViewResources.String_WidthLimited;
            this.m_labelMinWidth.Text = MapViewResources.String_MinWidth;
            this.m_labelMaxWidth.Text = MapViewResources.String_MaxWidth;
            this.m_checkBoxAlongLineFixedAngle.Text = MapViewResources.String_CheckBox_IsTextAngleFixed;
            this.m_labelAlongLineDirection.Text = MapViewResources.String_LineDirection;
            this.m_checkBoxAlongLine.Text = MapViewResources.String_AlongLine;
            this.m_groupboxLimitedHeight.Text = MapViewResources.String_LimitedHeight;
            this.m_labelMaxHeight.Text = MapViewResources.String_MaxHeight;
            this.m_labelMinHeight.Text = MapViewResources.String_MinHeight;
            this.m_labelAlongLineSpaceRatio.Text = MapViewResources.String_SpaceRatio;
            this.m_labelAlongLineCulture.Text = MapViewResources.String_Label_AlongLineCulture;
            this.m_checkBoxRepeatIntervalFixed.Text = MapViewResources.String_RepeatIntervalFixed;
            this.m_groupBoxTextExtentInflation.Text = MapViewResources.String_TextExtentInflation;
            this.m_labelExtentHeight.Text = MapViewResources.String_TextExtentHeight;
            this.m_labelExtentWidth.Text = MapViewResources.String_TextExtentWidth;
            this.m_labelMultipleOfFontHeight.Text = MapViewResources.String_ThemeLabelAdvanced_LabelLineSpaceRatioUnit;
            this.m_checkBoxRepeat.Text = MapViewResources.String_RemoveRepeat;
            // 错误控件集合
            this.m_dicErrorControl = new Dictionary<Control, ErrorProvider>();
            // Registers nine inputs, one provider each; only controls added here may be passed to
            // ShowErrorProvider or ClearErrorProvider.
            this.m_dicErrorControl.Add(this.m_numericUpDownMaxCount, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_numericUpDownAlongLineSpaceRatio, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_textBoxMaxHeight, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_textBoxMaxWidth, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_textBoxMinHeight, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_textBoxMinWidth, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_textBoxRepeatInterval, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_numericTextBoxExtentHeight, new ErrorProvider());
            this.m_dicErrorControl.Add(this.m_numericTextBoxExtentWidth, new ErrorProvider());

            // 初始化
            InitializeControl();

            // 加事件
            this.m_textBoxRepeatInterval.MinValue = 0;
            // The repeat interval is a Double with a minimum of 0, unlike the Int32 height and
            // width boxes. Its text and focus events are handled by dedicated methods rather than
            // the shared height and width validation.
            this.m_textBoxRepeatInterval.ValueType = TextBoxNumeric.NumericType.Double;
            this.m_textBoxRepeatInterval.TextChanged += new EventHandler(m_textBoxRepeatInterval_TextChanged);
            this.m_textBoxRepeatInterval.LostFocus += new EventHandler(m_textBoxRepeatInterval_LostFocus);

            // Raising Minimum above the designer's Value of 1 moves Value up to the new minimum. A
            // ratio of exactly 1 can then no longer be entered, which matches UpdateControl
            // replacing any stored ratio of 1 or less with 1.2.
            this.m_numericUpDownAlongLineSpaceRatio.Minimum = Convert.ToDecimal(1.000001);
            this.m_numericUpDownAlongLineSpaceRatio.ValueChanged += new EventHandler(m_numericUpDownAlongLineSpaceRatio_ValueChanged);
            this.m_numericUpDownAlongLineSpaceRatio.LostFocus += new EventHandler(m_numericUpDownAlongLineSpaceRatio_LostFocus);
            // Ratio edits are applied only through this TextChanged handler; the ValueChanged
            // handler attached above does nothing.
            this.m_numericUpDownAlongLineSpaceRatio.TextChanged += new EventHandler(AlongLineSpaceRatioRotationTextChanged);

            //
            //m_textBoxMinHeight
            //
            this.m_textBoxMinHeight.ShowErrorTip = false;
            // The designer turns ShowErrorTip on for the maximum height box. Here it is turned off
            // for all four limit boxes, so errors appear only through the registered
            // ErrorProviders.
            this.m_textBoxMinHeight.ValueType = TextBoxNumeric.NumericType.Int32;

            //
            //m_textBoxMaxHeight
            //
            this.m_textBoxMaxHeight.ValueType = TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMaxHeight.ShowErrorTip = false;

            //
            //m_textBoxMaxWidth
            //
            this.m_textBoxMaxWidth.ValueType = TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMaxWidth.ShowErrorTip = false;

            //
            //m_textBoxMinWidth
            //
            this.m_textBoxMinWidth.ValueType = TextBoxNumeric.NumericType.Int32;
            this.m_textBoxMinWidth.ShowErrorTip = false;

            // The inflation boxes accept non-negative doubles; their text and focus events still
            // go to the integer-based height and width validation.
            this.m_numericTextBoxExtentHeight.MinValue = 0;
            this.m_numericTextBoxExtentHeight.ValueType = TextBoxNumeric.NumericType.Double;

            this.m_numericTextBoxExtentWidth.MinValue = 0;
            this.m_numericTextBoxExtentWidth.ValueType = TextBoxNumeric.NumericType.Double;

            // The designer also wires ValueChanged of this control to ControlValueChanged, so a
            // single edit can reach it through both events.
            this.m_numericUpDownMaxCount.TextChanged += new EventHandler(m_numericUpDownMaxCount_TextChanged);
            this.m_numericUpDownMaxCount.LostFocus += new EventHandler(m_numericUpDownMaxCount_LostFocus);

            this.m_textBoxRepeatInterval.ShowErrorTip = false;

            // The repeat-interval unit label stays hidden for the lifetime of the control.
            this.m_labelUnit.Visible = false;
            // From here on, NumericUpDown changes are applied to the theme even when the control
            // does not have focus.
            this.m_isSetValue = false;
        }

        /// <summary>
        /// Reacts only while the user types in the ratio box. It sets DecimalPlaces to the number
        /// of digits after the decimal point: "2.35" gives 4 − 1 − 1 = 2, and "3" gives 0. It
        /// stores that precision in the theme's NumericPrecision. Text that ends in a point, such
        /// as "2.", stores the precision but applies nothing until a digit follows.
        /// </summary>
        private void AlongLineSpaceRatioRotationTextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_numericUpDownAlongLineSpaceRatio.Focused)
                {
                    bool bReturn = false;
                    string alongLineSpaceRatio = m_numericUpDownAlongLineSpaceRatio.Text;
                    if (alongLineSpaceRatio.IndexOf('.') == -1)
                    {
                        m_numericUpDownAlongLineSpaceRatio.DecimalPlaces = 0;
                    }
                    else if (alongLineSpaceRatio.IndexOf('.') < alongLineSpaceRatio.Length - 1)
                    {
                        m_numericUpDownAlongLineSpaceRatio.DecimalPlaces = alongLineSpaceRatio.Length - alongLineSpaceRatio.IndexOf('.') - 1;
                    }
                    else
                    {
                        bReturn = true;
                    }
                    m_themeLabel.NumericPrecision = m_numericUpDownAlongLineSpaceRatio.DecimalPlaces >= 0 ? m_numericUpDownAlongLineSpaceRatio.DecimalPlaces : 1;
                    if (bReturn)
                    {
                        return;
                    }
                    // Only changes raised by the ratio box itself go on to range checking and
                    // applying.
                    if ((sender != null && sender == this.m_numericUpDownAlongLineSpaceRatio))
                    {
                        double repeatInterval = m_textBoxRepeatInterval.Value;

                        string strMessage;
                        // The check uses the control's Value, not its text. A value outside 1 to 8
                        // shows String_Value_Error7. A value inside the range is applied only if
                        // the theme has a UniformStyle; otherwise the error is neither shown nor
                        // cleared.
                        double d = Convert.ToDouble(m_numericUpDownAlongLineSpaceRatio.Value);
                        if (d > 8 || d < 1)
                        {
                            strMessage = MapViewResources.String_Value_Error7;
                            this.ShowErrorProvider(m_numericUpDownAlongLineSpaceRatio, strMessage);
                        }
                        else if (this.m_themeLabel.UniformStyle != null)
                        {
                            this.ClearErrorProvider(m_numericUpDownAlongLineSpaceRatio);
                            this.ControlValueChanged(sender, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here and in the other handlers are only logged, as a stack trace, to
                // the application output; the user sees nothing.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 控件初始化
        private void InitializeControl()
        {
            // Fills each combo box with ComboBoxItems whose Data holds the enum value.
            // UpdateControl and UpdateThemeLabel cast Data back to the same enum types, so the
            // item types must stay in step with those casts.
            try
            {
                // 沿线方向下拉框
                this.m_comboBoxAlongLineDirection.Items.Clear();
                // AlongLineNormal must stay at index 0, because UpdateControl falls back to index
                // 0 when the theme's direction matches no item.
                this.m_comboBoxAlongLineDirection.Items.Add(new ComboBoxItem(AlongLineDirection.AlongLineNormal, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineDirection_AlongLineNormal));
                this.m_comboBoxAlongLineDirection.Items.Add(new ComboBoxItem(AlongLineDirection.LeftTopToRightBottom, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineDirection_LeftTopToRightBottom));
                this.m_comboBoxAlongLineDirection.Items.Add(new ComboBoxItem(AlongLineDirection.RightTopToLeftBottom, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineDirection_RightTopToLeftBottom));
                this.m_comboBoxAlongLineDirection.Items.Add(new ComboBoxItem(AlongLineDirection.LeftBottomToRightTop, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineDirection_LeftBottomToRightTop));
                this.m_comboBoxAlongLineDirection.Items.Add(new ComboBoxItem(AlongLineDirection.RightBottomToLeftTop, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineDirection_RightBottomToLeftTop));

                this.m_comboBoxAlongLineCulture.Items.Clear();
                this.m_comboBoxAlongLineCulture.Items.Add(new ComboBoxItem(AlongLineCulture.Chinese, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineCulture_Chinese));
                this.m_comboBoxAlongLineCulture.Items.Add(new ComboBoxItem(AlongLineCulture.English, SuperMap.Desktop.Properties.MapViewResources.String_AlongLineCulture_English));

                // The overlength list is built again in UpdateControl; the order DEFAULT, NEWLINE,
                // OMIT matters there because it removes the item at index 1.
                this.m_comboBoxOverLengthLabelMode.Items.Clear();
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.DEFAULT, SuperMap.Desktop.Properties.MapViewResources.String_Default));
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.NEWLINE, SuperMap.Desktop.Properties.MapViewResources.String_OverLengthLabelMode_NewLine));
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.OMIT, SuperMap.Desktop.Properties.MapViewResources.String_OverLengthLabelMode_Omit));
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 刷新图层中的标签专题图
        private void UpdateTheme()
        {
            try
            {
                // The layer's theme is replaced only here, by clearing it and loading the XML of
                // m_themeLabel. If the layer's theme is not a ThemeLabel, the null reference is
                // caught and logged, and m_bNeedSave stays true.
                ThemeLabel themeLabel = this.m_layer.Theme as ThemeLabel;
                themeLabel.Clear();
                themeLabel.FromXML(this.m_themeLabel.ToXML());
                this.m_formMap.MapControl.Map.Refresh();
                m_bNeedSave = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 提供作为图层的刷新
        public void RefreshTheme()
        {
            // Pushes the edited theme into the layer and redraws, whatever the value of
            // ThemeInstantRefresh. Matrix labels rely on this call, because ControlValueChanged
            // skips them.
            try
            {
                UpdateTheme();
            }
            catch
            {

            }
        }

        // 自定义的ErrorProvider显示
        private void ShowErrorProvider(Control control, string strMessage)
        {
            try
            {
                // Blinks an icon to the left of the control with the given message; a later call
                // for the same control replaces the message.
                ErrorProvider errorProvider = this.m_dicErrorControl[control];
                errorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
                errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
                errorProvider.SetError(control, strMessage);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 自定义的ErrorProvider清除
        private void ClearErrorProvider(Control control)
        {
            try
            {
                // Clearing the provider removes only this control's icon, because each provider is
                // used by exactly one control.
                ErrorProvider errorProvider = this.m_dicErrorControl[control];
                errorProvider.Clear();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Handles text changes of the height, width and inflation boxes, but only while the box
        /// has focus. Text written by UpdateControl is therefore neither validated nor applied.
        /// </summary>
        private void HeightAndWidthValueChanged(object sender, EventArgs e)
        {
            try
            {
                Control currentControl = sender as Control;
                if (currentControl.Focused)
                {
                    this.RefreshHeightAndWidthTextBoxValue(sender, e);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void HeightAndWidthTextBoxLostFocus(object sender, EventArgs e)
        {
            try
            {
                // Validates without a focus check, but ControlValueChanged needs focus for these
                // text boxes. After the box loses focus this path therefore only refreshes the
                // error icons and applies nothing.
                this.RefreshHeightAndWidthTextBoxValue(sender, e);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 用窗口各子项输入值作相关检查
        private void RefreshHeightAndWidthTextBoxValue(object sender, EventArgs e)
        {
            // Parses the changed box as Int32. Empty or non-integer text throws, and the inner
            // catch shows the exception message on that box. A negative value shows
            // String_Value_Error0. The edit is applied only if it is non-negative and, for height
            // and width boxes, its min/max pair is consistent.
            try
            {
                Control currentControl = sender as Control;
                try
                {
                    int iValue = Convert.ToInt32(currentControl.Text);

                    // 检测current是否可以删除
                    bool bReturn = true;
                    string strMessage = string.Empty;
                    if (iValue < 0)
                    {
                        bReturn = false;
                        strMessage = MapViewResources.String_Value_Error0;
                        this.ShowErrorProvider(currentControl, strMessage);
                    }
                    else
                    {
                        this.ClearErrorProvider(currentControl);
                    }

                    // Both height boxes must parse, with empty counting as 0. For example, max
                    // "-5" with min "3" keeps the negative error on max, because the pair message
                    // is skipped for negatives, and shows String_Value_Error2 on min. The edit is
                    // not applied.
                    if (currentControl == this.m_textBoxMaxHeight || currentControl == this.m_textBoxMinHeight)
                    {
                        int MaxHeight = 0;
                        int MinHeight = 0;
                        if (this.IsCanConvertToInt(this.m_textBoxMaxHeight) && this.IsCanConvertToInt(this.m_textBoxMinHeight))
                        {
                            MaxHeight = this.ConvertToInt32(this.m_textBoxMaxHeight);
                            MinHeight = this.ConvertToInt32(this.m_textBoxMinHeight);
                            if (MaxHeight < MinHeight)
                            {
                                bReturn = false;
                                if (MaxHeight >= 0)
                                {
                                    strMessage = MapViewResources.String_Value_Error1;
                                    this.ShowErrorProvider(this.m_textBoxMaxHeight, strMessage);
                                }
                                if (MinHeight >= 0)
                                {
                                    strMessage = MapViewResources.String_Value_Error2;
                                    this.ShowErrorProvider(this.m_textBoxMinHeight, strMessage);
                                }
                            }
                            else
                            {
                                if (MaxHeight >= 0)
                                {
                                    this.ClearErrorProvider(this.m_textBoxMaxHeight);
                                }
                                if (MinHeight >= 0)
                                {
                                    this.ClearErrorProvider(this.m_textBoxMinHeight);
                                }
                            }
                        }
                        else
                        {
                            bReturn = false;
                        }
                    }
                    else if (currentControl == this.m_textBoxMinWidth || currentControl == this.m_textBoxMaxWidth)
                    {
                        // Width follows the same rule with String_Value_Error3 and
                        // String_Value_Error4; equal values such as min 10 and max 10 pass.
                        // Inflation boxes match neither branch, so only the non-negative integer
                        // check decides for them.
                        int MaxWidth = 0;
                        int MinWidth = 0;
                        if (this.IsCanConvertToInt(this.m_textBoxMaxWidth) && this.IsCanConvertToInt(this.m_textBoxMinWidth))
                        {
                            MaxWidth = this.ConvertToInt32(this.m_textBoxMaxWidth);
                            MinWidth = this.ConvertToInt32(this.m_textBoxMinWidth);
                            if (MinWidth > MaxWidth)
                            {
                                bReturn = false;
                                if (MinWidth >= 0)
                                {
                                    strMessage = MapViewResources.String_Value_Error3;
                                    this.ShowErrorProvider(this.m_textBoxMinWidth, strMessage);
                                }
                                if (MaxWidth >= 0)
                                {
                                    strMessage = MapViewResources.String_Value_Error4;
                                    this.ShowErrorProvider(this.m_textBoxMaxWidth, strMessage);
                                }
                            }
                            else
                            {
                                if (MaxWidth >= 0)
                                {
                                    this.ClearErrorProvider(this.m_textBoxMaxWidth);
                                }
                                if (MinWidth >= 0)
                                {
                                    this.ClearErrorProvider(this.m_textBoxMinWidth);
                                }
                            }
                        }
                        else
                        {
                            bReturn = false;
                        }
                    }
                    // Any failure above has left bReturn false, so ControlValueChanged runs only
                    // for input that passed every check.
                    if (bReturn)
                    {
                        this.ControlValueChanged(sender, e);
                    }
                }
                catch (Exception ex)
                {
                    this.ShowErrorProvider(currentControl, ex.Message);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 控制控件输入
        // 辅助验证输入
        private bool IsCanConvertToInt(Control control)
        {
            // Returns false only when the text cannot be parsed, for example "abc" or a number
            // beyond the Int32 range. Empty text counts as 0. An old error is cleared first; a
            // negative value then shows String_Value_Error0 but still returns true, so the
            // caller's pair comparison still runs.
            bool bReturn = false;
            try
            {
                int iValue = control.Text == string.Empty ? 0 : Convert.ToInt32(control.Text);
                bReturn = true;
                this.ClearErrorProvider(control);
                if (iValue < 0)
                {
                    string strMessage = MapViewResources.String_Value_Error0;
                    this.ShowErrorProvider(control, strMessage);
                }
            }
            catch (Exception ex)
            {
                bReturn = false;
                this.ShowErrorProvider(control, ex.Message);
            }
            return bReturn;
        }

        // 辅助函数
        private int ConvertToInt32(Control control)
        {
            // Uses the same conversion as IsCanConvertToInt, with empty text giving 0. A parse
            // failure is logged and gives 0; callers only reach it after IsCanConvertToInt has
            // returned true.
            int iValue = 0;
            try
            {
                iValue = control.Text == string.Empty ? 0 : Convert.ToInt32(control.Text);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return iValue;
        }

        /// <summary>
        /// If the user leaves the box empty, its text is restored from the last committed Value so
        /// it does not stay blank.
        /// </summary>
        private void m_numericUpDownMaxCount_LostFocus(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown numericUpDown = sender as NumericUpDown;
                string strValue = Convert.ToString(numericUpDown.Value);
                if (numericUpDown.Text.Length == 0)
                {
                    numericUpDown.Text = Convert.ToString(numericUpDown.Value);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Reports text that does not parse as Int32, including an empty box, without applying it.
        /// Valid text clears the error and is handed to ControlValueChanged, where its own focus
        /// and m_isSetValue test decides whether it is applied.
        /// </summary>
        private void m_numericUpDownMaxCount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Convert.ToInt32(this.m_numericUpDownMaxCount.Text);
                this.ClearErrorProvider(this.m_numericUpDownMaxCount);
                this.ControlValueChanged(sender, e);
            }
            catch (Exception ex)
            {
                this.ShowErrorProvider(this.m_numericUpDownMaxCount, ex.Message);
            }
        }

        /// <summary>
        /// Restores the text from Value when the ratio box is left empty, as is done for the
        /// maximum count.
        /// </summary>
        private void m_numericUpDownAlongLineSpaceRatio_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.m_numericUpDownAlongLineSpaceRatio.Text.Length == 0)
                {
                    this.m_numericUpDownAlongLineSpaceRatio.Text = this.m_numericUpDownAlongLineSpaceRatio.Value.ToString();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownAlongLineSpaceRatio_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On leaving the box, any text that was rejected while typing is replaced by the last
        /// interval accepted into the theme, and the error is cleared. This needs m_themeLabel to
        /// be set; otherwise the failure is logged.
        /// </summary>
        private void m_textBoxRepeatInterval_LostFocus(object sender, EventArgs e)
        {
            try
            {
                this.m_textBoxRepeatInterval.Text = this.m_themeLabel.LabelRepeatInterval.ToString();
                this.ClearErrorProvider(this.m_textBoxRepeatInterval);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Relies on the TextBoxNumeric's own error type, set from its Double type and minimum of
        /// 0, instead of parsing the text here.
        /// </summary>
        private void m_textBoxRepeatInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_textBoxRepeatInterval.Focused)
                {
                    if (m_textBoxRepeatInterval.CurrentErrorType != TextBoxNumeric.ErrorType.None)
                    {
                        string strMessage = MapViewResources.String_Value_Error5;
                        this.ShowErrorProvider(this.m_textBoxRepeatInterval, strMessage);
                    }
                    else
                    {
                        this.ClearErrorProvider(this.m_textBoxRepeatInterval);
                        this.ControlValueChanged(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 控制控件相关
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            // The single point where edits reach the theme. It acts for a focused control, or for
            // any NumericUpDown while no load is in progress. It then refreshes the enabled state
            // of the along-line controls, writes all control values (not just the sender's), marks
            // the theme unsaved, notifies listeners and may refresh the layer.
            try
            {
                Control currentControl = sender as Control;
                if (currentControl.Focused || (currentControl is NumericUpDown && !m_isSetValue))
                {
                    // Direction is editable only for along-line labels with an unfixed angle; the
                    // other along-line inputs depend only on the along-line box.
                    this.m_comboBoxAlongLineDirection.Enabled = this.m_checkBoxAlongLine.Checked && !this.m_checkBoxAlongLineFixedAngle.Checked;//根[沿线标注]选项是否选中设置为只读
                    this.m_checkBoxAlongLineFixedAngle.Enabled = this.m_checkBoxAlongLine.Checked; 
                    this.m_textBoxRepeatInterval.Enabled = this.m_checkBoxAlongLine.Checked;
                    this.m_numericUpDownAlongLineSpaceRatio.Enabled = this.m_checkBoxAlongLine.Checked;
                    this.m_checkBoxRepeatIntervalFixed.Enabled = this.m_checkBoxAlongLine.Checked;
                    this.m_comboBoxAlongLineCulture.Enabled = this.m_checkBoxAlongLine.Checked;
                    this.m_checkBoxRepeat.Enabled = this.m_checkBoxAlongLine.Checked;
                    // The theme is rebuilt from every control, so a control that holds a stale or
                    // default value overwrites the theme's value on any edit.
                    this.UpdateThemeLabel(m_themeLabel);
                    this.m_bNeedSave = true;
                    if (RefreshLabelTheme != null)
                    {
                        this.RefreshLabelTheme(this, new RefreshLabelThemeEventArgs(this.m_themeLabel));
                    }
                    // For matrix labels, edits stay in m_themeLabel and go out only through the
                    // event; the layer changes only when RefreshTheme is called.
                    if (GlobalParameters.ThemeInstantRefresh && !this.m_bMatrixlabel)
                    {
                        this.UpdateTheme();
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 根据ThemeLabel对象更新窗体子窗体
        /// <summary>
        /// Copies control values into the given theme in a fixed order; a null theme is ignored. An
        /// exception part way, for example a combo box with no selected item in a cast below,
        /// leaves earlier properties written and later ones unchanged, and is logged.
        /// </summary>
        public void UpdateThemeLabel(ThemeLabel themeLabel)
        {
            try
            {
                if (themeLabel != null)
                {
                    themeLabel.IsRepeatedLabelAvoided = this.m_checkBoxRepeat.Checked;
                    themeLabel.IsAlongLine = this.m_checkBoxAlongLine.Checked;
                    // For a non-root theme the along-line controls are locked, but their current
                    // values are still written above and below.
                    if (!this.m_isRootTheme)
                    {
                        this.m_checkBoxAlongLine.Enabled = false;
                        this.m_groupBoxAlongLine.Enabled = false;
                    }
                    themeLabel.IsAngleFixed = this.m_checkBoxAlongLineFixedAngle.Checked;
                    themeLabel.AlongLineDirection = (AlongLineDirection)(this.m_comboBoxAlongLineDirection.SelectedItem as ComboBoxItem).Data;

                    // 超长标注处理方式
                    if (this.m_comboBoxOverLengthLabelMode.SelectedItem != null)
                    {
                        themeLabel.OverLengthMode = (OverLengthLabelMode)(this.m_comboBoxOverLengthLabelMode.SelectedItem as ComboBoxItem).Data;
                        // A maximum character count only matters for the NEWLINE and OMIT modes,
                        // so the box is enabled only for those.
                        if (themeLabel.OverLengthMode == OverLengthLabelMode.DEFAULT)
                        {
                            this.m_numericUpDownMaxCount.Enabled = false;
                        }
                        else
                        {
                            this.m_numericUpDownMaxCount.Enabled = true;
                        }
                    }

                    // The count is written in every mode; in DEFAULT mode it is the 8 that
                    // UpdateControl put into the disabled box.
                    themeLabel.MaxLabelLength = Convert.ToInt32(this.m_numericUpDownMaxCount.Value);

                    // Text that does not parse as a double keeps the theme's previous repeat
                    // interval.
                    if (!this.m_textBoxRepeatInterval.Text.Equals(string.Empty))
                    {
                        try
                        {
                            themeLabel.LabelRepeatInterval = Convert.ToDouble(this.m_textBoxRepeatInterval.Text);
                        }
                        catch
                        {
                            //异常情况下用原来的值赋值就ok了
                        }
                    }

                    themeLabel.AlongLineCulture = (AlongLineCulture)(this.m_comboBoxAlongLineCulture.SelectedItem as ComboBoxItem).Data;
                    themeLabel.IsRepeatIntervalFixed = this.m_checkBoxRepeatIntervalFixed.Checked;

                    // A ratio above 8 is not written. The lower bound is enforced by the control's
                    // Minimum of 1.000001.
                    if (Convert.ToDouble(m_numericUpDownAlongLineSpaceRatio.Value) <= 8)
                    {
                        themeLabel.AlongLineSpaceRatio = Convert.ToDouble(m_numericUpDownAlongLineSpaceRatio.Value);
                    }

                    // Each limit writes 0 when its box is empty or its Value is negative. The >= 0
                    // guards stop negative parsed text from being written. For example, empty max
                    // height writes 0, and "40" writes 40.
                    int iValue = 0;
                    if (this.m_textBoxMaxHeight.Text != string.Empty && this.m_textBoxMaxHeight.Value >= 0)
                    {
                        iValue = Convert.ToInt32(this.m_textBoxMaxHeight.Text);
                    }
                    if (iValue >= 0)
                    {
                        themeLabel.MaxTextHeight = iValue;
                    }
                    iValue = 0;
                    if (this.m_textBoxMinHeight.Text != string.Empty && this.m_textBoxMinHeight.Value >= 0)
                    {
                        iValue = Convert.ToInt32(this.m_textBoxMinHeight.Text);
                    }
                    if (iValue >= 0)
                    {
                        themeLabel.MinTextHeight = iValue;
                    }
                    iValue = 0;
                    if (this.m_textBoxMaxWidth.Text != string.Empty && this.m_textBoxMaxWidth.Value >= 0)
                    {
                        iValue = Convert.ToInt32(this.m_textBoxMaxWidth.Text);
                    }
                    if (iValue >= 0)
                    {
                        themeLabel.MaxTextWidth = iValue;
                    }
                    iValue = 0;
                    if (this.m_textBoxMinWidth.Text != string.Empty && this.m_textBoxMinWidth.Value >= 0)
                    {
                        iValue = Convert.ToInt32(this.m_textBoxMinWidth.Text);
                    }
                    if (iValue >= 0)
                    {
                        themeLabel.MinTextWidth = iValue;
                    }
                    // Inflation is written only for themes outside matrix charts. Empty text falls
                    // back to the box's Value. For example, width "2.5" with empty height and
                    // Value 0 gives Size2D(2.5, 0), and a negative Value leaves 0.
                    if (!this.m_isSubMatrix && !this.m_isMatrixRoot)
                    {
                        double dWidth = 0;
                        double dHeight = 0;
                        if ((this.m_numericTextBoxExtentHeight.Text != string.Empty) && (this.m_numericTextBoxExtentHeight.Value >= 0))
                        {
                            dHeight = Convert.ToDouble(this.m_numericTextBoxExtentHeight.Text);
                        }
                        else if ((this.m_numericTextBoxExtentHeight.Text == string.Empty) && (this.m_numericTextBoxExtentHeight.Value >= 0))
                        {
                            dHeight = this.m_numericTextBoxExtentHeight.Value;
                        }
                        if ((this.m_numericTextBoxExtentWidth.Text != string.Empty) && (this.m_numericTextBoxExtentWidth.Value >= 0))
                        {
                            dWidth = Convert.ToDouble(this.m_numericTextBoxExtentWidth.Text);
                        }
                        else if ((this.m_numericTextBoxExtentWidth.Text == string.Empty) && (this.m_numericTextBoxExtentWidth.Value >= 0))
                        {
                            dWidth = this.m_numericTextBoxExtentWidth.Value;
                        }
                        Size2D size = new Size2D(dWidth, dHeight);
                        themeLabel.TextExtentInflation = size;
                    }
                    else
                    {
                        // Matrix themes keep their existing inflation; the group is only disabled.
                        this.m_numericTextBoxExtentHeight.Enabled = false;
                        this.m_numericTextBoxExtentWidth.Enabled = false;
                        this.m_groupBoxTextExtentInflation.Enabled = false;
                        this.m_labelExtentWidth.Enabled = false;
                        this.m_labelExtentHeight.Enabled = false;
                    }
                    //判断是否是整体制图表达的最上层，如果是，则禁用相关控件
                    SetEnableWhenMatrixRoot();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
        #endregion

        #region 属性
        /// <summary>
        /// The theme being edited. Controls write into it; the layer's own theme changes only
        /// through UpdateTheme.
        /// </summary>
        private ThemeLabel m_themeLabel;
        public ThemeLabel ThemeLabel
        {
            get
            {
                return this.m_themeLabel;
            }
            set
            {
                try
                {
                    // Keeps NumericUpDown changes caused by UpdateControl from being written back.
                    // The finally clears the flag even if loading fails, so later user edits are
                    // still applied.
                    m_isSetValue = true;
                    this.m_themeLabel = value;
                    this.UpdateControl();
                }
                finally
                {
                    m_isSetValue = false;
                }
            }
        }

        private IFormMap m_formMap;
        internal IFormMap FormMap
        {
            get
            {
                return this.m_formMap;
            }
            set
            {
                // Error icons are cleared only when a different map is assigned; assigning the
                // same map keeps them.
                if (this.m_formMap != value)
                {
                    this.m_formMap = value;
                    if (this.m_dicErrorControl != null)
                    {
                        // 清空错误集
                        foreach (ErrorProvider errorProvider in this.m_dicErrorControl.Values)
                        {
                            errorProvider.Clear();
                        }
                    }
                }
            }
        }

        private DatasetVector m_datasetVector;
        /// <summary>
        /// Read by CanAlongLine and IsLineDatasetType while loading; when it is not set, both
        /// return false and along-line editing stays disabled.
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return this.m_datasetVector;
            }
            set
            {
                this.m_datasetVector = value;
            }
        }

        private bool m_bMatrixlabel;
        /// <summary>
        /// When true, ControlValueChanged skips the instant layer refresh.
        /// </summary>
        public bool Matrixlabel
        {
            get
            {
                return this.m_bMatrixlabel;
            }
            set
            {
                this.m_bMatrixlabel = value;
            }
        }

        private Layer m_layer;
        /// <summary>
        /// Read by CanAlongLine during loading and by UpdateTheme, whose theme it replaces; it must
        /// hold a ThemeLabel for either to succeed.
        /// </summary>
        public Layer Layer
        {
            get
            {
                return this.m_layer;
            }
            set
            {
                this.m_layer = value;
            }
        }

        /// <summary>
        /// 辅助属性,控制沿线标注是否用于编辑
        /// </summary>
        /// <returns></returns>
        private bool CanAlongLine()
        {
            // True only for Line, LineM and Network datasets whose layer label theme has no
            // UniformMixedStyle. Any exception, such as an unset dataset or layer or a layer theme
            // that is not a label theme, gives false.
            bool bReturn = false;
            try
            {
                if (this.m_datasetVector.Type == DatasetType.Line ||
                    this.m_datasetVector.Type == DatasetType.LineM ||
                    this.m_datasetVector.Type == DatasetType.Network)
                {
                    if ((this.m_layer.Theme as ThemeLabel).UniformMixedStyle == null)
                    {
                        bReturn = true;
                    }
                }
            }
            catch { }
            return bReturn;
        }

        /// <summary>
        /// 标记是否为最上级theme，主要应用于：相应的总体csm控件可用控制
        /// </summary>
        private bool m_isRootTheme;
        /// <summary>
        /// Defaults to true. False locks the along-line box and group in both UpdateControl and
        /// UpdateThemeLabel, and also locks the repeat box.
        /// </summary>
        public bool IsRootTheme
        {
            get
            {
                return this.m_isRootTheme;
            }
            set
            {
                this.m_isRootTheme = value;
            }
        }

        /// <summary>
        /// 标记是否是整体制图表达的最上层,应用于：设置整体表达最上层的title，规定子专题图theme不可用此标记做任何事件处理该属性赋值在setting方法中
        /// </summary>
        private bool m_isMatrixRoot;
        /// <summary>
        /// Together with IsRootTheme it triggers the lock in SetEnableWhenMatrixRoot; together with
        /// IsSubMatrix it stops inflation from being written.
        /// </summary>
        public bool IsMatrixRoot
        {
            get
            {
                return this.m_isMatrixRoot;
            }
            set
            {
                this.m_isMatrixRoot = value;
            }
        }

        /// <summary>
        /// 标签是否是整体制图表达的子专题图
        /// </summary>
        private bool m_isSubMatrix;
        /// <summary>
        /// When true, UpdateThemeLabel leaves the theme's text extent inflation unchanged and
        /// disables the inflation controls.
        /// </summary>
        public bool IsSubMatrix
        {
            get
            {
                return m_isSubMatrix;
            }
            set
            {
                m_isSubMatrix = value;
            }
        }

        /// <summary>
        /// 设置最上层是整体制图表达的的子专题图标签是有些控件应该可用
        /// </summary>
        private void SetEnableWhenMatrixRoot()
        {
            // Runs at the end of both UpdateControl and UpdateThemeLabel, and acts only when the
            // theme is both root and matrix root. Unchecking the along-line box does not write
            // into the theme by itself, because the unfocused checkbox is ignored by
            // ControlValueChanged; the next applied edit writes false.
            try
            {
                if (this.m_isRootTheme && this.m_isMatrixRoot)
                {
                    this.m_groupBoxAlongLine.Enabled = false;
                    this.m_checkBoxAlongLine.Enabled = false;
                    this.m_checkBoxAlongLine.Checked = false;
                    this.m_comboBoxOverLengthLabelMode.Enabled = false;
                    this.m_numericUpDownMaxCount.Enabled = false;
                    this.m_textBoxMaxHeight.Enabled = false;
                    this.m_textBoxMinHeight.Enabled = false;
                    this.m_textBoxMaxWidth.Enabled = false;
                    this.m_textBoxMinWidth.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        // 把用户设置更新到窗体控件
        private void UpdateControl()
        {
            // Loads the theme into the controls, the reverse of UpdateThemeLabel; it needs
            // m_themeLabel to be set. Precision is set before the ratio value so the value shows
            // with the theme's precision; a negative NumericPrecision shows one decimal.
            try
            {
                bool bReturn = CanAlongLine();
                if (this.m_themeLabel.NumericPrecision >= 0)
                {
                    this.m_numericUpDownAlongLineSpaceRatio.DecimalPlaces = this.m_themeLabel.NumericPrecision;
                }
                else
                {
                    this.m_numericUpDownAlongLineSpaceRatio.DecimalPlaces = 1;
                }
                // Along-line editing first follows CanAlongLine; non-root themes then override it
                // to disabled.
                this.m_checkBoxAlongLine.Enabled = bReturn;
                this.m_checkBoxAlongLine.Checked = this.m_themeLabel.IsAlongLine;
                if (!this.m_isRootTheme)
                {
                    this.m_checkBoxAlongLine.Enabled = false;
                    this.m_groupBoxAlongLine.Enabled = false;
                }
                // The repeat box is enabled only for a line-type dataset with along-line checked
                // and CanAlongLine true, and never for non-root themes.
                this.m_checkBoxRepeat.Enabled = this.IsLineDatasetType() && this.m_checkBoxAlongLine.Checked ?
                    bReturn : false;
                this.m_checkBoxRepeat.Checked = this.m_themeLabel.IsRepeatedLabelAvoided;
                if (!this.m_isRootTheme)
                {
                    this.m_checkBoxRepeat.Enabled = false;
                }
                this.m_checkBoxAlongLineFixedAngle.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                this.m_checkBoxAlongLineFixedAngle.Checked = this.m_themeLabel.IsAngleFixed;
                this.m_comboBoxAlongLineDirection.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                // Selects the item whose Data equals the theme's direction; if none matches, index
                // 0 (AlongLineNormal) is shown.
                foreach (ComboBoxItem item in this.m_comboBoxAlongLineDirection.Items)
                {
                    if ((AlongLineDirection)item.Data == this.m_themeLabel.AlongLineDirection)
                    {
                        this.m_comboBoxAlongLineDirection.SelectedItem = item;
                        break;
                    }
                }
                if (this.m_comboBoxAlongLineDirection.SelectedItem == null)
                {
                    this.m_comboBoxAlongLineDirection.SelectedIndex = 0;
                }
                this.m_textBoxRepeatInterval.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                this.m_textBoxRepeatInterval.Value = this.m_themeLabel.LabelRepeatInterval;
                this.m_checkBoxRepeatIntervalFixed.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                this.m_checkBoxRepeatIntervalFixed.Checked = this.m_themeLabel.IsRepeatIntervalFixed;
                this.m_numericUpDownAlongLineSpaceRatio.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                // Normalises the stored ratio in both the control and the theme: 0.5 becomes 1.2,
                // 9 becomes 8, and 3.5 is kept. These writes bypass ControlValueChanged, so
                // m_bNeedSave is not set.
                if (this.m_themeLabel.AlongLineSpaceRatio <= 1)
                {
                    this.m_numericUpDownAlongLineSpaceRatio.Value = Convert.ToDecimal(1.2);
                    this.m_themeLabel.AlongLineSpaceRatio = 1.2;
                }
                else if (this.m_themeLabel.AlongLineSpaceRatio > 8)
                {
                    this.m_numericUpDownAlongLineSpaceRatio.Value = Convert.ToDecimal(8);
                    this.m_themeLabel.AlongLineSpaceRatio = 8;
                }
                else
                {
                    this.m_numericUpDownAlongLineSpaceRatio.Value = Convert.ToDecimal(this.m_themeLabel.AlongLineSpaceRatio);
                }
                this.m_comboBoxAlongLineCulture.Enabled = bReturn && this.m_themeLabel.IsAlongLine;
                // With no matching culture the previous selection stays; on the first load that
                // means no selection.
                foreach (ComboBoxItem item in this.m_comboBoxAlongLineCulture.Items)
                {
                    if ((((AlongLineCulture)item.Data).Equals(this.m_themeLabel.AlongLineCulture)))
                    {
                        this.m_comboBoxAlongLineCulture.SelectedItem = item;
                        break;
                    }
                }
                //
                //m_comboBoxOverLengthLabelMode
                //
                this.m_comboBoxOverLengthLabelMode.Items.Clear();
                // Rebuilding the list each time undoes an earlier removal when a different theme
                // is loaded.
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.DEFAULT, SuperMap.Desktop.Properties.MapViewResources.String_Default));
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.NEWLINE, SuperMap.Desktop.Properties.MapViewResources.String_OverLengthLabelMode_NewLine));
                this.m_comboBoxOverLengthLabelMode.Items.Add(new ComboBoxItem(OverLengthLabelMode.OMIT, SuperMap.Desktop.Properties.MapViewResources.String_OverLengthLabelMode_Omit));
                // A theme with no Labels but a UniformMixedStyle loses NEWLINE. If its mode is
                // NEWLINE, no item matches and DEFAULT is shown, while the theme keeps NEWLINE
                // until an edit writes the combo box value.
                if (this.m_themeLabel.Labels == null && this.m_themeLabel.UniformMixedStyle != null)
                {
                    // 获取不到labels则不可选
                    this.m_comboBoxOverLengthLabelMode.Items.RemoveAt(1);
                }
                foreach (ComboBoxItem item in this.m_comboBoxOverLengthLabelMode.Items)
                {
                    if ((OverLengthLabelMode)item.Data == this.m_themeLabel.OverLengthMode)
                    {
                        this.m_comboBoxOverLengthLabelMode.SelectedItem = item;
                        break;
                    }
                }
                if (this.m_comboBoxOverLengthLabelMode.SelectedItem == null)
                {
                    this.m_comboBoxOverLengthLabelMode.SelectedIndex = 0;
                }
                // In DEFAULT mode the count box is disabled and shows 8. Otherwise it shows
                // MaxLabelLength; a length outside the box's range of 1 to 1000 makes the Value
                // setter throw, which is logged and stops loading the remaining controls.
                this.m_numericUpDownMaxCount.Enabled = this.m_themeLabel.OverLengthMode == OverLengthLabelMode.DEFAULT ? false : true;
                if (!this.m_numericUpDownMaxCount.Enabled)
                {
                    this.m_numericUpDownMaxCount.Value = 8;
                }
                else
                {
                    this.m_numericUpDownMaxCount.Value = Convert.ToDecimal(this.m_themeLabel.MaxLabelLength);
                }
                // Setting Text directly does not apply anything, because
                // HeightAndWidthValueChanged ignores unfocused boxes.
                this.m_textBoxMaxHeight.Text = this.m_themeLabel.MaxTextHeight.ToString();
                this.m_textBoxMinHeight.Text = this.m_themeLabel.MinTextHeight.ToString();
                this.m_textBoxMaxWidth.Text = this.m_themeLabel.MaxTextWidth.ToString();
                this.m_textBoxMinWidth.Text = this.m_themeLabel.MinTextWidth.ToString();
                this.m_numericTextBoxExtentHeight.Value = this.m_themeLabel.TextExtentInflation.Height;
                this.m_numericTextBoxExtentWidth.Value = this.m_themeLabel.TextExtentInflation.Width;
                this.UpdateUnit();
                //判断是否是整体制图表达的最上层，如果是，则禁用相关控件
                this.SetEnableWhenMatrixRoot();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 判断数据集是否为线类型
        /// </summary>
        /// <returns></returns>
        private bool IsLineDatasetType()
        {
            // Uses the same type test as CanAlongLine but does not check the mixed style; an unset
            // dataset gives false.
            bool bReturn = false;
            try
            {
                if (this.m_datasetVector.Type == DatasetType.Line
                    || this.m_datasetVector.Type == DatasetType.LineM
                    || this.m_datasetVector.Type == DatasetType.Network)
                {
                    bReturn = true;
                }
            }
            catch
            {
            }
            return bReturn;
        }


        /// <summary>
        /// Refreshes the inflation unit labels each time visibility changes, so they follow the
        /// current map's coordinate unit.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            this.UpdateUnit();
        }

        private void UpdateUnit()
        {
            try
            {
                // A fixed offset shows millimetres; otherwise the unit name comes from the map's
                // coordinate unit. When no theme or map is set yet, the null reference is caught
                // and logged, and the labels keep their previous text.
                if (!ThemeLabel.IsDisposed && ThemeLabel.IsOffsetFixed)
                {
                    this.m_labelTextExtentUnitW.Text = MapViewResources.String_DistanceUnit_Millimeter;
                    this.m_labelTextExtentUnitH.Text = MapViewResources.String_DistanceUnit_Millimeter;
                }
                else
                {
                    string unit = CommonToolkit.UnitWrap.DistanceUnitNames[this.m_formMap.MapControl.Map.PrjCoordSys.CoordUnit];
                    this.m_labelTextExtentUnitW.Text = unit;
                    this.m_labelTextExtentUnitH.Text = unit;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

        }
        #endregion
    }
}
