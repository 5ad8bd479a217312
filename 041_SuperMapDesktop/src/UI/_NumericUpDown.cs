/*
 * Wraps an integer up-down editor so that Value is clamped into [Minimum, Maximum] and the text
 * box is kept in step. Typed text is checked on every change: numbers beyond a bound are replaced
 * by that bound and text that does not parse is put back to the current Value. Initialize sets the
 * range and value together with a flag raised for the duration, which IsInitialize exposes. The
 * control also exposes its increment and its click and value-changed events through
 * IUpDownControl.
 */
using System;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using System.Diagnostics;
using Janus.Windows.GridEX.EditControls;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 内部使用。
    /// </summary>
    internal class _NumericUpDown : IntegerUpDown, IUpDownControl
    {
        // 用来在初始化最大值，最小值和值的时候避免 OnValueChange 被调用。
        bool m_initializing;

        /// <summary>
        /// 初始化 NumrericUpDown 类的新实例。
        /// </summary>
        public _NumericUpDown()
        {
            this.VisualStyle = VisualStyle.Office2007;
            // Every text change, including one made by this handler, passes through the range
            // check.
            this.TextChanged += new EventHandler(_NumrericUpDown_TextChanged);
        }

        private void _NumrericUpDown_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With the range 0 to 100, typing 150 is replaced by "100"; typing "abc" fails to
                // convert and is replaced by the current Value.
                Int32 value = Convert.ToInt32(this.Text);
                if (value > this.Maximum)
                {
                    // Changing Text here raises TextChanged again, but the new text is in range so
                    // the second pass makes no change.
                    this.Text = Maximum.ToString();
                }
                else if (value < this.Minimum)
                {
                    this.Text = Minimum.ToString();
                }
            }
            catch
            {
                this.Text = Value.ToString();
            }
        }

        /// <summary>
        /// 获取或设置该控件包含的最大值。
        /// </summary>
        public new int Maximum
        {
            get { return base.Maximum; }
            set { base.Maximum = value; }
        }
        /// <summary>
        /// 获取或设置控件包含的最小值。
        /// </summary>
        public new int Minimum
        {
            get
            {
                return base.Minimum;
            }
            set
            {
                base.Minimum = value;
            }
        }

        internal bool IsInitialize
        {
            get
            {
                return m_initializing;
            }
        }

        /// <summary>
        /// 获取或设置 NumericUpDown 的值。
        /// </summary>
        public new int Value
        {
            get
            {             
                return base.Value;
            }
            set
            {
                try
                {
                    // Out-of-range values are clamped rather than rejected: with the range 1 to
                    // 10, setting 25 stores 10 and -3 stores 1.
                    if (value > base.Maximum)
                    {
                        base.Value = base.Maximum;
                    }
                    else if (value < base.Minimum)
                    {
                        base.Value = base.Minimum;
                    }
                    else
                    {
                        base.Value = value;
                    }
                    // The text is rewritten from the stored value so that it shows the clamped
                    // number, not the requested one.
                    this.Text = this.Value.ToString();
                }
                catch (Exception ex)
                {
                    // Failures are written to the application's output as errors instead of being
                    // thrown.
                    Application.ActiveApplication.Output.Output(ex.StackTrace, SuperMap.Desktop.InfoType.Error);
                }
            }
        }

        /// <summary>
        /// 初始化 NumericUpDown 的 控件值 和 控件的最大值和最小值。
        /// </summary>
        /// <param name="minimum">给定的最小值。</param>
        /// <param name="maximum">给定的最大值。</param>
        /// <param name="value">给定的控件值。</param>
        public new void Initialize(int minimum, int maximum, int value)
        {
            // The bounds are set before the value so that Value is clamped against the new range.
            this.m_initializing = true;
            this.Maximum = maximum;
            this.Minimum = minimum;
            this.Value = value;
            this.m_initializing = false;
        }
        #region IDisposable 成员

        protected override void Dispose(bool disposing)
        {
            // The control's image is disposed and cleared before the base releases the rest.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            base.Dispose(disposing);
        }
        #endregion
        #region IUpDownControl 成员
        int IUpDownControl.Increment
        {
            get
            {
                return this.Increment;
            }
            set
            {
                this.Increment = value;
            }
        }
        event EventHandler IUpDownControl.Click
        {
            add
            {
                this.Click += value;
            }
            remove
            {
                this.Click -= value;
            }
        }
        event EventHandler IUpDownControl.ValueChanged
        {
            add
            {
                this.ValueChanged += value;
            }
            remove
            {
                this.ValueChanged -= value;
            }
        }
        #endregion
    }
}
