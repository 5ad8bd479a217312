/*
 * A Windows Forms combo box whose editable text is kept to an integer or decimal number, with a
 * numeric value, range limits and an error icon kept in step with it. Keystrokes and pastes are
 * filtered at the Win32 edit control by a nested native window, which is attached on first focus.
 * Typed text then reaches OnTextChanged, which parses it and either reverts to the last accepted
 * text or stores the value, checks it against the range and raises ValueChanged. Programmatic
 * writes through Text or Value format the number and go through SetBaseText, whose flag makes
 * OnTextChanged skip parsing for that change. Range results go to ProcessErrorInfomation, which
 * raises ErrorInputed and shows an ErrorProvider tip describing the type, digits and interval.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.UI.Controls;
using System.Data;
using SuperMap.Desktop.UI.Properties;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
	[Description("ComboBox Numeric Only")]
	internal class ComboBoxNumeric : UIComboBox
	{
		/// <summary>
		/// Selects which of the two bounds are inclusive; read by CheckValueValid and by the tip
		/// text builder.
		/// </summary>
		private ComboBoxNumeric.RangeType m_rangeType = ComboBoxNumeric.RangeType.BothClosed;

		/// <summary>
		/// Full display precision, and the most fraction digits OnTextChanged accepts; typed text
		/// with more digits after the dot is reverted.
		/// </summary>
		private int m_nDecimalDigits = 22;

		private double m_maxValue = double.MaxValue;

		private double m_minValue = double.MinValue;

		/// <summary>
		/// Parsed number behind the text; written by Value, by the Text setter and by
		/// OnTextChanged, and reformatted when focus changes.
		/// </summary>
		private double m_value = 0.0;

		private string m_defaultText = "0";

		/// <summary>
		/// When true, decimal values are shown rounded to GlobalParameters.DecimalPlaces whenever
		/// m_bShowRealValue is false.
		/// </summary>
		private bool m_needLimitDecimalDigits = true;

		private ComboBoxNumeric.NumericType m_valueType = ComboBoxNumeric.NumericType.NT_DOUBLE;

		private bool m_bShowError = true;

		private ComboBoxNumeric.ErrorType m_currentErrorType = ComboBoxNumeric.ErrorType.ET_NONE;

		/// <summary>
		/// Text as it stood at the end of the last OnTextChanged; used to revert rejected input and
		/// to skip re-parsing text that has not changed.
		/// </summary>
		private string m_strBeforeText = "0";

		private ToolTip toolTip = new ToolTip();

		private Label lb_tips = new Label();

		/// <summary>
		/// Set once the MinValue or MaxValue setter has run; only the tip text reads these flags,
		/// showing an unset bound as an open infinite end.
		/// </summary>
		private bool m_bMinValueInitalized = false;

		private bool m_bMaxValueInitalized = false;

		/// <summary>
		/// True from focus gain until focus loss, which makes decimal text use m_nDecimalDigits
		/// instead of the global place count.
		/// </summary>
		private bool m_bShowRealValue = false;

		/// <summary>
		/// True only while SetBaseText writes base.Text, so the OnTextChanged raised by that write
		/// does not re-parse or revert.
		/// </summary>
		private bool m_isChangeByItself = false;

		private ErrorProvider m_errorProvider = null;

		/// <summary>
		/// Created on first focus, when the edit handle exists, and released in Dispose.
		/// </summary>
		private ComboBoxNumeric.EditNativeWindow _editNativeWindow;

		[Description(" Occurs whenever a input error attempt is suppressed."), Category("Behavior")]
		public event EventHandler<ComboBoxNumeric.ErrorEventArgs> ErrorInputed;

		public ComboBoxNumeric()
		{
			this.m_defaultText = "0";
			this.m_valueType = ComboBoxNumeric.NumericType.NT_DOUBLE;
			this.m_minValue = double.MinValue;
			this.m_maxValue = double.MaxValue;
			this.m_rangeType = ComboBoxNumeric.RangeType.BothClosed;
			this.m_nDecimalDigits = 22;
			this.m_currentErrorType = ComboBoxNumeric.ErrorType.ET_NONE;
			this.m_bShowError = true;
			this.m_errorProvider = new ErrorProvider();
			// The icon blinks only when the error message differs from the one already shown.
			this.m_errorProvider.BlinkStyle = ErrorBlinkStyle.BlinkIfDifferentError;
			this.m_strBeforeText = "0";
			this.toolTip.ShowAlways = true;
			this.lb_tips.Dock = DockStyle.Left;
			this.lb_tips.Visible = true;
			this.lb_tips.Width = 15;
			this.lb_tips.Height = 21;
			this.lb_tips.ForeColor = Color.Black;
			this.m_bMinValueInitalized = false;
			this.m_bMaxValueInitalized = false;
			this.m_bShowRealValue = false;
		}

		/// <summary>
		/// Formats with a fixed number of fraction digits and then trims trailing zeros and a bare
		/// dot. For example, 1.5 with 3 digits gives "1.500" and then "1.5", and 2 with 2 digits
		/// gives "2.00", then "2.", then "2".
		/// </summary>
		internal string GetLimitDigitString(double value, int decimaldigits)
		{
			string format = "F" + decimaldigits.ToString();
			string valueText = value.ToString(format);

			if (valueText.Contains("."))
			{
				// Zeros are stripped only when the formatted text contains a '.', so "100" is left
				// as it is.
				while (valueText.EndsWith("0"))
				{
					valueText = valueText.Remove(valueText.Length - 1, 1);
				}

				valueText = valueText.TrimEnd(new char[]
				{
					'.'
				});
			}

			return valueText;
		}

		[DefaultValue(true), Category("Appearance"), Browsable(true)]
		public bool NeedLimitDecimalDigits
		{
			get
			{
				return this.m_needLimitDecimalDigits;
			}
			set
			{
				this.m_needLimitDecimalDigits = value;
			}
		}

		[DefaultValue(ComboBoxNumeric.NumericType.NT_DOUBLE), Category("Appearance"), Browsable(true)]
		public ComboBoxNumeric.NumericType ValueType
		{
			get
			{
				return this.m_valueType;
			}
			set
			{
				this.m_valueType = value;
				// When the type changes, range limits outside the new type's range are clamped.
				// Each branch returns after its clamp, so the maximum is checked first and the
				// minimum only when the maximum was already in range.
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_INTEGER)
				{
					if (this.m_maxValue > 2147483647.0)
					{
						this.m_maxValue = 2147483647.0;
						return;
					}
					if (this.m_minValue < -2147483648.0)
					{
						this.m_minValue = -2147483648.0;
						return;
					}
				}
				else if (this.m_valueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					// Only an infinite limit can pass these tests, so this branch turns positive
					// or negative infinity into the finite double extremes.
					if (this.m_maxValue > 1.7976931348623157E+308)
					{
						this.m_maxValue = 1.7976931348623157E+308;
						return;
					}
					if (this.m_minValue < -1.7976931348623157E+308)
					{
						this.m_minValue = -1.7976931348623157E+308;
						return;
					}
				}
			}
		}

		[Category("Appearance"), DefaultValue(ComboBoxNumeric.RangeType.BothClosed), Browsable(true)]
		public ComboBoxNumeric.RangeType NumericRangeType
		{
			get
			{
				return this.m_rangeType;
			}
			set
			{
				this.m_rangeType = value;
			}
		}

		[Category("Appearance"), Browsable(true), DefaultValue(10)]
		public int DecimalDigits
		{
			get
			{
				return this.m_nDecimalDigits;
			}
			set
			{
				this.m_nDecimalDigits = value;
			}
		}

		[Category("Appearance"), Browsable(true), DefaultValue(double.MaxValue)]
		public double MaxValue
		{
			get
			{
				return this.m_maxValue;
			}
			set
			{
				// In integer mode a larger value is clamped to int.MaxValue. Neither the current
				// value nor the error state is rechecked here.
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_INTEGER)
				{
					if (value > 2147483647.0)
					{
						this.m_maxValue = 2147483647.0;
					}
					else
					{
						this.m_maxValue = value;
					}
				}
				else if (this.m_valueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					if (value > 1.7976931348623157E+308)
					{
						this.m_maxValue = 1.7976931348623157E+308;
					}
					else
					{
						this.m_maxValue = value;
					}
				}
				this.m_bMaxValueInitalized = true;
			}
		}

		[Browsable(true), Category("Appearance"), DefaultValue(-1.7976931348623157E+308)]
		public double MinValue
		{
			get
			{
				return this.m_minValue;
			}
			set
			{
				// Mirrors MaxValue: in integer mode the limit is clamped up to int.MinValue, and
				// the initialized flag drives the tip text.
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_INTEGER)
				{
					if (value < -2147483648.0)
					{
						this.m_minValue = -2147483648.0;
					}
					else
					{
						this.m_minValue = value;
					}
				}
				else if (this.m_valueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					if (value < -1.7976931348623157E+308)
					{
						this.m_minValue = -1.7976931348623157E+308;
					}
					else
					{
						this.m_minValue = value;
					}
				}
				this.m_bMinValueInitalized = true;
			}
		}

		[Browsable(true), Category("Appearance")]
		public double Value
		{
			get
			{
				return this.m_value;
			}
			set
			{
				// The value is stored and ValueChanged is raised before the range check and before
				// the text is rewritten, so handlers see the new value while the old text is still
				// displayed.
				this.m_value = value;
				if (this.ValueChanged != null)
				{
					this.ValueChanged(this, new EventArgs());
				}
				this.CheckValueValid(value);
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_INTEGER)
				{
					// Integer mode formats with m_nDecimalDigits and does not cast to int, so 3.7
					// is shown as "3.7", whereas the Text setter would show "3".
					this.SetBaseText(this.GetLimitDigitString(value, this.m_nDecimalDigits));
					return;
				}
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					// While focused, or with limiting off, full precision is shown; otherwise the
					// global place count is used.
					if (this.m_needLimitDecimalDigits && !this.m_bShowRealValue)
					{
						this.SetBaseText(this.GetLimitDigitString(value, GlobalParameters.DecimalPlaces));
						return;
					}
					this.SetBaseText(this.GetLimitDigitString(value, this.m_nDecimalDigits));
				}
			}
		}

		[DefaultValue("0"), Category("Appearance"), Browsable(true)]
		public string DefaultText
		{
			get
			{
				return this.m_defaultText;
			}
			set
			{
				// A null or empty default throws. Text that still equals the old default follows
				// the new one; any other text is left as it is.
				string oldDefaultText = this.m_defaultText;
				if (this.m_defaultText != value)
				{
					if (!string.IsNullOrEmpty(value))
					{
						this.m_defaultText = value;
						if (this.Text == oldDefaultText)
						{
							this.Text = this.m_defaultText;
							return;
						}
					}
					else
					{
						throw new ArgumentOutOfRangeException("value", "The default text cannot be empty.");
					}
				}
			}
		}

		[DefaultValue(true), Browsable(true), Category("Appearance")]
		public bool ShowErrorTip
		{
			get
			{
				return this.m_bShowError;
			}
			set
			{
				this.m_bShowError = value;
				// Turning tips off clears the icon at once. Turning them on calls OnTextChanged
				// with null arguments, which re-raises the text events; its parse block runs only
				// if Text differs from m_strBeforeText.
				if (!this.m_bShowError)
				{
					this.m_errorProvider.Clear();
				}
				else
				{
					this.OnTextChanged(null);
				}
			}
		}

		[Browsable(true), Category("Appearance"), DefaultValue("0"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// A null value throws inside this try and is swallowed, which leaves the text
				// unchanged.
				try
				{
					if (!value.Equals(string.Empty))
					{
						// A failed parse leaves m_value at 0, so "abc" is shown as "0". This path
						// raises no ValueChanged and does no range check.
						double.TryParse(value, out this.m_value);
						if (this.ValueType == ComboBoxNumeric.NumericType.NT_INTEGER)
						{
							// The cast truncates toward zero, so "3.7" becomes "3", while m_value
							// keeps 3.7.
							this.SetBaseText(((int)this.m_value).ToString());
						}
						else if (this.ValueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
						{
							if (this.NeedLimitDecimalDigits && !this.m_bShowRealValue)
							{
								this.SetBaseText(this.GetLimitDigitString(this.m_value,
									GlobalParameters.DecimalPlaces));
							}
							else
							{
								this.SetBaseText(this.GetLimitDigitString(this.m_value, this.m_nDecimalDigits));
							}
						}
					}
					else
					{
						// Empty text is written as it is, and m_value keeps its previous number.
						this.SetBaseText(value);
					}
				}
				catch
				{
				}
			}
		}

		public ComboBoxNumeric.ErrorType CurrentErrorType
		{
			get
			{
				return this.m_currentErrorType;
			}
		}

		public int CurrentDecimalDigits
		{
			get
			{
				int result = -1;
				if (Text.Length > 0)
				{
					int dotIndex = Text.IndexOf(".");
					if (dotIndex != -1)
					{
						// The count excludes the dot itself, so "1.25" gives 4 - 1 - 1 = 2. Text
						// without a dot, or empty text, gives -1.
						result = Text.Length - dotIndex - 1;
					}
				}
				return result;
			}
		}

		public event ComboBoxNumeric.ValueChangedEventHandler ValueChanged;

		public event EventHandler TextChanged;

		protected override void OnGotFocus(EventArgs e)
		{
			// On focus the text is selected, and limited decimal text is expanded to full
			// m_nDecimalDigits precision so the user edits the real value.
			this.SelectAll();
			if (Text != string.Empty)
			{
				this.m_bShowRealValue = true;
				if (m_needLimitDecimalDigits && this.ValueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					this.SetBaseText(this.GetLimitDigitString(this.m_value, this.m_nDecimalDigits));
				}
			}
			if (_editNativeWindow == null)
			{
				// The key and paste filter is attached to the edit child only once; later focus
				// gains reuse it.
				this._editNativeWindow = new ComboBoxNumeric.EditNativeWindow(this);
			}
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			// A limited decimal is rounded back to the global place count. With limiting off, the
			// text is rewritten at m_nDecimalDigits. An integer with limiting on is left
			// untouched.
			if (this.m_needLimitDecimalDigits && this.Text != string.Empty && this.ValueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
			{
				this.m_bShowRealValue = false;
				this.SetBaseText(this.GetLimitDigitString(this.m_value,
					GlobalParameters.DecimalPlaces));
			}
			else if (!this.m_needLimitDecimalDigits)
			{
				this.SetBaseText(this.GetLimitDigitString(this.m_value, this.m_nDecimalDigits));
			}
			base.OnLostFocus(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			string text = this.Text;
			int intValue = 0;
			double doubleValue = 0.0;
			bool isIncompleteExponent = this.ScientificCheck(text);
			try
			{
				// Parsing is skipped for unchanged text, a lone "-", empty text, changes made by
				// SetBaseText, and an unfinished exponent such as "2e" or "2e-", so these partial
				// entries survive while the user is typing.
				if (!text.Equals(this.m_strBeforeText) && !text.Equals("-") && (!text.Equals(string.Empty) && (!this.m_isChangeByItself && !isIncompleteExponent)))
				{
					if (this.m_valueType == ComboBoxNumeric.NumericType.NT_INTEGER)
					{
						// In integer mode, "12" is stored as 12.0 and checked. Text such as "1.5"
						// fails int.TryParse and is reverted.
						if (int.TryParse(text, out intValue))
						{
							this.m_value = ((double)intValue);
							this.CheckValueValid(this.m_value);
							if (this.ValueChanged != null)
							{
								this.ValueChanged(this, new EventArgs());
							}
						}
						else
						{
							// Reverting goes through the Text setter and SetBaseText, so the
							// nested OnTextChanged call skips parsing.
							this.Text = this.m_strBeforeText;
						}
					}
					else if (double.TryParse(text, out doubleValue))
					{
						// Fraction digits are counted after the first dot. With m_nDecimalDigits
						// at 2, "1.234" gives 5 - 1 - 1 = 3, which is more than 2, so the text
						// reverts.
						if (text.IndexOf('.') != -1 && text.Length - text.IndexOf('.') - 1 > this.m_nDecimalDigits)
						{
							this.Text = this.m_strBeforeText;
						}
						else
						{
							this.m_value = doubleValue;
							this.CheckValueValid(this.m_value);
							if (this.ValueChanged != null)
							{
								this.ValueChanged(this, new EventArgs());
							}
						}
					}
					else
					{
						// Unparseable text reverts, and the caret is moved to the end of the
						// restored text.
						this.Text = this.m_strBeforeText;
						this.SelectionStart = this.m_strBeforeText.Length;
					}
				}
				// This TextChanged hides the inherited event and fires for every change, including
				// reverted and self-made ones; base.OnTextChanged then raises the inherited one.
				if (this.TextChanged != null)
				{
					this.TextChanged(this, new EventArgs());
				}
				base.OnTextChanged(e);
				// Recording the text after any revert makes the next comparison against accepted
				// text.
				this.m_strBeforeText = this.Text;
			}
			catch
			{
			}
		}

		/// <summary>
		/// The native window hook on the edit handle is released after the control itself is
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (this._editNativeWindow != null)
			{
				this._editNativeWindow.Dispose();
				this._editNativeWindow = null;
			}
		}

		/// <summary>
		/// The flag brackets only the base.Text write, so just the OnTextChanged that this write
		/// raises is marked as self-made.
		/// </summary>
		private void SetBaseText(string text)
		{
			this.m_isChangeByItself = true;
			base.Text = text;
			this.m_isChangeByItself = false;
		}

		/// <summary>
		/// Builds the tip body: a type line, a decimal-places line for doubles only, and the range
		/// in interval notation. For example, with BothClosed, a minimum of 0 set and no maximum
		/// set, it gives "[0 , +" followed by the infinity resource text and ")".
		/// </summary>
		private string GetTextBoxNumericInfo()
		{
			string result = string.Empty;
			try
			{
				string newLine = "\r\n";
				string typeText = string.Empty;
				string digitsText = string.Empty;
				string minText = string.Empty;
				string maxText = string.Empty;
				bool isMinClosed = this.NumericRangeType == ComboBoxNumeric.RangeType.BothClosed || this.NumericRangeType == ComboBoxNumeric.RangeType.LeftClosedRightOpened;
				bool isMaxClosed = this.NumericRangeType == ComboBoxNumeric.RangeType.BothClosed || this.NumericRangeType == ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
				// An unset limit is shown as open even when the range type closes it.
				if (!this.m_bMinValueInitalized)
				{
					isMinClosed = false;
				}
				if (!this.m_bMaxValueInitalized)
				{
					isMaxClosed = false;
				}
				if (this.m_valueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
				{
					typeText = string.Format(ControlsResources.String_NumberType, CoreResources.String_FieldType_Double) + newLine;
					digitsText = string.Format(ControlsResources.String_DecimalPlaces, this.m_nDecimalDigits) + newLine;
					if (isMinClosed)
					{
						minText = "[" + this.MinValue.ToString();
					}
					else if (this.m_bMinValueInitalized)
					{
						// A minimum set to double.MinValue is displayed as negative infinity
						// rather than as its digits.
						if (this.m_minValue == -1.7976931348623157E+308)
						{
							minText = "(-" + ControlsResources.String_Number_Infinity;
						}
						else
						{
							minText = "(" + this.MinValue.ToString();
						}
					}
					else
					{
						minText = "(-" + ControlsResources.String_Number_Infinity;
					}
					if (isMaxClosed)
					{
						maxText = this.MaxValue.ToString() + "]";
					}
					else if (this.m_bMaxValueInitalized)
					{
						if (this.m_maxValue == 1.7976931348623157E+308)
						{
							maxText = "+" + ControlsResources.String_Number_Infinity + ")";
						}
						else
						{
							maxText = this.MaxValue.ToString() + ")";
						}
					}
					else
					{
						maxText = "+" + ControlsResources.String_Number_Infinity + ")";
					}
				}
				else
				{
					// Integer tips have no decimal-places line and no infinity substitution for
					// explicitly set limits.
					typeText = string.Format(ControlsResources.String_NumberType, ControlsResources.String_NumberType_Int) + newLine;
					if (isMinClosed)
					{
						minText = "[" + this.MinValue.ToString();
					}
					else if (this.m_bMinValueInitalized)
					{
						minText = "(" + this.MinValue.ToString();
					}
					else
					{
						minText = "(-" + ControlsResources.String_Number_Infinity;
					}
					if (isMaxClosed)
					{
						maxText = this.MaxValue.ToString() + "]";
					}
					else if (this.m_bMaxValueInitalized)
					{
						maxText = this.MaxValue.ToString() + ")";
					}
					else
					{
						maxText = "+" + ControlsResources.String_Number_Infinity + ")";
					}
				}
				result = typeText + digitsText + ControlsResources.String_NumberRange + minText + " , " + maxText;
			}
			catch
			{
			}
			return result;
		}

		/// <summary>
		/// Acts only when the error type changes, so a repeated error raises no new event. Each
		/// change clears the icon, and ET_NONE leaves it cleared.
		/// </summary>
		private void ProcessErrorInfomation(ComboBoxNumeric.ErrorType type)
		{
			try
			{
				if (type != this.m_currentErrorType)
				{
					string errorStr = string.Empty;
					this.m_errorProvider.Clear();
					this.m_errorProvider.SetIconAlignment(this, ErrorIconAlignment.MiddleLeft);
					this.m_currentErrorType = type;
					// ErrorInputed is raised even when ShowErrorTip is off; that flag controls
					// only the icon.
					if (this.ErrorInputed != null && type != ComboBoxNumeric.ErrorType.ET_NONE)
					{
						this.ErrorInputed(this, new ComboBoxNumeric.ErrorEventArgs(type));
					}
					if (this.m_bShowError && type != ComboBoxNumeric.ErrorType.ET_NONE)
					{
						string errorMessage;
						switch (type)
						{
							// CheckValueValid yields only ET_NONE, ET_LESS_THAN_MIN or
							// ET_GREAT_THAN_MAX, so the other cases here are reached only through
							// other callers.
							case ComboBoxNumeric.ErrorType.ET_DECIMAL_DIGITS_OVERFLOW:
								errorStr = ControlsResources.String_DecimalOverflow;
								break;
							case ComboBoxNumeric.ErrorType.ET_GREAT_THAN_MAX:
								errorStr = ControlsResources.String_MoreThanMax;
								break;
							case ComboBoxNumeric.ErrorType.ET_LESS_THAN_MIN:
								errorStr = ControlsResources.String_LessThanMin;
								break;
							case ComboBoxNumeric.ErrorType.ET_VALUETYPE_NOTMATCH:
								errorStr = ControlsResources.String_ValueTypeNotMatch;
								break;
							default:
								errorStr = string.Empty;
								break;
						}
						if (errorStr != string.Empty)
						{
							errorMessage = ControlsResources.String_ToolTip + errorStr + "\r\n\r\n" + this.GetTextBoxNumericInfo();
							this.m_errorProvider.SetError(this, errorMessage);
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Open ends reject equality. For example, with a maximum of 10 and BothOpen, 10 fails
		/// because 10 &gt;= 10, while with BothClosed only 10.5 fails. NaN fails every comparison
		/// and yields ET_NONE.
		/// </summary>
		private ComboBoxNumeric.ErrorType CheckValueValid(double value)
		{
			ComboBoxNumeric.ErrorType result = ComboBoxNumeric.ErrorType.ET_NONE;
			try
			{
				bool isMinClosed = this.NumericRangeType == ComboBoxNumeric.RangeType.BothClosed || this.NumericRangeType == ComboBoxNumeric.RangeType.LeftClosedRightOpened;
				bool isMaxClosed = this.NumericRangeType == ComboBoxNumeric.RangeType.BothClosed || this.NumericRangeType == ComboBoxNumeric.RangeType.LeftOpenedRightClosed;
				// The maximum is tested first, so a value outside both limits, as when min is
				// greater than max, reports ET_GREAT_THAN_MAX.
				if ((isMaxClosed && value > this.m_maxValue) || (!isMaxClosed && value >= this.m_maxValue))
				{
					result = ComboBoxNumeric.ErrorType.ET_GREAT_THAN_MAX;
				}
				else if ((isMinClosed && value < this.m_minValue) || (!isMinClosed && value <= this.m_minValue))
				{
					result = ComboBoxNumeric.ErrorType.ET_LESS_THAN_MIN;
				}
			}
			catch
			{
			}
			this.ProcessErrorInfomation(result);
			return result;
		}

		/// <summary>
		/// True when the trimmed text ends in "e", "E", "e-" or "E-" at the first such occurrence.
		/// For example, "2.5e" and "2.5e-" are true, while "2.5e3" is false.
		/// </summary>
		private bool ScientificCheck(string text)
		{
			string trimmedText = text.Trim(new char[]
			{
				' '
			});
			bool result = false;
			if ((trimmedText.IndexOf("e") != -1 && trimmedText.IndexOf("e") == trimmedText.Length - 1) || (trimmedText.IndexOf("E") != -1 && trimmedText.IndexOf("E") == trimmedText.Length - 1) || (trimmedText.IndexOf("e-") != -1 && trimmedText.IndexOf("e-") == trimmedText.Length - 2) || (trimmedText.IndexOf("E-") != -1 && trimmedText.IndexOf("E-") == trimmedText.Length - 2))
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The Win32 paste message id, matched by the nested window's switch.
		/// </summary>
		internal const int WM_PASTE = 770;

		/// <summary>
		/// Carries the error type raised through ErrorInputed.
		/// </summary>
		public class ErrorEventArgs : EventArgs
		{
			private ComboBoxNumeric.ErrorType m_errorType;

			[ReadOnly(true)]
			public ComboBoxNumeric.ErrorType ErrorType
			{
				get
				{
					return this.m_errorType;
				}
			}

			public ErrorEventArgs(ComboBoxNumeric.ErrorType errorType)
			{
				this.m_errorType = errorType;
			}
		}

		/// <summary>
		/// Numbering starts at 1, so the default value 0 matches neither member and neither
		/// formatting branch.
		/// </summary>
		public enum NumericType
		{
			NT_INTEGER = 1,
			NT_DOUBLE
		}

		public enum ErrorType
		{
			ET_NONE,
			ET_LESS_THAN_MIN,
			ET_GREAT_THAN_MAX,
			ET_DECIMAL_DIGITS_OVERFLOW,
			ET_VALUETYPE_NOTMATCH
		}

		/// <summary>
		/// Names state which bound is inclusive; Closed means that equality to the limit is
		/// allowed.
		/// </summary>
		public enum RangeType
		{
			BothOpen,
			LeftClosedRightOpened,
			LeftOpenedRightClosed,
			BothClosed
		}

		public delegate void ValueChangedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// Subclasses the combo box's edit child so characters and pastes can be screened before
		/// the edit control applies them.
		/// </summary>
		private class EditNativeWindow : NativeWindow, IDisposable
		{
			private const int WM_PASTE = 770;

			private const int WM_CHAR = 258;

			private ComboBoxNumeric _owner;

			public EditNativeWindow(ComboBoxNumeric owner)
			{
				this._owner = owner;
				base.AssignHandle(owner.EditHandle);
			}

			protected override void WndProc(ref Message m)
			{
				switch (m.Msg)
				{
					// The codes are ASCII: 48 to 57 are the digits, 45 is '-', 8 is backspace, and
					// 3, 22 and 24 are Ctrl+C, Ctrl+V and Ctrl+X. The '-' is refused once any '-'
					// is present, wherever the caret is.
					case WM_CHAR: // WM_CHAR message.
						// Allow digits, "-", backspace and copy/paste/cut
						int key = m.WParam.ToInt32();
						bool accepted = (key > 47 && key < 58) || (key == 45 && !this._owner.Text.Contains("-")) || key == 8 || key == 3 || key == 22 || key == 24;

						if (accepted == false)
						{
							// '.' (46) is allowed only for doubles and only when the text has no
							// dot yet.
							if (this._owner.ValueType == ComboBoxNumeric.NumericType.NT_DOUBLE)
							{
								accepted = key == 46 && !this._owner.Text.Contains(".");
							}
							if (accepted == false)
							{
								// 讓 m 的參數設為沒事，無視輸入的字元
								m.WParam = System.IntPtr.Zero;
							}
						}
						break;
					case ComboBoxNumeric.WM_PASTE:
						// Pasted text that parses as a double goes on to the edit control; integer
						// and digit-count rules are then applied afterwards by OnTextChanged.
						System.Windows.Forms.IDataObject iData = Clipboard.GetDataObject();
						if (iData.GetDataPresent(DataFormats.Text))
						{
							string pastedText = (string)iData.GetData(DataFormats.Text);

							// Check the content which will be paste into the control.
							// Only paste the content which can convert to double.
							double value = 0;
							if (double.TryParse(pastedText, out value))
							{
								break;
							}
						}
						// Returning without base.WndProc drops the paste, including non-text
						// clipboard content.
						m.Result = System.IntPtr.Zero;
						return;

				}
				base.WndProc(ref m);
			}

			/// <summary>
			/// Detaches from the edit handle without destroying it, and drops the owner reference.
			/// </summary>
			public void Dispose()
			{
				base.ReleaseHandle();
				this._owner = null;
			}
		}
	}
}
