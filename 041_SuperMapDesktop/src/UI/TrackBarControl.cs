/*
 * Pairs a slider with a numeric box and keeps the two in step: a change in either updates the
 * other and raises ValueChanged once. The MinValue, MaxValue and Value setters write both
 * controls. Reads come from the slider alone. A preview check box raises PreviewChanged whenever
 * its checked state changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI.Properties;

namespace SuperMap.Desktop.UI
{
    /// <summary>
    /// 拉条控件
    /// </summary>
    internal class TrackBarControl : UIUserControl
    {
        #region 属性

        /// <summary>
        /// 最小值，默认为0
        /// </summary>
        internal int MinValue
        {
            // Sets the slider first, then the numeric box's Minimum. Reads come only from the
            // slider, cast to int.
            set
            {
                m_sliderTrackBar.MinValue = value;
                m_NumericUpDown.Minimum = value;
            }
            get
            {
                return (int)m_sliderTrackBar.MinValue;
            }
        }

        /// <summary>
        /// 最大值，默认为100
        /// </summary>
        internal int MaxValue
        {
            set
            {
                m_sliderTrackBar.MaxValue = value;
                m_NumericUpDown.Maximum = value;
            }
            get
            {
                return (int)m_sliderTrackBar.MaxValue;
            }
        }

        /// <summary>
        /// 当前值
        /// </summary>
        internal int Value
        {
            set
            {
                // Writing the slider runs m_sliderTrackBar_ValueChanged if the slider raises its
                // event, which already copies the value into the numeric box. The explicit
                // assignment below keeps the box correct either way.
                m_sliderTrackBar.Value = value;
                m_NumericUpDown.Value = value;
            }
            get
            {
                return (int)m_sliderTrackBar.Value;
            }
        }

        /// <summary>
        /// 预览是否可操作
        /// </summary>
        internal bool IsPreview
        {
            set
            {
                m_CheckBox.Checked = value;
            }
            get
            {
                return m_CheckBox.Checked;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public TrackBarControl()
        {
            // Must run first, because it creates the three child controls that the following lines
            // use.
            InitializeComponent();

            // Wired here rather than in InitializeComponent, unlike the numeric box and check box
            // handlers.
            this.m_sliderTrackBar.ValueChanged += new EventHandler(m_sliderTrackBar_ValueChanged);
            // Replaces the designer's literal "preview" with the localized resource string.
            this.m_CheckBox.Text = ControlsResources.String_Preview;
        }

        /// <summary>
        /// 是否属于 UIRibbon
        /// </summary>
        internal override bool IsInHost
        {
            set
            {
                // Passes the ribbon state on to the check box before storing it in the base.
                m_CheckBox.IsInRibbon = value;
                base.IsInHost = value;
            }
            get
            {
                return base.IsInHost;
            }
        }

        /// <summary>
        /// 滑块值的改变
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_sliderTrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Setting the numeric box runs m_NumericUpDown_ValueChanged. That handler then finds
            // the box already equal to the slider and returns without raising ValueChanged, so a
            // slider move raises the event exactly once.
            this.m_NumericUpDown.Value = (decimal)this.m_sliderTrackBar.Value;

            if (this.ValueChanged != null)
            {
                this.ValueChanged(this, new EventArgs());
            }
        }

        /// <summary>
        /// 输入框值的改变
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void m_NumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 rounds a decimal to the nearest even integer, so 2.5 becomes 2. The
            // slider is written and ValueChanged raised only when the value actually differs.
            int selectedValue = Convert.ToInt32(this.m_NumericUpDown.Value);
            if (selectedValue != (int)this.m_sliderTrackBar.Value)
            {
                this.m_sliderTrackBar.Value = selectedValue;
                if (this.ValueChanged != null)
                {
                    this.ValueChanged(this, new EventArgs());
                }
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 滑块值改变事件
        /// </summary>
        internal event EventHandler ValueChanged;

        /// <summary>
        /// 预览值改变事件
        /// </summary>
        internal event EventHandler PreviewChanged;

        private void m_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.PreviewChanged != null)
            {
                // Passes null for the event args, so handlers must not read e.
                this.PreviewChanged(this, null);
            }
        }

        #endregion

        #region 窗体自动生成的代码

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown m_NumericUpDown;
        private UICheckBox m_CheckBox;
        private TrackBarSliderBase m_sliderTrackBar;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the numeric box, check box and slider, sets their layout and initial values, and
        /// wires the numeric box and check box handlers. The check box starts checked, so IsPreview
        /// is initially true.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.m_CheckBox = new UICheckBox();
            this.m_sliderTrackBar = new TrackBarSliderBase();
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // m_NumericUpDown
            // 
            this.m_NumericUpDown.Location = new System.Drawing.Point(239, 11);
            this.m_NumericUpDown.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.m_NumericUpDown.Name = "m_NumericUpDown";
            this.m_NumericUpDown.Size = new System.Drawing.Size(41, 21);
            this.m_NumericUpDown.TabIndex = 3;
            this.m_NumericUpDown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_NumericUpDown.ValueChanged += new System.EventHandler(this.m_NumericUpDown_ValueChanged);
            // 
            // m_CheckBox
            // 
            this.m_CheckBox.AutoSize = true;
            this.m_CheckBox.BackColor = Color.Transparent;
            this.m_CheckBox.Checked = true;
            this.m_CheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_CheckBox.InformationMode = SuperMap.Desktop.UI.UICheckBox.InformationType.None;
            this.m_CheckBox.InformationText = "";
            this.m_CheckBox.Location = new System.Drawing.Point(9, 39);
            this.m_CheckBox.Name = "m_CheckBox";
            this.m_CheckBox.Size = new System.Drawing.Size(66, 16);
            this.m_CheckBox.TabIndex = 4;
            this.m_CheckBox.Text = "preview";
            this.m_CheckBox.UseVisualStyleBackColor = false;
            this.m_CheckBox.CheckedChanged += new System.EventHandler(this.m_CheckBox_CheckedChanged);
            // 
            // m_sliderTrackBar
            // 
            this.m_sliderTrackBar.AxisSituation = SuperMap.Desktop.UI._AxisSituation.middle;
            this.m_sliderTrackBar.Location = new System.Drawing.Point(4, 11);
            this.m_sliderTrackBar.Name = "m_sliderTrackBar";
            this.m_sliderTrackBar.Size = new System.Drawing.Size(229, 20);
            this.m_sliderTrackBar.TabIndex = 5;
            this.m_sliderTrackBar.Value = 0D;
            // 
            // ControlTrackBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_sliderTrackBar);

            this.Controls.Add(this.m_CheckBox);
            this.Controls.Add(this.m_NumericUpDown);
            this.Name = "ControlTrackBar";
            this.Size = new System.Drawing.Size(292, 65);
            ((System.ComponentModel.ISupportInitialize)(this.m_NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
