/*
 * Edits the advanced settings of a 3D graph theme in a WinForms user control: graph size limits,
 * whether labels are shown, label format and text style, bar width and pie start angle. Assigning
 * Theme3DGraph loads its values into the controls, and each control's change handler then writes
 * back into that same working object. UpdateTheme3D copies the working settings onto the theme
 * held by Layer3DDataset, recalculates it, updates the layer and refreshes the scene of FormScene.
 * When GlobalParameters.ThemeInstantRefresh is off, most handlers only set NeedUpDataTheme so a
 * caller can apply the edits later. FormScene and Layer3DDataset must be set before any edit
 * triggers an update; otherwise the update throws inside its try block and is only logged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Realspace;
using SuperMap.UI;
using SuperMap.Desktop.Properties;
using SuperMap.Desktop.UI;
using SuperMap.Data;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 三维图表专题图高级属性设置控件
    /// </summary>
    public partial class _ControlTheme3DGraphAdvanceProperty : UIUserControl
    {
        #region ==> 私有的类型定义
        /// <summary>
        /// Maps each numeric up-down that can show a validation error to its own ErrorProvider.
        /// Only the bar width and start angle controls are registered, so ShowErrorMessage works
        /// only for those two keys.
        /// </summary>
        private Dictionary<Control, ErrorProvider> m_errorProviders;
        #endregion

        #region 私有变量
        private IFormScene m_FormScene;
        /// <summary>
        /// Working copy that every handler edits; the layer's real theme changes only when
        /// UpdateTheme3D copies these values over.
        /// </summary>
        private Theme3DGraph m_Theme3DGraph;
        private Layer3DDataset m_LayerDataset;
        private DatasetVector m_DatasetVector;
        private string m_theme3DGraphName;

        /// <summary>
        /// Set to true when an edit is deferred because instant refresh is off, and set back to
        /// false only after UpdateTheme3D completes without an exception.
        /// </summary>
        private bool m_IsNeeUpDataTheme = false;
        #endregion

        #region 公开属性
        public IFormScene FormScene
        {
            get
            {
                return this.m_FormScene;
            }
            set
            {
                this.m_FormScene = value;
            }
        }

        /// <summary>
        /// 三维图表专题图属性对象
        /// </summary>
        public Theme3DGraph Theme3DGraph
        {
            get
            {
                return m_Theme3DGraph;
            }
            // Setting this loads the new graph's values into the controls. Those assignments can
            // raise the controls' change events, which write the same values back and may call
            // UpdateTheme3D, so Layer3DDataset and FormScene should already be set.
            set
            {
                m_Theme3DGraph = value;
                UpdateControls();
            }
        }

        /// <summary>
        /// 三维图层
        /// </summary>
        public Layer3DDataset Layer3DDataset
        {
            get
            {
                return m_LayerDataset;
            }
            set
            {
                m_LayerDataset = value;
            }
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public DatasetVector DatasetVector
        {
            get
            {
                return m_DatasetVector;
            }
            set
            {
                m_DatasetVector = value;
            }
        }

        /// <summary>
        /// 专题图名称
        /// </summary>
        public string Theme3DGraphName
        {
            get
            {
                return m_theme3DGraphName;
            }
            set
            {
                m_theme3DGraphName = value;
            }
        }

        /// <summary>
        /// 需要更新专题图
        /// </summary>
        public bool NeedUpDataTheme
        {
            get
            {
                return m_IsNeeUpDataTheme;
            }
            set
            {
                m_IsNeeUpDataTheme = value;
            }
        }
        #endregion

        #region 构造函数和析构
        /// <summary>
        /// 构造函数
        /// </summary>
        public _ControlTheme3DGraphAdvanceProperty()
        {
            // Events are registered last so that filling in the designer controls, the combo items
            // and the UI strings cannot run handlers that dereference Theme3DGraph while it is
            // still null.
            InitializeComponent();
            InitializeControls();
            ProcessUIString();
            RegisterEvents();
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeControls()
        {
            try
            {
                if (this.m_errorProviders == null)
                {
                    this.m_errorProviders = new Dictionary<Control, ErrorProvider>();
                }

                // Dictionary.Add throws on a duplicate key, so this method must run only once per
                // instance, as the constructor ensures.
                this.m_errorProviders.Add(this.m_numericUpDownBarWidth, new ErrorProvider());
                this.m_errorProviders.Add(this.m_numericUpDownStartAngle, new ErrorProvider());

                //设置两个数值文本框的允许小数点位数及数值类型
                m_numericTextBoxMaxSize.ValueType = TextBoxNumeric.NumericType.Numeric;
                // Both size boxes accept numeric values with up to four decimal places.
                m_numericTextBoxMaxSize.DecimalDigits = 4;
                m_numericTextBoxMinSize.ValueType = TextBoxNumeric.NumericType.Numeric;
                m_numericTextBoxMinSize.DecimalDigits = 4;

                Intializem_comboBoxGraphLabelFormat();

                // Label format and style stay disabled until the display-label checkbox is
                // checked; the CheckedChanged handler keeps them in step after that.
                m_buttonGraphLabelStyle.Enabled = false;
                m_comboBoxGraphLabelFormat.Enabled = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化Label格式
        /// </summary>
        private void Intializem_comboBoxGraphLabelFormat()
        {
            // These five strings are the only items in the combo. The selection handler converts
            // the chosen string back with ConvertStringToTheme3DGraphTextFormat, so both toolkit
            // conversions must agree on the same text.
            this.m_comboBoxGraphLabelFormat.Items.Add(_Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat.CAPTION));
            this.m_comboBoxGraphLabelFormat.Items.Add(_Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat.CAPTION_PERCENT));
            this.m_comboBoxGraphLabelFormat.Items.Add(_Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat.CAPTION_REALVALUE));
            this.m_comboBoxGraphLabelFormat.Items.Add(_Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat.PERCENT));
            this.m_comboBoxGraphLabelFormat.Items.Add(_Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat.REALVALUE));
        }

        /// <summary>
        /// 初始化界面字符串
        /// </summary>
        private void ProcessUIString()
        {
            this.m_groupBoxLimited.Text = RealspaceViewResources.String_Theme3DGraphAdvance_GroupBoxLimited;
            this.m_labelMaxSize.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelMaxSize;
            this.m_labelMinSize.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelMinSize;
            this.m_checkBoxDisplayLabel.Text = RealspaceViewResources.String_Theme3DGraphAdvance_CheckBoxDisplayLabel;
            this.m_labelGraphLabelFormat.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelGraphLabelFormat;
            this.m_comboBoxGraphLabelFormat.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelGraphLabelFormat;
            this.m_labelGraphLabelStyle.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelGraphStyle;
            // This assignment replaces the combo text set two lines above, so only this value
            // remains.
            this.m_comboBoxGraphLabelFormat.Text = RealspaceViewResources.String_Theme3DGraphTextFormat_Percent;
            this.m_groupBoxBarStyle.Text = RealspaceViewResources.String_Theme3DGraphAdvance_GroupBoxBarStyle;
            this.m_labelBarWidth.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelBarWidth;
            this.m_groupBoxPie.Text = RealspaceViewResources.String_Theme3DGraphAdvance_GroupBoxPie;
            this.m_labelStartAngle.Text = RealspaceViewResources.String_Theme3DGraphAdvance_LabelStartAngle;
        }

        /// <summary>
        /// 注册各个控件的事件
        /// </summary>
        private void RegisterEvents()
        {
            this.m_numericTextBoxMaxSize.TextChanged += new EventHandler(m_numericTextBoxMaxSize_TextChanged);
            this.m_numericTextBoxMinSize.TextChanged += new EventHandler(m_numericTextBoxMinSize_TextChanged);
            this.m_checkBoxDisplayLabel.CheckedChanged += new EventHandler(m_checkBoxDisplayLabel_CheckedChanged);
            this.m_comboBoxGraphLabelFormat.SelectedIndexChanged += new EventHandler(m_comboBoxGraphLabelFormat_SelectedIndexChanged);
            this.m_buttonGraphLabelStyle.Click += new EventHandler(m_buttonGraphLabelStyle_Click);
            this.m_numericUpDownBarWidth.ValueChanged += new EventHandler(this.TextBox_ValueChanged);
            this.m_numericUpDownStartAngle.ValueChanged += new EventHandler(this.TextBox_ValueChanged);
        }

        /// <summary>
        /// Receives the style chosen in the drop-down and stores a new TextStyle built from it, so
        /// the working graph does not hold the drop-down's own object. Any exception is swallowed
        /// without logging.
        /// </summary>
        private void dropDown_GraphTextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                this.Theme3DGraph.Graph3DTextStyle = new TextStyle(e.TextStyle);

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch
            {
            }
        }

        #region 界面响应事件
        private void m_numericTextBoxMaxSize_TextChanged(object sender, EventArgs e)
        {
            TextBoxNumeric numericText = sender as TextBoxNumeric;
            // An empty box returns early, so clearing the text leaves the previous MaxGraphSize in
            // place.
            if (string.IsNullOrEmpty(numericText.Text))
            {
                return;
            }
            double limitValue = Convert.ToDouble(numericText.Value);
            // A maximum is accepted only if it is strictly greater than the current minimum. For
            // example, with MinGraphSize 10, a typed 5 is ignored, while 20 becomes the maximum
            // and caps the min box at 20. This handler calls UpdateTheme3D directly rather than
            // checking the instant-refresh flag.
            if(limitValue > Theme3DGraph.MinGraphSize)
            {
                Theme3DGraph.MaxGraphSize = limitValue;
                m_numericTextBoxMinSize.MaxValue = limitValue;
                UpdateTheme3D();
            }
        }

        private void m_numericTextBoxMinSize_TextChanged(object sender, EventArgs e)
        {
            TextBoxNumeric numericText = sender as TextBoxNumeric;
            if (string.IsNullOrEmpty(numericText.Text))
            {
                return;
            }
            double limitValue = Convert.ToDouble(numericText.Value);
            // Mirror of the maximum rule: a minimum is accepted only if it is strictly below
            // MaxGraphSize, and it then becomes the lower bound of the max box. For example, with
            // a maximum of 50, 60 is ignored and 30 is applied.
            if (limitValue < Theme3DGraph.MaxGraphSize)
            {
                Theme3DGraph.MinGraphSize = limitValue;
                m_numericTextBoxMaxSize.MinValue = limitValue;
                UpdateTheme3D();
            }
        }

        private void m_buttonGraphLabelStyle_Click(object sender, EventArgs e)
        {
            try
            {
                // A new drop-down is created on each click. It starts from a copy of the current
                // label style and reports changes through dropDown_GraphTextStyleChanged.
                TextStylePickerDropDown textStylePickerDropDown = new TextStylePickerDropDown();
                textStylePickerDropDown.TextStylePicker.MapObject = FormScene.SceneControl.Scene;
                textStylePickerDropDown.TextStyle = new TextStyle(Theme3DGraph.Graph3DTextStyle);
                textStylePickerDropDown.TextStyleChanged += new TextStyleChangedEventHandler(dropDown_GraphTextStyleChanged);
                // Opens the drop-down directly under the button: its bottom-left corner is
                // converted from button coordinates to screen coordinates.
                Point descPoint = new Point(0, this.m_buttonGraphLabelStyle.Size.Height);
                descPoint = this.m_buttonGraphLabelStyle.PointToScreen(descPoint);
                textStylePickerDropDown.Show(descPoint);
            }
            catch (System.Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_checkBoxDisplayLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox state also controls whether the format combo and the style button
                // can be used.
                Theme3DGraph.IsGraph3DTextDisplayed = m_checkBoxDisplayLabel.Checked;

                m_comboBoxGraphLabelFormat.Enabled = m_checkBoxDisplayLabel.Checked;
                m_buttonGraphLabelStyle.Enabled = m_checkBoxDisplayLabel.Checked;

                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void m_comboBoxGraphLabelFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Throws if nothing is selected, because SelectedItem is then null; the exception
                // is logged.
                Theme3DGraphTextFormat theme3DGraphTextFormat = _Theme3DToolkit.ConvertStringToTheme3DGraphTextFormat(m_comboBoxGraphLabelFormat.SelectedItem.ToString());
                Theme3DGraph.Graph3DTextFormat = theme3DGraphTextFormat;
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    UpdateTheme3D();
                }
                else
                {
                    NeedUpDataTheme = true;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        /// <summary>
        /// 图表专题图类型改变的触发事件
        /// </summary>
        public void OnGraph3DTypeChanged()
        {
            // Called after the graph type changes so that the bar width and start angle controls
            // are re-enabled or disabled to match the new type.
            this.UpdateControls();
        }

        /// <summary>
        /// 当文本框值发生改变的时候调用的事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">参数</param>
        private void TextBox_ValueChanged(object sender, System.EventArgs e)
        {
            NumericUpDown numericUpDown = sender as NumericUpDown;
            double currentValue = 0;
            bool isErrorMessage = false;
            string strErrorMessage = string.Empty;
            // Decides by sender which property to validate and set. A value that fails its check
            // is not written to the graph, and only the error icon is shown.
            if (sender == this.m_numericUpDownBarWidth)
            {
                currentValue = Convert.ToDouble(numericUpDown.Value);
                if (currentValue < 0)
                {
                    strErrorMessage = RealspaceViewResources.String_Theme3DGraphBarWidth;
                    isErrorMessage = true;
                }
                else
                {
                    this.Theme3DGraph.BarWidth = currentValue;
                }
            }
            else if (sender == this.m_numericUpDownStartAngle)
            {
                currentValue = Convert.ToDouble(numericUpDown.Value);
                // Valid start angles run from 0 to 360 inclusive. For example, 90 is stored, while
                // a value outside that range leaves StartAngle unchanged.
                if (currentValue < 0 || currentValue > 360)
                {
                    strErrorMessage = RealspaceViewResources.String_Theme3DGraphStartAngle;
                    isErrorMessage = true;
                }
                else
                {
                    this.Theme3DGraph.StartAngle = currentValue;
                }
            }

            if (isErrorMessage == true)
            {
                this.ShowErrorMessage(numericUpDown, strErrorMessage);
            }
            else
            {
                if (GlobalParameters.ThemeInstantRefresh)
                {
                    this.UpdateTheme3D();
                }
                else
                {
                    this.NeedUpDataTheme = true;
                }
            }
        }

        /// <summary>
        /// 为错误信息提示对象赋值
        /// </summary>
        /// <param name="control">错误信息提示控件</param>
        /// <param name="strError">错误信息</param>
        private void ShowErrorMessage(Control control, string strError)
        {
            // The indexer throws KeyNotFoundException for any control not added in
            // InitializeControls.
            ErrorProvider currentErrorProvider = this.m_errorProviders[control];
            currentErrorProvider.BlinkStyle = ErrorBlinkStyle.AlwaysBlink;
            currentErrorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleRight);
            currentErrorProvider.SetError(control, strError);
        }

        /// <summary>
        /// 更新m_comboBoxGraphLabelFormat控件值
        /// </summary>
        private void Updatem_comboBoxGraphLabelFormat()
        {
            try
            {
                SuperMap.Realspace.Theme3DGraphTextFormat Theme3DGraphTextFormat = Theme3DGraph.Graph3DTextFormat;
                // Selects the combo item whose text matches the graph's current format. This can
                // raise SelectedIndexChanged, which writes the same format back.
                this.m_comboBoxGraphLabelFormat.SelectedItem = _Theme3DToolkit.ConvertTheme3DGraphTextFormatToString(Theme3DGraphTextFormat);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 更新控件
        /// </summary>
        private void UpdateControls()
        {
            try
            {
                this.m_numericTextBoxMaxSize.Value = Theme3DGraph.MaxGraphSize;
                this.m_numericTextBoxMinSize.Value = Theme3DGraph.MinGraphSize;
                this.m_checkBoxDisplayLabel.Checked = Theme3DGraph.IsGraph3DTextDisplayed;
                this.Updatem_comboBoxGraphLabelFormat();

                // Bar width can be edited only for BAR and STACK_BAR graphs, and start angle only
                // for PIE graphs, but both values are still loaded whatever the type.
                this.m_numericUpDownBarWidth.Enabled = Theme3DGraph.Graph3DType == Theme3DGraphType.BAR || Theme3DGraph.Graph3DType == Theme3DGraphType.STACK_BAR;
                this.m_numericUpDownBarWidth.Value = Convert.ToDecimal(Theme3DGraph.BarWidth);

                this.m_numericUpDownStartAngle.Enabled = Theme3DGraph.Graph3DType == Theme3DGraphType.PIE;
                // NumericUpDown throws ArgumentOutOfRangeException when the value lies outside its
                // Minimum and Maximum (360 here), so an out-of-range angle is logged by the catch
                // instead of being shown.
                this.m_numericUpDownStartAngle.Value = Convert.ToDecimal(Theme3DGraph.StartAngle);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 更新三维图表专题图的方法
        /// </summary>
        public void UpdateTheme3D()
        {
            try
            {
                // The local variable shadows the property: the unqualified name is the layer's
                // live theme, while this.Theme3DGraph is the working copy. If the layer's theme is
                // not a Theme3DGraph, the cast yields null and the next line throws into the
                // catch.
                Theme3DGraph Theme3DGraph = Layer3DDataset.Theme as Theme3DGraph;
                Theme3DGraph.BarWidth = this.Theme3DGraph.BarWidth;
                Theme3DGraph.Graph3DTextFormat = this.Theme3DGraph.Graph3DTextFormat;
                // The text style is copied into a new object so that the layer's theme and the
                // working copy do not share one instance.
                Theme3DGraph.Graph3DTextStyle = new TextStyle(this.Theme3DGraph.Graph3DTextStyle);
                Theme3DGraph.IsGraph3DTextDisplayed = this.Theme3DGraph.IsGraph3DTextDisplayed;
                Theme3DGraph.MaxGraphSize = this.Theme3DGraph.MaxGraphSize;
                Theme3DGraph.MinGraphSize = this.Theme3DGraph.MinGraphSize;
                Theme3DGraph.StartAngle = this.Theme3DGraph.StartAngle;
                // Extremes are recalculated after all seven properties are copied, and only then
                // is the layer data updated and the scene redrawn.
                Theme3DGraph.CalculateExtremum();

                Layer3DDataset.UpdateData();
                m_FormScene.SceneControl.Scene.Refresh();

                // Because this line is inside the try block, the pending flag stays set if any
                // earlier step throws.
                this.NeedUpDataTheme = false;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }
        #endregion
    }
}
