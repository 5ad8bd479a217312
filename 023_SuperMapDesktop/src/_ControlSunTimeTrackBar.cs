/*
 * A user control that combines a track bar, three time labels and a date-time picker, and exposes
 * the parts to its owner through internal properties and events. The properties read and write the
 * inner controls directly. The constructor hooks each inner control's ValueChanged so it is
 * re-raised as TrackBarValueChanged or DtPickerValueChanged, with this control as sender. OnPaint
 * keeps the date label vertically centred on the picker on every repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace SuperMap.Desktop
{
    internal partial class _ControlSunTimeTrackBar : SuperMap.Desktop.UI.UIUserControl
    {
        #region  构造函数
        public _ControlSunTimeTrackBar()
        {
            InitializeComponent();
            InitializeResourses();
            // The handlers are attached after InitializeComponent because that call creates
            // m_dateTimePicker and m_trackBar; before it, both fields are null.
            this.m_dateTimePicker.ValueChanged += new EventHandler(m_dateTimePicker_ValueChanged);
            this.m_trackBar.ValueChanged += new EventHandler(m_trackBar_ValueChanged);
        }
        #endregion
        #region  方法
        private void InitializeResourses()
        {

        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            //获取dateTimePicker控件位置
            int maxMinLocation = (this.m_dateTimePicker.Height - this.m_labelDateTime.Height) / 2;
            // Centres the label on the picker using integer division. With the designer sizes
            // (picker height 21, label height 12), the offset is (21 - 12) / 2 = 4, so the label
            // top becomes 78 + 4 = 82.
            this.m_labelDateTime.Location = new Point(this.m_labelDateTime.Location.X, this.m_dateTimePicker.Top + maxMinLocation);
        }
        #endregion

        #region 属性
        internal int MinValue
        {
            get
            {
                return this.m_trackBar.Minimum;
            }
            set
            {
                this.m_trackBar.Minimum = value;
            }
        }

        internal int MaxValue
        {
            get
            {
                return this.m_trackBar.Maximum;
            }
            set
            {
                // The range is applied through TrackBar, which keeps Minimum <= Value <= Maximum.
                // The designer sets Maximum to 24 and leaves Minimum at its default of 0.
                this.m_trackBar.Maximum = value;
            }
        }

        internal int Value
        {
            get
            {
                return this.m_trackBar.Value;
            }
            set
            {
                // TrackBar throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, so set the range before the value. Assigning a different value
                // raises TrackBarValueChanged through m_trackBar_ValueChanged.
                this.m_trackBar.Value = value;
            }
        }

        internal DateTime DateTimePickerValue
        {
            get
            {
                return this.m_dateTimePicker.Value;
            }
            set
            {
                // DateTimePicker rejects values outside its MinDate..MaxDate. A changed value
                // raises DtPickerValueChanged.
                this.m_dateTimePicker.Value = value;
            }
        }

        /// <summary>
        /// 初始化日出的值
        /// </summary>
        internal string StartTimeText
        {
            get
            {
                return this.m_labelStartTime.Text;
            }
            set
            {
                this.m_labelStartTime.Text = value;
            }
        }

        /// <summary>
        /// 初始化日落的值
        /// </summary>
        internal string EndTimeText
        {
            get
            {
                return this.m_labelEndTime.Text;
            }
            set
            {
                this.m_labelEndTime.Text = value;
            }
        }

        /// <summary>
        /// 初始化当前的值
        /// </summary>
        internal string CurrentTimeText
        {
            get
            {
                return this.m_LabelCurrentTime.Text;
            }
            set
            {
                this.m_LabelCurrentTime.Text = value;
            }
        }
        #endregion

        #region 事件
        void m_trackBar_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // With no subscribers nothing is raised. Each raise passes a new empty EventArgs,
                // so subscribers must read Value back from this control.
                if (this.TrackBarValueChanged != null)
                {
                    this.TrackBarValueChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // An exception thrown by a subscriber stops here. Only its stack trace goes to the
                // application output, and it does not reach the inner control.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_dateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.DtPickerValueChanged != null)
                {
                    this.DtPickerValueChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 内部事件定义
        internal event EventHandler TrackBarValueChanged;
        internal event EventHandler DtPickerValueChanged;
        #endregion
    }
}
