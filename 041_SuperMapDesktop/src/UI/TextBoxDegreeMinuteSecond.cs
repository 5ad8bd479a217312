/*
 * Edits an angle as degrees, minutes and seconds in three borderless numeric boxes laid over a
 * read-only text box, and exposes the combined decimal angle as DoubleValue. The DoubleValue
 * setter splits a decimal value into the three boxes and records each part as the last accepted
 * value. Each box's TextChanged handler recomputes DoubleValue from all three boxes, checks it
 * against MinValue and MaxValue along with the box's own range, and then either restores the last
 * accepted value with the caret at the end, or stores the new value and raises DoubleValueChanged.
 * IsAutoValideDirtyValue switches the degree handler and the setter between this checking and a
 * looser mode.
 */
using System;
using System.Windows.Forms;

namespace SuperMap.Desktop.UI
{
internal class TextBoxDegreeMinuteSecond : UIUserControl
{
    private System.ComponentModel.IContainer components = null;
    private UITextBox m_textBoxContainer;
    private TextBoxNumeric m_textBoxDegree;
    private TextBoxNumeric m_textBoxMinute;
    private TextBoxNumeric m_textBoxSecond;
    private UILabel uiLabel1;
    private UILabel uiLabel2;
    private UILabel uiLabel3;

	/// <summary>
	/// When true, degree edits that push DoubleValue outside MinValue to MaxValue are reverted, and
	/// the DoubleValue setter ignores values outside -180 to 180.
	/// </summary>
	private bool m_isAutoValideDirtyValue;
    private double m_maxValue;
    private double m_minValue;
    /// <summary>
    /// Last accepted value of each box; rejected edits are put back to these.
    /// </summary>
    private double oldSecond;
    private double oldMinute;
    private double oldDegree;
	/// <summary>
	/// Raised after each accepted edit in any box; in the looser mode every degree text change
	/// raises it.
	/// </summary>
	public event EventHandler<EventArgs> DoubleValueChanged;
	
