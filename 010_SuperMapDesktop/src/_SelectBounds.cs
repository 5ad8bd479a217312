/*
 * A layout-output rectangle chooser: three radio buttons pick the source (the layout's visible
 * view bounds, the whole layout bounds, or a mouse-drawn area), and the first two copy the current
 * layout form's rectangle into four numeric boxes through ViewBoundsSetting with bGet false. The
 * mouse option only enables a button whose click raises EventMouseSelectBounds, leaving the
 * drawing to whoever subscribes. Callers read the final rectangle back with ViewBoundsSetting(ref
 * r, true) and query the chosen mode through the three Is...Checked methods.
 */
using System;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.UI;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    public partial class _SelectBounds : UIUserControl
    {
        /// <summary>
        /// 构造函数，初始化 <see cref="_SelectBounds"/> 类的新实例。
        /// </summary>
        public _SelectBounds()
        {
            // InitializeComponent must run first because it creates the controls and wires their
            // CheckedChanged handlers; setting Checked to true just below therefore already runs
            // m_radioButtonCurrentWindow_CheckedChanged, which fills the boxes only if a layout
            // form is current at construction time.
            InitializeComponent();
            // Localized texts are applied on Load rather than here, so the designer's placeholder
            // captions show until the control is first loaded.
            this.Load += new EventHandler(_SelectBounds_Load);
            this.m_radioButtonCurrentWindow.Checked = true;
            this.m_radioButtonFullMapBounds.Checked = false;
            this.m_radioButtonMouseDraw.Checked = false;
            // The button starts disabled to match the unchecked mouse option; MouseDraw's
            // CheckedChanged does not fire here because its Checked value does not change from
            // false.
            this.m_buttonMouseSelect.Enabled = false;
            // Each box is switched to double values so fractional layout coordinates can be
            // entered and read back; the designer already sets 15 decimal digits without a digit
            // limit.
            this.m_textBoxBoundsTop.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxBoundsBottom.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxBoundsLeft.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxBoundsRight.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
        }
        #region 内部事件
        private void _SelectBounds_Load(object sender, EventArgs e)
        {
            this.ProcessUIString();
        }
        #endregion

        /// <summary>
        /// 鼠标选择按钮单击事件
        /// </summary>
        internal event EventHandler EventMouseSelectBounds;        

        /// <summary>
        /// 解决界面语言化问题
        /// </summary>
        private void ProcessUIString()
        {
            // A missing resource is written to the application output with its stack trace instead
            // of escaping from Load; labels set before the failure keep their localized text, and
            // later ones keep the designer text.
            try
            {
                this.m_buttonMouseSelect.Text = Properties.LayoutViewResources.String_SelectBounds_ButtonMouseSelect;
                this.m_groupBoxBounds.Text = Properties.LayoutViewResources.String_SelectBounds_GroupBoxBounds;
                this.m_groupBoxSelectBounds.Text = Properties.LayoutViewResources.String_SelectBounds_GroupBoxSelectBounds;
                this.m_labelBoundsBottom.Text = Properties.LayoutViewResources.String_SelectBounds_LabelBoundsBottom;
                this.m_labelBoundsLeft.Text = Properties.LayoutViewResources.String_SelectBounds_LabelBoundsLeft;
                this.m_labelBoundsRight.Text = Properties.LayoutViewResources.String_SelectBounds_LabelBoundsRight;
                this.m_labelBoundsTop.Text = Properties.LayoutViewResources.String_SelectBounds_LabelBoundsTop;
                this.m_radioButtonCurrentWindow.Text = Properties.LayoutViewResources.String_SelectBounds_RadioButtonCurrentWindow;
                this.m_radioButtonFullMapBounds.Text = Properties.LayoutViewResources.String_SelectBounds_RadioButtonFullMapBounds;
                this.m_radioButtonMouseDraw.Text = Properties.LayoutViewResources.String_SelectBounds_RadioButtonMouseDraw;
                // All four unit labels share one distance-unit string taken from the map border
                // line style resources.
                this.m_labelLeftUnit.Text = Properties.LayoutViewResources.String_MapBorderLineStyle_LabelDistanceUnit;
                this.m_labelBottomUnit.Text = Properties.LayoutViewResources.String_MapBorderLineStyle_LabelDistanceUnit;
                this.m_labelRightUnit.Text = Properties.LayoutViewResources.String_MapBorderLineStyle_LabelDistanceUnit;
                this.m_labelTopUnit.Text = Properties.LayoutViewResources.String_MapBorderLineStyle_LabelDistanceUnit;
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region 界面事件处理
        /// <summary>
        /// 是否允许编辑输出区域(当前窗口)
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void m_radioButtonCurrentWindow_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // CheckedChanged fires on both check and uncheck, so acting only when Checked
                // keeps the boxes from being overwritten when this option is deselected.
                if (this.m_radioButtonCurrentWindow.Checked)
                {
                    // With no current layout form the boxes keep whatever values they had; any
                    // exception while reading the layout is swallowed.
                    FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                    if (layoutForm != null)
                    {
                        // ViewBounds is the visible part of the layout; passing false makes
                        // ViewBoundsSetting write it into the four boxes.
                        Rectangle2D rcBounds = layoutForm.MapLayoutControl.MapLayout.ViewBounds;
                        this.ViewBoundsSetting(ref rcBounds, false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否允许编辑输出区域(整图)
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void m_radioButtonFullMapBounds_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_radioButtonFullMapBounds.Checked)
                {
                    FormLayout layoutForm = _PluginLayoutView.CurrentFormLayout;
                    if (layoutForm != null)
                    {
                        // Unlike the current-window option, this uses the layout's full Bounds
                        // rather than its ViewBounds.
                        Rectangle2D rcBounds = layoutForm.MapLayoutControl.MapLayout.Bounds;
                        this.ViewBoundsSetting(ref rcBounds, false);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否允许编辑输出区域(通过鼠标选择)
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void m_radioButtonMouseDraw_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Tying the button's Enabled state to this radio means EventMouseSelectBounds can
                // only be raised while the mouse option is selected.
                if (this.m_radioButtonMouseDraw.Checked)
                {
                    this.m_buttonMouseSelect.Enabled = true;
                }
                else
                {
                    this.m_buttonMouseSelect.Enabled = false;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 鼠标选择输出区域
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">事件参数</param>
        private void m_buttonMouseSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // With no subscriber a click does nothing.
                if (this.EventMouseSelectBounds != null)
                {
                    this.EventMouseSelectBounds(this, e);
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 提供给外部调用的方法


        /// <summary>
        /// 设置和获取输出区域的值
        /// </summary>
        /// <param name="rcBounds">输出区域</param>
        /// <param name="bGet">true表示获取，false表示设置</param>
        /// <returns>true表示成功，false表示失败</returns>
        public bool ViewBoundsSetting(ref SuperMap.Data.Rectangle2D rcBounds, bool bGet)
        {
            // Only the get branch sets this to true, so the set branch returns false even when all
            // four writes succeed, and a caller cannot use the result to confirm a set.
            bool bResult = false;
            try
            {
                if (bGet)
                {
                    //如果为获取，则更改输入区域的值为当前界面上的值
                    double dTop = this.m_textBoxBoundsTop.Value;
                    double dBottom = this.m_textBoxBoundsBottom.Value;
                    double dLeft = this.m_textBoxBoundsLeft.Value;
                    double dRight = this.m_textBoxBoundsRight.Value;

                    // All four values are read before bResult becomes true, so a failing read
                    // shows the invalid-bounds message and returns false; a failure in the
                    // assignments after this point is swallowed silently and true is returned with
                    // rcBounds possibly only partly updated.
                    bResult = true;
                    rcBounds.Top = dTop;
                    rcBounds.Bottom = dBottom;
                    rcBounds.Left = dLeft;
                    rcBounds.Right = dRight;
                }
                else
                {
                    //如果为设置，则更改界面上的值
                    this.m_textBoxBoundsTop.Value = rcBounds.Top;
                    this.m_textBoxBoundsBottom.Value = rcBounds.Bottom;
                    this.m_textBoxBoundsLeft.Value = rcBounds.Left;
                    this.m_textBoxBoundsRight.Value = rcBounds.Right;
                }
            }
            catch
            {
                // The message box appears only for failures before bResult became true, which
                // covers any exception in the set branch and a failed read in the get branch.
                if (!bResult)
                {
                    MessageBox.Show(Properties.LayoutViewResources.String_SelectBounds_MessageBoxBoundsSettingInvalid, UI.CommonToolkit.GetMessageBoxTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            return bResult;
        }

        /// <summary>
        /// 是否当前窗口口为选择状态
        /// </summary>
        /// <returns></returns>
        public bool IsCurrentWindowsRadioChecked()
        {
            // If reading the radio state throws, false is returned, so all three query methods can
            // report false at once.
            bool bResult = false;
            try
            {
                bResult = this.m_radioButtonCurrentWindow.Checked;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 是否整图输出为选择状态
        /// </summary>
        /// <returns></returns>
        public bool IsFullMapBoundsRadioChecked()
        {
            // Returns whether the whole-layout bounds option is chosen; false if reading it
            // throws.
            bool bResult = false;
            try
            {
                bResult = this.m_radioButtonFullMapBounds.Checked;
            }
            catch
            {
            }
            return bResult;
        }

        /// <summary>
        /// 是否鼠标拉伸选择为选择状态
        /// </summary>
        /// <returns></returns>
        public bool IsMouseSelectRadioChecked()
        {
            // True only while the mouse-draw option is selected, the same state that enables the
            // mouse select button.
            bool bResult = false;
            try
            {
                bResult = this.m_radioButtonMouseDraw.Checked;
            }
            catch
            {
            }
            return bResult;
        }
        #endregion
    }
}
