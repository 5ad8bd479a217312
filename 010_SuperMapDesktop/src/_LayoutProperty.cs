/*
 * Provides a docked property panel that mirrors the settings of the active layout window and
 * writes edits back to it. Assigning FormLayout, from the constructor or whenever an MDI child
 * activates, detaches the change handlers, fills every control from the layout through
 * FillControl, and then reattaches the handlers, so filling the controls does not echo back into
 * the layout. With auto refresh checked, each control's handler pushes its own value to the layout
 * at once. With it cleared, edits wait until Apply is clicked or auto refresh is toggled, and then
 * ApplySetting copies every control in one pass. Zoom limits are held as percentage text,
 * converted by GetTextByScale and GetScaleByText and kept between 0.0001 and 10. On Load,
 * FillControl is also registered with the main form's DockBarTimer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Layout;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.UI;

namespace SuperMap.Desktop
{
    public partial class _LayoutProperty : UIUserControl
    {
        #region 属性
        /// <summary>
        /// Ruler lines picked in the ruler line dialog for the current layout. The field is null
        /// until the dialog returns OK, and it is reset to null when a different layout is
        /// assigned, so lines chosen for one layout are not applied to another.
        /// </summary>
        private RulerLine[] m_rulerLines;
        /// <summary>
        /// 当前显示属性的FormLayout
        /// </summary>
        public FormLayout FormLayout
        {
            get
            {
                return this.m_formLayout;
            }
            // The setter detaches all change handlers first so that the control updates made by
            // FillControl do not run them, which would log function runs and write the same values
            // back to the layout. Removing a handler that is not attached does nothing, so the
            // first assignment works the same way, and every assignment leaves each handler
            // attached once.
            set
            {
                //先取消掉事件
                RegisteryEvent(false);

                // Only a change of layout discards the stored ruler lines; reassigning the same
                // layout keeps them.
                if (this.m_formLayout != value)
                {
                    this.m_rulerLines = null;
                }
                this.m_formLayout = value;
                // With no layout, the property panel is hidden and Apply is disabled. With a
                // layout, the panel is shown and Apply is enabled, and the zoom lists are rebuilt
                // before FillControl sets the combo box text.
                if (this.m_formLayout == null)
                {
                    this.m_panelContainer.Visible = false;
                    this.m_buttonApply.Enabled = false;
                }
                else
                {
                    this.m_panelContainer.Visible = true;
                    this.m_buttonApply.Enabled = true;

                    InitializeMinAndMaxScale();//初始化缩放比下拉项
                    this.FillControl();
                }

                //确保事件常开
                RegisteryEvent(true);
            }
        }
        #endregion 属性

        #region 变量

        /// <summary>
        /// 当前显示属性的FormLayout
        /// </summary>
        private FormLayout m_formLayout = null;

        /// <summary>
        /// ctor
        /// </summary>
        public _LayoutProperty()
        {
            InitializeComponent();
            // Subscribes to MDI child activation on the main form so the panel follows whichever
            // window becomes active. Without a running application or main form, the panel only
            // shows the layout found below.
            if (Application.ActiveApplication != null && Application.ActiveApplication.MainForm != null)
            {
                (Application.ActiveApplication.MainForm as Form).MdiChildActivate += new EventHandler(_LayoutProperty_MdiChildActivate);
            }

            InitializeResources();
            // m_formLayout is still null at this point, so the panel starts hidden and Apply
            // starts disabled.
            this.m_panelContainer.Visible = this.m_formLayout != null;
            // Auto refresh is checked before its CheckedChanged handler is attached a few lines
            // below, so construction does not call ApplySetting.
            this.m_checkBoxAutoRefresh.Checked = true;
            this.m_buttonApply.Enabled = this.m_panelContainer.Visible;
            if (this.m_formLayout == null)
            {
                // Picks up a layout that is already active when the panel is created. If the
                // active form is not a FormLayout, this assigns null and the panel stays hidden;
                // the setter attaches the property handlers in both cases.
                this.FormLayout = Application.ActiveForm as FormLayout;
            }
            this.m_checkBoxAutoRefresh.CheckedChanged += new EventHandler(m_checkBoxAutoRefresh_CheckedChanged);
            this.m_buttonApply.Click += new EventHandler(m_buttonApply_Click);
            // Registration with the DockBarTimer waits for Load, when the main form is reached as
            // a FormBase.
            this.Load += new EventHandler(_LayoutProperty_Load);
        }

        /// <summary>
        /// 注册与反注册事件
        /// </summary>
        /// <param name="registery">注册还是反注册</param>
        private void RegisteryEvent(bool registery)
        {
            // Both branches cover the same sixteen subscriptions, so a new control must be added
            // to both lists. Delegates built from the same method on this instance compare equal,
            // which lets each -= remove what the matching += added. The auto refresh check box and
            // the Apply button are not in this list because the constructor attaches them once.
            if (registery)
            {
                this.m_checkBoxIsGridsSnapable.CheckedChanged += new EventHandler(m_checkBoxIsGridsSnapable_CheckedChanged);
                this.m_checkBoxISGridsVisible.CheckedChanged += new EventHandler(m_checkBoxISGridsVisible_CheckedChanged);
                this.m_buttonRulerLineManager.Click += new EventHandler(m_buttonRulerLineManager_Click);
                this.m_checkBoxVerticalScroll.CheckedChanged += new EventHandler(m_checkBoxVerticalScroll_CheckedChanged);
                this.m_checkBoxIsRulerLinesVisiable.CheckedChanged += new EventHandler(m_checkBoxIsRulerLinesVisiable_CheckedChanged);
                this.m_checkBoxIsOverlapDisplayed.CheckedChanged += new EventHandler(m_checkBoxIsOverlapDisplayed_CheckedChanged);
                this.m_checkBoxIsRulerVisiable.CheckedChanged += new EventHandler(m_checkBoxIsRulerVisiable_CheckedChanged);
                this.m_checkBoxHorizontalScroll.CheckedChanged += new EventHandler(m_checkBoxHorizontalScroll_CheckedChanged);
                this.m_numericUpDownHorizontalInterval.TextChanged += new EventHandler(m_numericUpDownHorizontalInterval_TextChanged);
                this.m_numericUpDownVerticalInterval.TextChanged += new EventHandler(m_numericUpDownVerticalInterval_TextChanged);
                this.m_comboBoxMinDisplayScale.TextChanged += new EventHandler(m_comboBoxMinDisplayScale_TextChanged);
                this.m_comboBoxMaxDisplayScale.TextChanged += new EventHandler(m_comboBoxMaxDisplayScale_TextChanged);
                this.m_comboBoxMinDisplayScale.LostFocus += new EventHandler(m_comboBoxMinDisplayScale_LostFocus);
                this.m_comboBoxMaxDisplayScale.LostFocus += new EventHandler(m_comboBoxMaxDisplayScale_LostFocus);
                this.m_buttonLayoutFillStyle.ColorChanged += new EventHandler(m_buttonLayoutFillStyle_ColorChanged);
                this.m_buttonLayoutFillStyle.ColorChangeContinuing += new EventHandler(m_buttonLayoutFillStyle_ColorChangeContinuing);
            }
            else
            {
                this.m_checkBoxIsGridsSnapable.CheckedChanged -= new EventHandler(m_checkBoxIsGridsSnapable_CheckedChanged);
                this.m_checkBoxISGridsVisible.CheckedChanged -= new EventHandler(m_checkBoxISGridsVisible_CheckedChanged);
                this.m_buttonRulerLineManager.Click -= new EventHandler(m_buttonRulerLineManager_Click);
                this.m_checkBoxVerticalScroll.CheckedChanged -= new EventHandler(m_checkBoxVerticalScroll_CheckedChanged);
                this.m_checkBoxIsRulerLinesVisiable.CheckedChanged -= new EventHandler(m_checkBoxIsRulerLinesVisiable_CheckedChanged);
                this.m_checkBoxIsOverlapDisplayed.CheckedChanged -= new EventHandler(m_checkBoxIsOverlapDisplayed_CheckedChanged);
                this.m_checkBoxIsRulerVisiable.CheckedChanged -= new EventHandler(m_checkBoxIsRulerVisiable_CheckedChanged);
                this.m_checkBoxHorizontalScroll.CheckedChanged -= new EventHandler(m_checkBoxHorizontalScroll_CheckedChanged);
                this.m_numericUpDownHorizontalInterval.TextChanged -= new EventHandler(m_numericUpDownHorizontalInterval_TextChanged);
                this.m_numericUpDownVerticalInterval.TextChanged -= new EventHandler(m_numericUpDownVerticalInterval_TextChanged);
                this.m_comboBoxMinDisplayScale.TextChanged -= new EventHandler(m_comboBoxMinDisplayScale_TextChanged);
                this.m_comboBoxMaxDisplayScale.TextChanged -= new EventHandler(m_comboBoxMaxDisplayScale_TextChanged);
                this.m_comboBoxMinDisplayScale.LostFocus -= new EventHandler(m_comboBoxMinDisplayScale_LostFocus);
                this.m_comboBoxMaxDisplayScale.LostFocus -= new EventHandler(m_comboBoxMaxDisplayScale_LostFocus);
                this.m_buttonLayoutFillStyle.ColorChanged -= new EventHandler(m_buttonLayoutFillStyle_ColorChanged);
                this.m_buttonLayoutFillStyle.ColorChangeContinuing -= new EventHandler(m_buttonLayoutFillStyle_ColorChangeContinuing);
            }
        }

        /// <summary>
        /// 初始化控件外部文本
        /// </summary>
        private void InitializeResources()
        {
            // If a resource lookup throws, the failure is logged, and any text not yet set keeps
            // its designer default.
            try
            {
                this.m_labelLayoutName.Text = LayoutViewResources.String_LayoutProperty_LayoutName;
                this.m_checkBoxHorizontalScroll.Text = LayoutViewResources.String_LayoutProperty_HorizontalScroll;
                this.m_checkBoxVerticalScroll.Text = LayoutViewResources.String_LayoutProperty_VerticalScroll;
                this.m_checkBoxIsOverlapDisplayed.Text = LayoutViewResources.String_LayoutProperty_OverlapDisplayed;
                this.m_checkBoxIsRulerVisiable.Text = LayoutViewResources.String_LayoutProperty_ShowRuler;
                this.m_checkBoxIsRulerLinesVisiable.Text = LayoutViewResources.String_LayoutProperty_ShowRulerLine;
                this.m_buttonRulerLineManager.Text = LayoutViewResources.String_LayoutProperty_RulerLineMageger;
                this.m_labelBoxMinDisplayScale.Text = LayoutViewResources.String_LayoutProperty_MinDisplayScale;
                this.m_labelBoxMaxDisplayScale.Text = LayoutViewResources.String_LayoutProperty_MaxDisplayScale;
                this.m_checkBoxISGridsVisible.Text = LayoutViewResources.String_IsGridVisible;
                this.m_checkBoxIsGridsSnapable.Text = LayoutViewResources.String_LayoutProperty_GridsSnapable;
                this.m_groupBoxGridSetting.Text = LayoutViewResources.String_LayoutProperty_GridSetting;
                this.m_labelHorizontalInterval.Text = LayoutViewResources.String_LayoutProperty_HorizontalInterval;
                this.m_labelVerticalInterval.Text = LayoutViewResources.String_LayoutProperty_VerticalInterval;
                this.m_labelLayoutBackGroudColor.Text = LayoutViewResources.String_LayoutProperty_LayoutFillColor;
                this.m_checkBoxAutoRefresh.Text = LayoutViewResources.String_LayoutProperty_AutoRefresh;
                //显示相关
                this.m_buttonApply.Text = Properties.Resources.String_Button_Apply;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 填充组件
        /// </summary>
        void FillControl()
        {
            try
            {
                // Does nothing when no layout is assigned.
                if (this.m_formLayout != null)
                {
                    // Each control is set only when it differs from the layout. When the handlers
                    // are attached, as when the timer runs this method, every assignment raises a
                    // change event that logs a function run and may write back to the layout.
                    // Skipping equal values keeps repeated calls quiet.
                    if (this.m_textBoxLayoutName.Text != this.m_formLayout.MapLayoutControl.MapLayout.Name)
                    {
                        this.m_textBoxLayoutName.Text = this.m_formLayout.MapLayoutControl.MapLayout.Name;
                    }
                    if (this.m_checkBoxHorizontalScroll.Checked != this.m_formLayout.MapLayoutControl.IsHorizontalScrollbarVisible)
                    {
                        this.m_checkBoxHorizontalScroll.Checked = this.m_formLayout.MapLayoutControl.IsHorizontalScrollbarVisible;
                    }
                    if (this.m_checkBoxVerticalScroll.Checked != this.m_formLayout.MapLayoutControl.IsVerticalScrollbarVisible)
                    {
                        this.m_checkBoxVerticalScroll.Checked = this.m_formLayout.MapLayoutControl.IsVerticalScrollbarVisible;
                    }
                    if (this.m_checkBoxIsRulerVisiable.Checked != this.m_formLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible)
                    {
                        this.m_checkBoxIsRulerVisiable.Checked = this.m_formLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible;
                    }
                    if (this.m_checkBoxIsRulerLinesVisiable.Checked != this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.IsVisible)
                    {
                        this.m_checkBoxIsRulerLinesVisiable.Checked = this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.IsVisible;
                    }
                    if (this.m_checkBoxIsOverlapDisplayed.Checked != this.m_formLayout.MapLayoutControl.MapLayout.IsOverlapDisplayed)
                    {
                        this.m_checkBoxIsOverlapDisplayed.Checked = this.m_formLayout.MapLayoutControl.MapLayout.IsOverlapDisplayed;
                    }
                    if (this.m_checkBoxISGridsVisible.Checked != this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible)
                    {
                        this.m_checkBoxISGridsVisible.Checked = this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible;
                    }
                    if (this.m_checkBoxIsGridsSnapable.Checked != this.m_formLayout.MapLayoutControl.IsGridSnapable)
                    {
                        this.m_checkBoxIsGridsSnapable.Checked = this.m_formLayout.MapLayoutControl.IsGridSnapable;
                    }
                    string strScale = string.Empty;
                    // A ratio outside 0.01 to 10 is shown as the end value of its list instead: 1%
                    // for the minimum here and 1000% for the maximum below. In range, a ratio of
                    // 0.5 becomes "50%" through GetTextByScale.
                    if (this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio < 0.01 || this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio > 10)
                    {
                        strScale = "1%";
                    }
                    else
                    {
                        strScale = GetTextByScale(this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio);
                    }
                    if (this.m_comboBoxMinDisplayScale.Text != strScale)
                    {
                        this.m_comboBoxMinDisplayScale.Text = strScale;
                    }
                    // Same check for the maximum: 2 is shown as "200%", while 12 falls back to
                    // "1000%".
                    if (this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio < 0.01 || this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio > 10)
                    {
                        strScale = "1000%";
                    }
                    else
                    {
                        strScale = GetTextByScale(this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio);
                    }
                    if (this.m_comboBoxMaxDisplayScale.Text != strScale)
                    {
                        this.m_comboBoxMaxDisplayScale.Text = strScale;
                    }
                    // The grid stores spacings as doubles, and the NumericUpDown holds them as
                    // decimals. If a spacing falls outside the up-down's range, assigning Value
                    // throws and the catch below logs it. The vertical spacing and the colour that
                    // follow are then left unfilled.
                    decimal tempData = Convert.ToDecimal(this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.HorizontalSpacing);
                    if (this.m_numericUpDownHorizontalInterval.Value != tempData)
                    {
                        this.m_numericUpDownHorizontalInterval.Value = tempData;
                    }
                    tempData = Convert.ToDecimal(this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.VerticalSpacing);
                    if (this.m_numericUpDownVerticalInterval.Value != tempData)
                    {
                        this.m_numericUpDownVerticalInterval.Value = tempData;
                    }
                    // The colour button reads back only the background fill colour, not the paper
                    // background colour that ApplySetting sets alongside it.
                    if (this.m_buttonLayoutFillStyle.Color != this.m_formLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor)
                    {
                        this.m_buttonLayoutFillStyle.Color = this.m_formLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据比例尺获取文本
        /// </summary>
        /// <param name="dScale"></param>
        /// <returns></returns>
        string GetTextByScale(double dScale)
        {
            string strResult = string.Empty;
            try
            {
                // The ratio is clamped to 0.0001–10 before formatting, so 25 gives "1000%" and 1.5
                // gives "150%". The number is formatted with double.ToString in the current
                // culture, without fixed digits.
                if (dScale < 0.0001)
                {
                    dScale = 0.0001;
                }
                if (dScale > 10)
                {
                    dScale = 10;
                }
                strResult = (dScale * 100).ToString() + "%";
            }
            catch
            {
            }
            return strResult;
        }

        /// <summary>
        /// 根据比例尺文本获取比例尺
        /// </summary>
        /// <param name="strScale"></param>
        /// <returns></returns>
        double GetScaleByText(string strScale)
        {
            double dResult = 0;
            try
            {
                if (strScale.Length > 0 && strScale.EndsWith("%"))
                {
                    strScale = strScale.Remove(strScale.Length - 1);
                }
                // Empty text, null, and text that fails to parse all leave the result at 0. The
                // combo box handlers treat 0 as no value.
                if (strScale.Length > 0)
                {
                    dResult = Convert.ToDouble(strScale) / 100;
                    if (dResult < 0.0001)
                    {
                        dResult = 0.0001;
                    }
                    if (dResult > 10)
                    {
                        dResult = 10;
                    }
                }
            }
            catch
            {
            }
            return dResult;
        }

        /// <summary>
        /// 水平滚动条可视
        /// </summary>
        void m_checkBoxHorizontalScroll_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutShowHorizontalScroll);
            // With auto refresh on, the change goes straight to the control, and the form then
            // resizes its layout control for the new scrollbar state. Otherwise the change waits
            // for ApplySetting. The function run is logged in both cases.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.IsHorizontalScrollbarVisible = this.m_checkBoxHorizontalScroll.Checked;
                m_formLayout.ResizeLayoutControl();
            }
        }

        /// <summary>
        /// 垂直滚动条可视
        /// </summary>
        void m_checkBoxVerticalScroll_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutShowVerticalScroll);
            // Same flow as the horizontal scrollbar, with the form reached through the FormLayout
            // property.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.IsVerticalScrollbarVisible = this.m_checkBoxVerticalScroll.Checked;
                FormLayout.ResizeLayoutControl();
            }
        }

        /// <summary>
        /// 标尺是否可视
        /// </summary>
        void m_checkBoxIsRulerVisiable_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutShowRulerBars);
            // Ruler visibility is written to the layout's ruler setting, followed by a layout
            // Refresh to redraw it.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = this.m_checkBoxIsRulerVisiable.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
            }
        }

        /// <summary>
        /// 标线是否可视
        /// </summary>
        void m_checkBoxIsRulerLinesVisiable_CheckedChanged(object sender, EventArgs e)
        {
            // This handler wraps its work in a try block, so a failure while writing ruler line
            // visibility is logged rather than thrown.
            try
            {
                //记录操作
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutShowRulerLines);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.IsVisible = this.m_checkBoxIsRulerLinesVisiable.Checked;
                    this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 文本是否重叠显示
        /// </summary>
        void m_checkBoxIsOverlapDisplayed_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutDisplayOverlap);
            // Overlap display is a layout property, so the layout is refreshed after it changes.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.MapLayout.IsOverlapDisplayed = this.m_checkBoxIsOverlapDisplayed.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
            }
        }

        /// <summary>
        /// 布局界面中的网格是否可视
        /// </summary>
        void m_checkBoxISGridsVisible_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutShowGrid);
            // Only grid visibility is written here, without a Refresh; ApplySetting ends with one.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = this.m_checkBoxISGridsVisible.Checked;
            }
        }

        /// <summary>
        /// 布局界面中是否支持网格捕捉
        /// </summary>
        void m_checkBoxIsGridsSnapable_CheckedChanged(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutGridCapture);
            // Snapping is set on the layout control, the same property FillControl reads back.
            if (this.m_checkBoxAutoRefresh.Checked)
            {
                this.m_formLayout.MapLayoutControl.IsGridSnapable = this.m_checkBoxIsGridsSnapable.Checked;
            }
        }

        /// <summary>
        /// 初始化缩放比下拉项
        /// </summary>
        void InitializeMinAndMaxScale()
        {
            try
            {
                // Both lists are cleared before they are filled, so repeated layout assignments do
                // not duplicate items. The minimum choices run from 1% to 90% (ratios 0.01 to
                // 0.9), and the maximum choices run from 100% to 1000% (ratios 1 to 10).
                this.m_comboBoxMinDisplayScale.Items.Clear();
                this.m_comboBoxMinDisplayScale.Items.Add("1%");
                this.m_comboBoxMinDisplayScale.Items.Add("5%");
                this.m_comboBoxMinDisplayScale.Items.Add("10%");
                this.m_comboBoxMinDisplayScale.Items.Add("20%");
                this.m_comboBoxMinDisplayScale.Items.Add("30%");
                this.m_comboBoxMinDisplayScale.Items.Add("40%");
                this.m_comboBoxMinDisplayScale.Items.Add("50%");
                this.m_comboBoxMinDisplayScale.Items.Add("60%");
                this.m_comboBoxMinDisplayScale.Items.Add("70%");
                this.m_comboBoxMinDisplayScale.Items.Add("80%");
                this.m_comboBoxMinDisplayScale.Items.Add("90%");
                this.m_comboBoxMaxDisplayScale.Items.Clear();
                this.m_comboBoxMaxDisplayScale.Items.Add("100%");
                this.m_comboBoxMaxDisplayScale.Items.Add("120%");
                this.m_comboBoxMaxDisplayScale.Items.Add("150%");
                this.m_comboBoxMaxDisplayScale.Items.Add("180%");
                this.m_comboBoxMaxDisplayScale.Items.Add("200%");
                this.m_comboBoxMaxDisplayScale.Items.Add("300%");
                this.m_comboBoxMaxDisplayScale.Items.Add("400%");
                this.m_comboBoxMaxDisplayScale.Items.Add("500%");
                this.m_comboBoxMaxDisplayScale.Items.Add("1000%");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 标尺设置
        /// </summary>
        void m_buttonRulerLineManager_Click(object sender, EventArgs e)
        {
            //记录操作
            Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutRuleBarSet);
            _FormRulerLinesManager rulerLinesSetForm = new _FormRulerLinesManager();
            // On OK, the dialog's lines are kept in m_rulerLines. They are applied now only if
            // auto refresh is on and there is at least one line; otherwise ApplySetting applies
            // them later. Cancel keeps any earlier selection.
            if (rulerLinesSetForm.ShowDialog() == DialogResult.OK)
            {
                m_rulerLines = rulerLinesSetForm.RulerLines;
                if (this.m_checkBoxAutoRefresh.Checked && m_rulerLines != null && m_rulerLines.Length > 0)
                {
                    SetRulerLines();
                }
            }
        }

        /// <summary>
        /// 是否自动刷新，当其变成选中状态的时候，立即刷新
        /// </summary>
        void m_checkBoxAutoRefresh_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Apply is usable only while auto refresh is off. ApplySetting runs on every
                // toggle in both directions, so turning auto refresh on pushes any edits that were
                // waiting.
                this.m_buttonApply.Enabled = !this.m_checkBoxAutoRefresh.Checked;
                this.ApplySetting();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用设置
        /// </summary>
        void m_buttonApply_Click(object sender, EventArgs e)
        {
            try
            {
                this.ApplySetting();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用标尺设置
        /// </summary>
        private void SetRulerLines()
        {
            try
            {
                // Replaces rather than merges: the layout's existing ruler lines are cleared, and
                // then each stored line is added, with a Refresh after each one.
                this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.Clear();
                for (int i = 0; i < this.m_rulerLines.Length; i++)
                {
                    this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.Add(this.m_rulerLines[i]);
                    this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 应用设置
        /// </summary>
        private void ApplySetting()
        {
            try
            {
                // Copies every control to the layout in one pass, whatever the auto refresh state.
                // The name box is read-only in the designer, so the name written here is the one
                // FillControl loaded.
                this.m_formLayout.MapLayoutControl.MapLayout.Name = this.m_textBoxLayoutName.Text;
                this.m_formLayout.MapLayoutControl.IsHorizontalScrollbarVisible = this.m_checkBoxHorizontalScroll.Checked;
                this.m_formLayout.MapLayoutControl.IsVerticalScrollbarVisible = this.m_checkBoxVerticalScroll.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.IsOverlapDisplayed = this.m_checkBoxIsOverlapDisplayed.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.RulerSetting.IsRulerVisible = this.m_checkBoxIsRulerVisiable.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.RulerLines.IsVisible = this.m_checkBoxIsRulerLinesVisiable.Checked;
                // The zoom limits are parsed by GetScaleByText, so "50%" becomes 0.5 and "2000%"
                // becomes 10.
                this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio = this.GetScaleByText(this.m_comboBoxMinDisplayScale.Text);
                this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio = this.GetScaleByText(this.m_comboBoxMaxDisplayScale.Text);

                this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsVisible = this.m_checkBoxISGridsVisible.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.IsSnapable = m_checkBoxIsGridsSnapable.Checked;
                this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.HorizontalSpacing = Convert.ToDouble(this.m_numericUpDownHorizontalInterval.Value);
                this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.VerticalSpacing = Convert.ToDouble(this.m_numericUpDownVerticalInterval.Value);
                // The button colour goes to both the background style's fill colour and the paper
                // background colour, as in the live colour handler.
                this.m_formLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor = this.m_buttonLayoutFillStyle.Color;
                this.m_formLayout.MapLayoutControl.MapLayout.Paper.BackgroundColor = this.m_buttonLayoutFillStyle.Color;
                // Stored ruler lines are reapplied only when the dialog produced some; otherwise
                // the layout keeps its current lines.
                if (this.m_rulerLines != null && m_rulerLines.Length > 0)
                {
                    this.SetRulerLines();
                }
                // A single Refresh at the end redraws all the changes together.
                this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// UserControl激活时先加入DockBarTimer定时器，执行FillControl方法
        /// </summary>
        void _LayoutProperty_Load(object sender, EventArgs e)
        {
            try
            {
                //加入定时器
                DockBarTimer dockBarTimer = (Application.ActiveApplication.MainForm as FormBase).DockBarTimer;
                if (dockBarTimer != null)
                {
                    dockBarTimer.Register(new MethodInvoker(FillControl));
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// When auto refresh is on, the chosen colour is written to both the background style and
        /// the paper, and the layout is then refreshed.
        /// </summary>
        void m_buttonLayoutFillStyle_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                //记录操作
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutBackgroundColor);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    this.m_formLayout.MapLayoutControl.MapLayout.BackgroundStyle.FillForeColor = this.m_buttonLayoutFillStyle.Color;
                    this.m_formLayout.MapLayoutControl.MapLayout.Paper.BackgroundColor = this.m_buttonLayoutFillStyle.Color;
                    this.m_formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_buttonLayoutFillStyle_ColorChangeContinuing(object sender, EventArgs e)
        {
            // Forwards each step of a continuing colour change to the ColorChanged handler, so the
            // layout follows the colour while it is still being picked and every step is logged.
            // That handler ignores its arguments, so passing null is enough.
            this.m_buttonLayoutFillStyle_ColorChanged(null, null);
        }

        /// <summary>
        /// 显示比例尺控制
        /// </summary>
        void m_comboBoxMaxDisplayScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //记录操作
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutMaxDisplay);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    // The text is converted to a ratio. A result of 0 means the text was empty or
                    // not a number, and the layout then keeps its old maximum. In both cases the
                    // control is told the current range, with the maximum first: typing "300%"
                    // sets 3 and sends (3, current minimum).
                    double scale = this.GetScaleByText(this.m_comboBoxMaxDisplayScale.Text);
                    if (!object.Equals(scale, 0d))
                    {
                        this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio = scale;
                    }
                    this.m_formLayout.MapLayoutControl.SendLayoutZoomRatioRangeChanged(this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio, this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示比例尺控制
        /// </summary>
        void m_comboBoxMinDisplayScale_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //记录操作
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutMinDisplay);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    // Same flow as the maximum handler; for example, "20%" sets the minimum to 0.2
                    // and sends (current maximum, 0.2).
                    double scale = this.GetScaleByText(this.m_comboBoxMinDisplayScale.Text);
                    if (!object.Equals(scale, 0d))
                    {
                        this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio = scale;
                    }
                    this.m_formLayout.MapLayoutControl.SendLayoutZoomRatioRangeChanged(this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio, this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_comboBoxMaxDisplayScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // When the box loses focus, its text is replaced by the layout's current maximum,
                // so text that did not parse, such as "abc", turns back into the stored value.
                // Setting Text raises TextChanged again, which logs another function run and, with
                // auto refresh on, writes the same ratio back.
                this.m_comboBoxMaxDisplayScale.Text = GetTextByScale(this.m_formLayout.MapLayoutControl.MapLayout.MaxZoomRatio);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        void m_comboBoxMinDisplayScale_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Same rewrite for the minimum, taken from the layout's MinZoomRatio.
                this.m_comboBoxMinDisplayScale.Text = GetTextByScale(this.m_formLayout.MapLayoutControl.MapLayout.MinZoomRatio);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 垂直间距
        /// </summary>
        void m_numericUpDownVerticalInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //记录操作
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutVerScreenSpacing);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    // Reads Value rather than the typed text, so the spacing is the up-down's
                    // decimal value converted to double.
                    this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.VerticalSpacing = Convert.ToDouble(this.m_numericUpDownVerticalInterval.Value);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 水平间距筛格子数目
        /// </summary>
        void m_numericUpDownHorizontalInterval_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutHorScreenSpacing);
                if (this.m_checkBoxAutoRefresh.Checked)
                {
                    // Same as the vertical spacing handler, writing the grid's horizontal spacing.
                    this.m_formLayout.MapLayoutControl.MapLayout.Paper.Grid.HorizontalSpacing = Convert.ToDouble(this.m_numericUpDownHorizontalInterval.Value);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void _LayoutProperty_MdiChildActivate(object sender, EventArgs e)
        {
            try
            {
                // Runs on every MDI child activation. When the active form is not a layout, the
                // cast gives null and the setter hides the panel.
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                this.FormLayout = formLayout;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