    public TextBoxDegreeMinuteSecond()
    {
        // InitializeComponent gives every box the full int range, and the lines below narrow those
        // ranges.
        InitializeComponent();
		
        m_isAutoValideDirtyValue = true;

        m_maxValue = 180;
        m_minValue = -180;

        m_textBoxDegree.MaxValue = 180;
        m_textBoxDegree.MinValue = -180;

        m_textBoxMinute.MaxValue = 59;
        m_textBoxMinute.MinValue = 0;

        // Seconds run from 0 up to but not including 60; the designer sets RangeType to
        // LeftCloseRightOpen, and the handler also rejects 60.
        m_textBoxSecond.MaxValue = 60;
        m_textBoxSecond.MinValue = 0;
		
        // Container and labels take the degree box's back colour so the three boxes look like a
        // single field.
        this.m_textBoxContainer.BackColor = this.m_textBoxDegree.BackColor;
        this.uiLabel1.BackColor = this.m_textBoxDegree.BackColor;
        this.uiLabel2.BackColor = this.m_textBoxDegree.BackColor;
        this.uiLabel3.BackColor = this.m_textBoxDegree.BackColor;
		
		this.m_textBoxDegree.TextAlign = HorizontalAlignment.Right;
        this.m_textBoxMinute.TextAlign = HorizontalAlignment.Right;
        this.m_textBoxSecond.TextAlign = HorizontalAlignment.Right;

        this.m_textBoxDegree.ShowErrorTip = false;
        this.m_textBoxMinute.ShowErrorTip = false;
        this.m_textBoxSecond.ShowErrorTip = false;

        // Focus on the control itself is passed on to the degree box.
        this.GotFocus += new EventHandler(TextBoxDegreeMinuteSecond_GotFocus);

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: positions the boxes and unit labels over the container and attaches the
    /// three TextChanged handlers.
    /// </summary>
    private void InitializeComponent()
    {
        this.uiLabel3 = new UILabel();
        this.uiLabel2 = new UILabel();
        this.uiLabel1 = new UILabel();
        this.m_textBoxSecond = new TextBoxNumeric();
        this.m_textBoxMinute = new TextBoxNumeric();
        this.m_textBoxDegree = new TextBoxNumeric();
        this.m_textBoxContainer = new UITextBox();
        this.SuspendLayout();
        // 
        // uiLabel3
        // 
        this.uiLabel3.AutoSize = true;
        this.uiLabel3.BackColor = System.Drawing.Color.Transparent;
        this.uiLabel3.Location = new System.Drawing.Point(137, 3);
        this.uiLabel3.Name = "uiLabel3";
        this.uiLabel3.Size = new System.Drawing.Size(17, 12);
        this.uiLabel3.TabIndex = 6;
        this.uiLabel3.Text = "″";
        // 
        // uiLabel2
        // 
        this.uiLabel2.AutoSize = true;
        this.uiLabel2.BackColor = System.Drawing.Color.Transparent;
        this.uiLabel2.Location = new System.Drawing.Point(81, 3);
        this.uiLabel2.Name = "uiLabel2";
        this.uiLabel2.Size = new System.Drawing.Size(17, 12);
        this.uiLabel2.TabIndex = 5;
        this.uiLabel2.Text = "′";
        // 
        // uiLabel1
        // 
        this.uiLabel1.AutoSize = true;
        this.uiLabel1.BackColor = System.Drawing.Color.Transparent;
        this.uiLabel1.Location = new System.Drawing.Point(31, 3);
        this.uiLabel1.Name = "uiLabel1";
        this.uiLabel1.Size = new System.Drawing.Size(17, 12);
        this.uiLabel1.TabIndex = 4;
        this.uiLabel1.Text = "°";
        // 
        // m_textBoxSecond
        // 
        this.m_textBoxSecond.BorderStyle = BorderStyle.None;
        this.m_textBoxSecond.DecimalDigits = 2;
        this.m_textBoxSecond.Location = new System.Drawing.Point(103, 3);
        this.m_textBoxSecond.MaxLength = 5;
        this.m_textBoxSecond.MaxValue = 2147483647D;
        this.m_textBoxSecond.MinValue = -2147483648D;
        this.m_textBoxSecond.Name = "m_textBoxSecond";
        this.m_textBoxSecond.NeedLimitDecimalDigits = false;
        this.m_textBoxSecond.RangeType = RangeType.LeftCloseRightOpen;
        this.m_textBoxSecond.Size = new System.Drawing.Size(31, 14);
        this.m_textBoxSecond.TabIndex = 3;
        this.m_textBoxSecond.TextAlign = HorizontalAlignment.Left;
        this.m_textBoxSecond.Value = 0D;
        this.m_textBoxSecond.TextChanged += new EventHandler(this.m_textBoxSecond_TextChanged);
        // 
        // m_textBoxMinute
        // 
        this.m_textBoxMinute.BorderStyle = BorderStyle.None;
        this.m_textBoxMinute.DecimalDigits = 22;
        this.m_textBoxMinute.Location = new System.Drawing.Point(53, 3);
        this.m_textBoxMinute.MaxLength = 2;
        this.m_textBoxMinute.MaxValue = 2147483647D;
        this.m_textBoxMinute.MinValue = -2147483648D;
        this.m_textBoxMinute.Name = "m_textBoxMinute";
        this.m_textBoxMinute.NeedLimitDecimalDigits = false;
        this.m_textBoxMinute.Size = new System.Drawing.Size(25, 14);
        this.m_textBoxMinute.TabIndex = 2;
        this.m_textBoxMinute.TextAlign = HorizontalAlignment.Left;
        this.m_textBoxMinute.Value = 0D;
        this.m_textBoxMinute.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
        this.m_textBoxMinute.TextChanged += new EventHandler(this.m_textBoxMinute_TextChanged);
        // 
        // m_textBoxDegree
        // 
        this.m_textBoxDegree.BorderStyle = BorderStyle.None;
        this.m_textBoxDegree.DecimalDigits = 22;
        this.m_textBoxDegree.Location = new System.Drawing.Point(3, 3);
        this.m_textBoxDegree.MaxLength = 4;
        this.m_textBoxDegree.MaxValue = 2147483647D;
        this.m_textBoxDegree.MinValue = -2147483648D;
        this.m_textBoxDegree.Name = "m_textBoxDegree";
        this.m_textBoxDegree.NeedLimitDecimalDigits = false;
        this.m_textBoxDegree.Size = new System.Drawing.Size(27, 14);
        this.m_textBoxDegree.TabIndex = 1;
        this.m_textBoxDegree.Text = "1";
        this.m_textBoxDegree.TextAlign = HorizontalAlignment.Left;
        this.m_textBoxDegree.Value = 1D;
        this.m_textBoxDegree.ValueType = TextBoxNumeric.NumericType.NT_INTEGER;
        this.m_textBoxDegree.TextChanged += new EventHandler(this.m_textBoxDegree_TextChanged);
        // 
        // m_textBoxContainer
        // 
        this.m_textBoxContainer.BackColor = System.Drawing.SystemColors.Control;
        this.m_textBoxContainer.Dock = DockStyle.Fill;
        this.m_textBoxContainer.Location = new System.Drawing.Point(0, 0);
        this.m_textBoxContainer.Name = "m_textBoxContainer";
        this.m_textBoxContainer.ReadOnly = true;
        this.m_textBoxContainer.Size = new System.Drawing.Size(157, 21);
        this.m_textBoxContainer.TabIndex = 0;
        this.m_textBoxContainer.TabStop = false;
        // 
        // TextBoxDegreeMinuteSecond
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.uiLabel3);
        this.Controls.Add(this.uiLabel2);
        this.Controls.Add(this.uiLabel1);
        this.Controls.Add(this.m_textBoxSecond);
        this.Controls.Add(this.m_textBoxMinute);
        this.Controls.Add(this.m_textBoxDegree);
        this.Controls.Add(this.m_textBoxContainer);
        this.MinimumSize = new System.Drawing.Size(157, 21);
        this.Name = "TextBoxDegreeMinuteSecond";
        this.Size = new System.Drawing.Size(157, 21);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    public bool IsAutoValideDirtyValue
    {
        get
        {
            return m_isAutoValideDirtyValue;
        }
        set
        {
            m_isAutoValideDirtyValue = value;
        }
    }

    /// <summary>
    /// Used by the TextChanged handlers only; the DoubleValue setter checks against a fixed -180 to
    /// 180.
    /// </summary>
    public double MaxValue
    {
        get
        {
            return m_maxValue;
        }
        set
        {
            m_maxValue = value;
        }
    }
    /// <summary>
    /// 最小值
    /// </summary>
    public double MinValue
    {
        get
        {
            return m_minValue;
        }
        set
        {
            m_minValue = value;
        }
    }

    /// <summary>
    /// 只读文本框
    /// </summary>
    public new bool ReadOnly
    {
        get
        {
            // Reports read-only only when all three boxes are read-only.
            return (m_textBoxDegree.ReadOnly && m_textBoxMinute.ReadOnly && m_textBoxSecond.ReadOnly);
        }
        set
        {
            this.m_textBoxDegree.ReadOnly = value;
            this.m_textBoxMinute.ReadOnly = value;
            this.m_textBoxSecond.ReadOnly = value;
            // The colours are copied again after the change so the container and labels keep
            // matching the degree box.
            this.m_textBoxContainer.BackColor = this.m_textBoxDegree.BackColor;
            this.uiLabel1.BackColor = this.m_textBoxDegree.BackColor;
            this.uiLabel2.BackColor = this.m_textBoxDegree.BackColor;
            this.uiLabel3.BackColor = this.m_textBoxDegree.BackColor;
        }
    }
    /// <summary>
    /// 度
    /// </summary>
    public int Degree
    {
        get
        {
            // An empty box counts as 0; otherwise Convert.ToInt32 rounds the numeric Value to the
            // nearest whole number.
            if (string.IsNullOrEmpty(m_textBoxDegree.Text))
            {
                return 0;
            }
            return Convert.ToInt32(m_textBoxDegree.Value);
        }
    }

    /// <summary>
    /// 分
    /// </summary>
    public int Minute
    {
        get
        {
            if (string.IsNullOrEmpty(m_textBoxMinute.Text))
            {
                return 0;
            }
            // Minute and Second parse the box Text directly, using the current culture.
            return Convert.ToInt32(m_textBoxMinute.Text);
        }
    }

    /// <summary>
    /// 秒
    /// </summary>
    public double Second
    {
        get
        {
            if (string.IsNullOrEmpty(m_textBoxSecond.Text))
            {
                return 0;
            }
            return Convert.ToDouble(m_textBoxSecond.Text);
        }
    }

    /// <summary>
    /// 计算公式 a + b/60 + c/3600（a 为负时 a - b/60 - c/3600） a:度 ; b:分; c:秒
    /// </summary>
    public double DoubleValue
    {
        get
        {
            // The sign comes from the degree alone: -30°15′36″ gives -30 - 15/60 - 36/3600 =
            // -30.26.
            if (this.Degree < 0)
            {
                return this.Degree - Convert.ToDouble(this.Minute) / 60 - this.Second / 3600;
            }
            return this.Degree + Convert.ToDouble(this.Minute) / 60 + this.Second / 3600;
        }
        set
        {
            // In checking mode a value outside -180 to 180 is silently ignored and the boxes keep
            // their old contents.
            if (m_isAutoValideDirtyValue)
            {
                if (value <= 180 && value >= -180)
                {
                    // Example: 30.26 gives degree 30, minutes about 15.6, minute 15 and about 36
                    // seconds. Floating error can leave extra digits in the seconds.
                    int degree = (int)value;
                    // The absolute value keeps minutes and seconds non-negative for negative
                    // angles; only the degree box carries the sign.
                    double minutes = Math.Abs(value - degree) * 60;
                    int minute = (int)minutes;
                    double tempSecond = (minutes - minute) * 60;
                    double second = tempSecond;

                    // Minutes and seconds are zeroed first because the degree handler checks
                    // DoubleValue built from all three boxes: going from 179°30′ to 180 would
                    // otherwise be checked as 180.5, fail MaxValue and be reverted.
                    m_textBoxMinute.Text = "0";
                    m_textBoxSecond.Text = "0";
                    m_textBoxDegree.Text = degree.ToString();
                    // Each remembered value is updated right after its box is written, so a later
                    // rejected edit falls back to the value just set.
                    oldDegree = degree;
                    m_textBoxMinute.Text = minute.ToString();
                    oldMinute = minute;
                    m_textBoxSecond.Text = second.ToString();
                    oldSecond = second;
                }
            }
            else
            {
                // Looser mode: no range check and no zeroing, so the boxes are written in order
                // degree, minute, second.
                int degree = (int)value;
                double minutes = Math.Abs(value - degree) * 60;
                int minute = (int)minutes;
                double tempSecond = (minutes - minute) * 60;
                double second = tempSecond;

                m_textBoxDegree.Text = degree.ToString();
                oldDegree = degree;
                m_textBoxMinute.Text = minute.ToString();
                oldMinute = minute;
                m_textBoxSecond.Text = second.ToString();
                oldSecond = second;
            }
        }
    }
	
    private void TextBoxDegreeMinuteSecond_GotFocus(object sender, EventArgs e)
    {
        m_textBoxDegree.Focus();
    }

    private void m_textBoxSecond_TextChanged(object sender, EventArgs e)
    {
        // Rejects when the combined angle leaves MinValue to MaxValue or the seconds fall outside
        // 0 to below 60, then restores oldSecond and moves the caret to the end.
        if (DoubleValue > this.MaxValue || DoubleValue < this.MinValue || m_textBoxSecond.Value >= 60 || m_textBoxSecond.Value < 0)
        {
            m_textBoxSecond.Value = oldSecond;
            m_textBoxSecond.SelectionStart = m_textBoxSecond.TextLength;
        }
        else
        {
            oldSecond = m_textBoxSecond.Value;

            if (DoubleValueChanged != null)
            {
                DoubleValueChanged(this, e);
            }
        }
    }

    private void m_textBoxMinute_TextChanged(object sender, EventArgs e)
    {
        // Same rule as the seconds handler, with minutes limited to 0 through 59.
        if (DoubleValue > this.MaxValue || DoubleValue < this.MinValue || m_textBoxMinute.Value > 59 || m_textBoxMinute.Value < 0)
        {
            m_textBoxMinute.Value = oldMinute;
            m_textBoxMinute.SelectionStart = m_textBoxMinute.TextLength;
        }
        else
        {
            oldMinute = m_textBoxMinute.Value;

            if (DoubleValueChanged != null)
            {
                DoubleValueChanged(this, e);
            }
        }
    }

    private void m_textBoxDegree_TextChanged(object sender, EventArgs e)
    {
        if (m_isAutoValideDirtyValue)
        {
            // Checking mode tests only the combined angle against MinValue and MaxValue, not the
            // degree box's own range.
            if (DoubleValue > m_maxValue || DoubleValue < m_minValue)
            {
                m_textBoxDegree.Value = oldDegree;
                m_textBoxDegree.SelectionStart = m_textBoxDegree.TextLength;
            }
            else
            {
                oldDegree = m_textBoxDegree.Value;

                if (DoubleValueChanged != null)
                {
                    DoubleValueChanged(this, e);
                }
            }
        }
        else
        {
            // Looser mode remembers the degree only while the angle is within -180 to 180, but it
            // raises DoubleValueChanged on every change.
            if (DoubleValue <= 180 && DoubleValue >= -180)
            {
                oldDegree = m_textBoxDegree.Value;
            }

            if (DoubleValueChanged != null)
            {
                DoubleValueChanged(this, e);
            }
        }
    }

}
}
