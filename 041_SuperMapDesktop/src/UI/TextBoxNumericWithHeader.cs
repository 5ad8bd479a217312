/*
 * Wraps a borderless numeric text box and a header label, both placed over a plain text box that
 * spans the whole control, so the three look like a single text box with a prefix. The constructor
 * forwards the inner numeric box's focus, key and value events as this control's own events. Most
 * properties pass straight through to the inner box. Value, MaxValue and MinValue convert their
 * input to double or int according to ValueType.
 */
namespace SuperMap.Desktop.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.ButtonBar;

	internal partial class TextBoxNumericWithHeader : UIUserControl
    {
        /// <summary>
        /// Held here and pushed to the inner box on every set; the starting value matches the
        /// DefaultValue attribute below.
        /// </summary>
        private TextBoxNumeric.NumericType m_valueType = TextBoxNumeric.NumericType.NT_DOUBLE;

        public TextBoxNumericWithHeader()
        {
            this.InitializeComponent();
            // Sets again the 22 decimal digits given in the designer.
            this.m_numericTextBoxValue.DecimalDigits = 22;
            this.m_numericTextBoxValue.KeyDown += new KeyEventHandler(this.m_numericTextBoxValue_KeyDown);
            this.m_numericTextBoxValue.LostFocus += new EventHandler(this.m_numericTextBoxValue_LostFocus);
            this.m_numericTextBoxValue.GotFocus += new EventHandler(this.m_numericTextBoxValue_GotFocus);
            this.m_numericTextBoxValue.ValueChanged += new TextBoxNumeric.ValueChangedEventHandler(this.m_numericTextBoxValue_ValueChanged);
        }

        /// <summary>
        /// Forwards the inner box as sender, not this control. Any exception thrown by a handler is
        /// caught and discarded.
        /// </summary>
        private void m_numericTextBoxValue_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.LostFocus != null)
                {
                    LostFocus(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Forwards the inner box as sender, like LostFocus; handler exceptions are discarded here
        /// too.
        /// </summary>
        private void m_numericTextBoxValue_GotFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.GotFocus != null)
                {
                    GotFocus(sender, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Pressing Return in the focused inner box raises ValueChanged even when the value has not
        /// changed, passing the KeyEventArgs as e. Handler exceptions are discarded.
        /// </summary>
        private void m_numericTextBoxValue_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (this.m_numericTextBoxValue.Focused && e.KeyCode == Keys.Return && this.ValueChanged != null)
                {
                    this.ValueChanged(this, e);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// A real value change raises TextChanged and then ValueChanged, both with this control as
        /// sender.
        /// </summary>
        private void m_numericTextBoxValue_ValueChanged(object sender, EventArgs e)
        {
            if (this.TextChanged != null)
            {
                this.TextChanged(this, e);
            }
            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, e);
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// Turns all three child controls on or off together.
        /// </summary>
        public bool Enabled
		{
            get
            {
                return this.m_numericTextBoxValue.Enabled;
            }
            set
            {
				this.m_numericTextBoxValue.Enabled = value;
				this.m_textBoxOne.Enabled = value;
                this.m_labelHeader.Enabled = value;
                // The header's background is Window when enabled and Control when disabled, so it
                // matches the look of the text box behind it.
                if (value)
                {
                    this.m_labelHeader.BackColor = Color.FromKnownColor(KnownColor.Window);
                }
                else
                {
                    this.m_labelHeader.BackColor = Color.FromKnownColor(KnownColor.Control);
                }
            }
        }

        public event EventHandler TextChanged;

        public event EventHandler LostFocus;

        public event EventHandler GotFocus;


        public bool ReadOnly
        {
            get
            {
                return this.m_numericTextBoxValue.ReadOnly;
            }
            set
            {
                this.m_numericTextBoxValue.ReadOnly = value;
                this.m_textBoxOne.ReadOnly = value;
                // Copies the inner box's background after the change so the header matches
                // whatever colour ReadOnly gives the box.
                this.m_labelHeader.BackColor = this.m_numericTextBoxValue.BackColor;
            }
        }

        public override bool Focused
        {
            get
            {
                // Focus normally sits on the inner box, so its focus counts as this control's
                // focus.
                return base.Focused || this.m_numericTextBoxValue.Focused;
            }
        }

        public bool AllowTextEmpty
        {
            get
            {
                return this.m_numericTextBoxValue.AllowTextEmpty;
            }
            set
            {
                this.m_numericTextBoxValue.AllowTextEmpty = value;
            }
        }

        [DefaultValue(TextBoxNumeric.NumericType.NT_DOUBLE)]
        [Browsable(true)]
        [Category("Appearance")]
        public TextBoxNumeric.NumericType ValueType
        {
            get
            {
                return m_valueType;
            }
            set
            {
                m_valueType = value;
                this.m_numericTextBoxValue.ValueType = m_valueType;
            }
        }

        /// <summary>
        /// Returns the inner box's value as an object.
        /// </summary>
        public object Value
        {
            get
            {
                return this.m_numericTextBoxValue.Value;
            }
            set
            {
                // A null value clears the text instead of setting a number.
                if (value != null)
                {
                    // With NT_DOUBLE, 3.7 is stored as 3.7. With any other type, Convert.ToInt32
                    // rounds half to even, so 3.7 becomes 4 and 2.5 becomes 2.
                    if (this.ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                    {
                        this.m_numericTextBoxValue.Value = Convert.ToDouble(value);
                    }
                    else
                    {
                        this.m_numericTextBoxValue.Value = Convert.ToInt32(value);
                    }
                }
                else
                {
                    this.m_numericTextBoxValue.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Reads and writes the inner box's raw text with no conversion.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.m_numericTextBoxValue.Text;
            }
            set
            {
                this.m_numericTextBoxValue.Text = value;
            }
        }

        public object MaxValue
        {
            get
            {
                object result;
                if (this.ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                {
                    result = this.m_numericTextBoxValue.MaxValue;
                }
                else
                {
                    result = this.m_numericTextBoxValue.MaxValue;
                }
                return result;
            }
            set
            {
                if (this.ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                {
                    this.m_numericTextBoxValue.MaxValue = Convert.ToDouble(value);
                }
                else
                {
                    this.m_numericTextBoxValue.MaxValue = Convert.ToInt32(value);
                }
            }
        }

        public object MinValue
        {
            get
            {
                object result;
                if (this.ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                {
                    result = this.m_numericTextBoxValue.MinValue;
                }
                else
                {
                    result = this.m_numericTextBoxValue.MinValue;
                }
                return result;
            }
            set
            {
                // Converts with the same rule as MaxValue, so null becomes 0.
                if (this.ValueType == TextBoxNumeric.NumericType.NT_DOUBLE)
                {
                    this.m_numericTextBoxValue.MinValue = Convert.ToDouble(value);
                }
                else
                {
                    this.m_numericTextBoxValue.MinValue = Convert.ToInt32(value);
                }
            }
        }

        public RangeType RangeType
        {
            get
            {
                return this.m_numericTextBoxValue.RangeType;
            }
            set
            {
                this.m_numericTextBoxValue.RangeType = value;
            }
        }

        /// <summary>
        /// Reports the inner box's current error state; it is read-only.
        /// </summary>
        public TextBoxNumeric.ErrorType ErrorType
        {
            get
            {
                return this.m_numericTextBoxValue.CurrentErrorType;
            }
        }

        /// <summary>
        /// The label text shown before the number; the designer sets it to "1 :".
        /// </summary>
        public string Header
        {
            get
            {
                return m_labelHeader.Text;
            }
            set
            {
                m_labelHeader.Text = value;
            }
        }
    }
}
