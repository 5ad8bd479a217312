/*
 * Wraps one inner _NumericUpDown, created by the designer part of this class, as a user control
 * that edits an integer value. Every property and Initialize passes straight through to that inner
 * control, with no checks or stored state in the wrapper. The inner control's ValueChanged is
 * raised again from the wrapper, so callers subscribe only to this control.
 */
using System;
using System.Drawing;
using SuperMap.Desktop.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 自定义编辑属性值的类型为数值型的控件
    /// </summary>
    [ToolboxBitmap(typeof(UINumericUpDown), "Resources.Toolbox.UINumericUpDown.png")]
    public partial class UINumericUpDown : UIUserControl
    {
        /// <summary>
        /// UINumricUpDown 的新实例。
        /// </summary>
        public UINumericUpDown()
        {
            // The inner control exists only after this call, so the subscription below must come
            // second. The designer sets its range to 0–100.
            InitializeComponent();
            // The handler raises ValueChanged with this wrapper as sender and new EventArgs. It
            // raises nothing when no one has subscribed.
            this.m_numrericUpDown.ValueChanged += new System.EventHandler(this.m_numrericUpDown_ValueChanged);
        }

        /// <summary>
        /// 值改变时引发的事件。
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// 最大值。
        /// </summary>
        public int Maximum
        {
            get
            {
                // The wrapper does no range checks, so Maximum and Minimum are checked only by
                // whatever the inner control does.
                return m_numrericUpDown.Maximum;
            }
            set
            {
                m_numrericUpDown.Maximum = value;
            }
        }

        /// <summary>
        /// 最小值。
        /// </summary>
        public int Minimum
        {
            get
            {
                return m_numrericUpDown.Minimum;
            }
            set
            {
                m_numrericUpDown.Minimum = value;
            }
        }

        /// <summary>
		/// 初始化是否完成。
		/// </summary>
        internal bool IsInitialize
        {
            // Read-only here; only the inner control reports whether initialization has finished.
            get
            {
                return m_numrericUpDown.IsInitialize;
            }
        }

        /// <summary>
        /// 当前显示的值。
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        public int Value
        {
            get
            {
                return m_numrericUpDown.Value;
            }
            set
            {
                m_numrericUpDown.Value = value;
            }
        }

        /// <summary>
        /// 点击向上或向下按钮时值的增减大小。
        /// </summary>
        public int Increment
        {
            get
            {
                return m_numrericUpDown.Increment;
            }
            set
            {
                m_numrericUpDown.Increment = value;
            }
        }

        /// <summary>
        /// 初始化最大、最小值和初始化值。
        /// </summary>
        /// <param name="minimum">控件最小值。</param>
        /// <param name="maximum">控件最大值。</param>
        /// <param name="value">控件初始化值。</param>
        internal void Initialize(int minimum, int maximum, int value)
        {
            // Passes minimum, maximum and value to the inner control in one call, instead of
            // setting the three properties one by one.
            m_numrericUpDown.Initialize(minimum, maximum, value);
        }
    }
}
