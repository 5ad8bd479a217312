/*
 * Shows a map layout legend (a GeoLegend) in a WinForms property panel and writes the user's edits
 * back to it. Assigning ElementGeometry disposes the previous legend and keeps the new one. It
 * then fills every control while m_bInited is false, and sets the flag to true afterwards. Each
 * edit handler changes one property of the held legend and calls RefershLayoutElement. That method
 * copies the legend into the matching element of the active layout and redraws it, but only once
 * m_bInited is true and only when the active layout is this control's FormLayout. Most handlers
 * send exceptions to the application output as stack traces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 地图图例属性控件。
    /// </summary>
    public class _GeometryPropertyLegendControl : _GeometryPropertyBaseControl
    {
        /// <summary>
        /// 获取或设置当前窗口中的图层要素对
        /// </summary>
        public override Geometry ElementGeometry
        {
            // Returns null when the last assigned geometry was not a GeoLegend, because the
            // setter's cast produces null.
            get { return this.m_geoLegend; }
            set
            {
                // The legend held so far is disposed here. An object assigned earlier can't be
                // used once another geometry has been assigned.
                if (this.m_geoLegend != null)
                {
                    this.m_geoLegend.Dispose();
                    this.m_geoLegend = null;
                }

                // Any other geometry type gives null here. UpdataMapLegendInfo then does nothing,
                // and the controls keep the values of the previous legend.
                this.m_geoLegend = value as GeoLegend;

                // While the flag is false, the handlers that check m_bInited don't write back, and
                // RefershLayoutElement does nothing. The values set into the controls therefore
                // don't flow back into the layout. The flag is set to true afterwards so later
                // user edits take effect.
                this.m_bInited = false;
                UpdataMapLegendInfo(this.m_geoLegend);
                this.m_bInited = true;
            }
        }
        /// <summary>
        /// 是否已经初始化 
        /// </summary>
        private bool m_bInited;
        /// <summary>
        /// legend 要素
        /// </summary>
        private GeoLegend m_geoLegend = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public _GeometryPropertyLegendControl()
        {
            // This must run first: it creates every child control wired below. It also hooks the
            // numeric boxes' ValueChanged, the combo's SelectedIndexChanged and the list's MouseUp
            // itself.
            InitializeComponent();

            // Resource texts are applied on Load, not in the constructor.
            this.Load += new EventHandler(_GeometryPropertyLegendControl_Load);

            // Each font button gets both Click and DropDown, and both open the same picker. Only
            // Click also sets IsDropDown to true.
            this.m_buttonFontTitle.Click += new EventHandler(m_buttonFontTitle_Click);
            this.m_buttonFontTitle.DropDown += new EventHandler(m_buttonFontTitle_DropDown);

            this.m_buttonFontItem.Click += new EventHandler(m_buttonFontItem_Click);
            this.m_buttonFontItem.DropDown += new EventHandler(m_buttonFontItem_DropDown);

            this.m_buttonFontChildItem.Click += new EventHandler(m_buttonFontChildItem_Click);
            this.m_buttonFontChildItem.DropDown += new EventHandler(m_buttonFontChildItem_DropDown);

            // ColorChangeContinuing is forwarded to the same update, so the legend background
            // follows the color while it is still being changed.
            this.m_buttonBKColor.ColorChanged += new EventHandler(m_buttonBKColor_ColorChanged);
            this.m_buttonBKColor.ColorChangeContinuing += new EventHandler(m_buttonBKColor_ColorChangeContinuing);

            this.m_textBoxLegendTitle.KeyPress += new KeyPressEventHandler(m_textBoxLegendTitle_KeyPress);
            this.m_textBoxLegendTitle.LostFocus += new EventHandler(m_textBoxLegendTitle_LostFocus);
            this.m_textBoxLegendTitle.TextChanged += new EventHandler(m_textBoxLegendTitle_TextChanged);

            // Width and height are parsed as doubles with a lower bound of 0. The position boxes
            // below get no MinValue.
            this.m_textBoxWidth.MinValue = 0.0;
            this.m_textBoxWidth.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxWidth.KeyPress += new KeyPressEventHandler(m_textBoxWidth_KeyPress);
            this.m_textBoxWidth.LostFocus += new EventHandler(m_textBoxWidth_LostFocus);
            this.m_textBoxWidth.TextChanged += new EventHandler(m_textBoxWidth_TextChanged);

            this.m_textBoxHeight.MinValue = 0.0;
            this.m_textBoxHeight.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxHeight.KeyPress += new KeyPressEventHandler(m_textBoxHeight_KeyPress);
            this.m_textBoxHeight.LostFocus += new EventHandler(m_textBoxHeight_LostFocus);
            this.m_textBoxHeight.TextChanged += new EventHandler(m_textBoxHeight_TextChanged);

            this.m_textBoxPositionX.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxPositionX.KeyPress += new KeyPressEventHandler(m_textBoxPositionX_KeyPress);
            this.m_textBoxPositionX.LostFocus += new EventHandler(m_textBoxPositionX_LostFocus);
            this.m_textBoxPositionX.TextChanged += new EventHandler(m_textBoxPositionX_TextChanged);

            this.m_textBoxPositionY.ValueType = TextBoxNumeric.NumericType.NT_DOUBLE;
            this.m_textBoxPositionY.KeyPress += new KeyPressEventHandler(m_textBoxPositionY_KeyPress);
            this.m_textBoxPositionY.LostFocus += new EventHandler(m_textBoxPositionY_LostFocus);
            this.m_textBoxPositionY.TextChanged += new EventHandler(m_textBoxPositionY_TextChanged);
        }

        /// <summary>
        /// Because of the Focused check, only the user's typing reaches the legend; text assigned
        /// in UpdataMapLegendInfo does not. Empty text is skipped. For example, erasing "Map" one
        /// character at a time writes "Ma" and then "M", and the title stays "M".
        /// </summary>
        private void m_textBoxLegendTitle_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxLegendTitle.Focused && !this.m_textBoxLegendTitle.Text.Equals(string.Empty))
                {
                    this.m_geoLegend.Title = this.m_textBoxLegendTitle.Text;
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                // The stack trace goes to the application output as InfoType.Exception; the legend
                // keeps whatever was set before the failure.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPositionY_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPositionY.Focused && !this.m_textBoxPositionY.Text.Equals(string.Empty))
                {
                    double dPositionY = Convert.ToDouble(this.m_textBoxPositionY.Text);
                    // Zero is ignored, so typing "0" or "0." leaves Y as it was until a non-zero
                    // value is entered.
                    if (dPositionY != 0)
                    {
                        // X is taken from the current center, so only Y moves. For example, center
                        // (10, 20) and input 35 give (10, 35).
                        Point2D newPostiont = new Point2D(this.m_geoLegend.Center.X, dPositionY);
                        this.m_geoLegend.Center = newPostiont;
                        this.RefershLayoutElement();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxPositionX_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxPositionX.Focused && !this.m_textBoxPositionX.Text.Equals(string.Empty))
                {
                    double dPositionX = Convert.ToDouble(this.m_textBoxPositionX.Text);
                    // The same zero rule as for Y: "0" or "0." changes nothing.
                    if (dPositionX != 0)
                    {
                        // Y is kept from the current center. For example, center (10, 20) and
                        // input 35 give (35, 20).
                        Point2D newPostiont = new Point2D(dPositionX, this.m_geoLegend.Center.Y);
                        this.m_geoLegend.Center = newPostiont;
                        this.RefershLayoutElement();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxHeight_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The Focused check keeps the programmatic Value assignment in UpdataMapLegendInfo
                // from writing back.
                if (this.m_textBoxHeight.Focused && !this.m_textBoxHeight.Text.Equals(string.Empty))
                {
                    double dHeight = Convert.ToDouble(this.m_textBoxHeight.Text);
                    // A height of zero is skipped, so clearing the box down to "0" keeps the last
                    // non-zero height.
                    if (dHeight != 0)
                    {
                        this.m_geoLegend.Height = dHeight;
                        this.RefershLayoutElement();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxWidth_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_textBoxWidth.Focused && !this.m_textBoxWidth.Text.Equals(string.Empty))
                {
                    double dWidth = Convert.ToDouble(this.m_textBoxWidth.Text);
                    // A width of zero is skipped in the same way; text that does not parse throws
                    // and is logged.
                    if (dWidth != 0)
                    {
                        this.m_geoLegend.Width = dWidth;
                        this.RefershLayoutElement();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 显示之后对文本赋值
        /// </summary>
        private void _GeometryPropertyLegendControl_Load(object sender, EventArgs e)
        {
            try
            {
                // Load is raised before the control is first shown, so the designer texts are
                // replaced once, at that point.
                this.ProcessUIString();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化文本
        /// </summary>
        private void ProcessUIString()
        {
            // A failing resource lookup stops the assignments below it, and the remaining labels
            // keep their designer texts.
            try
            {
                // The three font buttons share one resource caption. The style handlers in this
                // class never change it.
                this.m_buttonFontChildItem.Text = Properties.LayoutViewResources.String_CustomizeButtonDropdownText;
                this.m_buttonFontItem.Text = Properties.LayoutViewResources.String_CustomizeButtonDropdownText;
                this.m_buttonFontTitle.Text = Properties.LayoutViewResources.String_CustomizeButtonDropdownText;
                this.m_groupBoxFontSetting.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_GroupBoxFontSetting;
                this.m_groupBoxMargin.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_GroupBoxMargin;
                this.m_labelMapName.Text = Properties.LayoutViewResources.String_Label_MapName;
                this.m_labelBKColor.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelFillBackColor;
                this.m_labelBottomMargin.Text = Properties.LayoutViewResources.String_Label_BottomMargin;
                this.m_labelFontLegendChildItem.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendChildItemTextStyle;
                this.m_labelFontLegendItem.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendItemTextStyle;
                this.m_labelFontTitle.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendTitleTextStyle;
                this.m_labelHeight.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendHeight;
                this.m_labelLeftMargin.Text = Properties.LayoutViewResources.String_Label_LeftMargin;
                this.m_labelLegendColumnCount.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendColumnCount;
                this.m_labelLegendTitle.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendTitle;
                this.m_labelRightMargin.Text = Properties.LayoutViewResources.String_Label_RightMargin;
                this.m_labelTopMargin.Text = Properties.LayoutViewResources.String_Label_TopMargin;
                this.m_labelWidth.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelLegendWidth;
                this.m_labelPosition.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelPosition;
                this.m_labelCenterX.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelPositionX;
                this.m_labelCenterY.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LabelPositionY;
                this.m_groupBoxLegendItemVisible.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_GroupLegendItemVisible;
                this.m_labelLegendSubItemStyle.Text = Properties.LayoutViewResources.String_GeometryPropertyLegendControl_LegendSubItemStyle;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 更新legend要素的属性信息
        /// </summary>
        /// <param name="geoLegend"></param>
        protected void UpdataMapLegendInfo(GeoLegend geoLegend)
        {
            try
            {
                // A null legend leaves every control untouched.
                if (geoLegend != null)
                {
                    this.m_textBoxMapName.Text = geoLegend.MapName;
                    this.m_textBoxLegendTitle.Text = geoLegend.Title;
                    // NumericUpDown throws when a value lies outside Minimum and Maximum: the
                    // column count needs at least 1, and the margins need 0 to 100000. The single
                    // catch then skips every assignment after the failing one, including the item
                    // list and the style combo.
                    this.m_numericUpDownLegendColumn.Value = Convert.ToDecimal(geoLegend.ColumnCount);
                    this.m_textBoxWidth.Value = geoLegend.Width;
                    this.m_textBoxHeight.Value = geoLegend.Height;
                    this.m_textBoxPositionX.Value = geoLegend.Center.X;
                    this.m_textBoxPositionY.Value = geoLegend.Center.Y;
                    // Only FillForeColor is shown here; FillOpaqueRate is not reflected in the
                    // button.
                    this.m_buttonBKColor.Color = geoLegend.BackGroundStyle.FillForeColor;
                    this.m_numericUpDownTop.Value = Convert.ToDecimal(geoLegend.TopMargin);
                    this.m_numericUpDownBottom.Value = Convert.ToDecimal(geoLegend.BottomMargin);
                    this.m_numericUpDownLeft.Value = Convert.ToDecimal(geoLegend.LeftMargin);
                    this.m_numericUpDownRight.Value = Convert.ToDecimal(geoLegend.RightMargin);
                    // The item list and the style combo are rebuilt last, after the scalar fields.
                    this.InitializationCheckedListBoxLegendItem(geoLegend);
                    this.InitializationComboBoxLegendSubItemStyle();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        protected void RefershLayoutElement()
        {
            try
            {
                // Skipped while ElementGeometry is filling the controls. During that time the
                // setters before this call have changed the legend object only.
                if (m_bInited)
                {
                    this.m_geoLegend.Load(false);
                    FormLayout activelayout = _PluginLayoutView.CurrentFormLayout;
                    // The layout is updated only when the active layout window is the one this
                    // control belongs to. Otherwise the legend object changes but nothing is
                    // redrawn.
                    if (null != activelayout && activelayout.Equals(this.FormLayout))
                    {
                        // SeekID places the element collection on the element with the legend's
                        // ID, so SetGeometry must follow it to replace that element. Refresh then
                        // redraws the layout.
                        activelayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoLegend.ID);
                        activelayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoLegend);
                        activelayout.MapLayoutControl.MapLayout.Refresh();
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应显示图例标题字体的选择控件
        /// </summary>
        private void ShowTitleFontStyleControl()
        {
            try
            {
                // A new drop-down is built on every opening, seeded with the legend's current
                // TitleStyle, so it always starts from the stored style.
                TextStylePickerDropDown TitledropDown = new TextStylePickerDropDown();
                TitledropDown.TextStylePicker.IsFixedSizeEnable = false;
                TitledropDown.TextStyle = this.m_geoLegend.TitleStyle;
                // Reads the active layout without a null check. If there is no layout, the
                // exception is logged and no drop-down appears.
                TitledropDown.TextStylePicker.MapObject = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                TitledropDown.TextStylePicker.BelongTheme = false;
                TitledropDown.TextStylePicker.IsRotationEnable = false;
                // The handlers are attached to this drop-down instance only; the next opening
                // makes a new one with its own subscriptions.
                TitledropDown.TextStyleChanged += new TextStyleChangedEventHandler(TitledropDown_GraphTextStyleChanged);
                TitledropDown.Closed += new ToolStripDropDownClosedEventHandler(TitledropDown_Closed);
                // The drop-down is placed at the button's bottom-left corner. Show takes a screen
                // point, hence PointToScreen: a 23-pixel-high button gives client point (0, 23).
                Point pt = new Point(0, this.m_buttonFontTitle.Size.Height);
                pt = this.m_buttonFontTitle.PointToScreen(pt);
                TitledropDown.Show(pt);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void TitledropDown_GraphTextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                // Each change from the picker is applied and redrawn at once, while the drop-down
                // is still open. Exceptions here are discarded without output.
                this.m_geoLegend.TitleStyle = e.TextStyle;
                this.RefershLayoutElement();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 图例标题字体控件下拉关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TitledropDown_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clears the dropped-down state set by the Click handler.
                this.m_buttonFontTitle.IsDropDown = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应显示图例item字体的选择控件
        /// </summary>
        private void ShowItemFontStyleControl()
        {
            try
            {
                TextStylePickerDropDown ItemdropDown = new TextStylePickerDropDown();
                ItemdropDown.TextStylePicker.IsFixedSizeEnable = false;
                // This follows the title picker's steps, but edits ItemTextStyle and is placed
                // under m_buttonFontItem.
                ItemdropDown.TextStyle = this.m_geoLegend.ItemTextStyle;
                ItemdropDown.TextStylePicker.MapObject = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                ItemdropDown.TextStylePicker.BelongTheme = false;
                ItemdropDown.TextStylePicker.IsRotationEnable = false;
                ItemdropDown.TextStyleChanged += new TextStyleChangedEventHandler(ItemdropDown_GraphTextStyleChanged);
                ItemdropDown.Closed += new ToolStripDropDownClosedEventHandler(ItemdropDown_Closed);
                Point pt = new Point(0, this.m_buttonFontItem.Size.Height);
                pt = this.m_buttonFontItem.PointToScreen(pt);
                ItemdropDown.Show(pt);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ItemdropDown_GraphTextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                // Applied and redrawn immediately; exceptions are discarded without output.
                this.m_geoLegend.ItemTextStyle = e.TextStyle;
                this.RefershLayoutElement();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 图例item字体控件下拉关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ItemdropDown_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clears the state set in m_buttonFontItem_Click.
                this.m_buttonFontItem.IsDropDown = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应显示图例subItem字体的选择控件
        /// </summary>
        private void ShowChildItemFontStyleControl()
        {
            try
            {
                TextStylePickerDropDown ChildItemdropDown = new TextStylePickerDropDown();
                ChildItemdropDown.TextStylePicker.IsFixedSizeEnable = false;
                // This follows the title picker's steps, but edits SubItemTextStyle and is placed
                // under m_buttonFontChildItem.
                ChildItemdropDown.TextStyle = this.m_geoLegend.SubItemTextStyle;
                ChildItemdropDown.TextStylePicker.MapObject = _PluginLayoutView.CurrentFormLayout.MapLayoutControl.MapLayout;
                ChildItemdropDown.TextStylePicker.BelongTheme = false;
                ChildItemdropDown.TextStylePicker.IsRotationEnable = false;
                ChildItemdropDown.TextStyleChanged += new TextStyleChangedEventHandler(ChildItemdropDown_GraphTextStyleChanged);
                ChildItemdropDown.Closed += new ToolStripDropDownClosedEventHandler(ChildItemdropDown_Closed);
                Point pt = new Point(0, this.m_buttonFontChildItem.Size.Height);
                pt = this.m_buttonFontChildItem.PointToScreen(pt);
                ChildItemdropDown.Show(pt);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ChildItemdropDown_GraphTextStyleChanged(object sender, TextStyleChangedEventArgs e)
        {
            try
            {
                // Applied and redrawn immediately; exceptions are discarded without output.
                this.m_geoLegend.SubItemTextStyle = e.TextStyle;
                this.RefershLayoutElement();
            }
            catch { }
        }

        /// <summary>
        /// 图例subItem下拉关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChildItemdropDown_Closed(object sender, EventArgs e)
        {
            try
            {
                // Clears the state set in m_buttonFontChildItem_Click.
                this.m_buttonFontChildItem.IsDropDown = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击图例标题字体控件下拉按钮触发下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFontTitle_Click(object sender, EventArgs e)
        {
            try
            {
                // The flag is set before the drop-down opens, and the drop-down's Closed handler
                // resets it.
                this.m_buttonFontTitle.IsDropDown = true;
                this.ShowTitleFontStyleControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonFontTitle_DropDown(object sender, EventArgs e)
        {
            try
            {
                // Opens the same picker as Click, but leaves IsDropDown as it is.
                this.ShowTitleFontStyleControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击图例item字体控件下拉按钮触发下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFontItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonFontItem.IsDropDown = true;
                this.ShowItemFontStyleControl();

            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonFontItem_DropDown(object sender, EventArgs e)
        {
            try
            {
                this.ShowItemFontStyleControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 单击图例subItem字体控件下拉按钮触发下拉事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonFontChildItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.m_buttonFontChildItem.IsDropDown = true;
                this.ShowChildItemFontStyleControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonFontChildItem_DropDown(object sender, EventArgs e)
        {
            try
            {
                this.ShowChildItemFontStyleControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownLegendColumn_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The flag check is needed because UpdataMapLegendInfo sets Value, which raises
                // ValueChanged.
                if (this.m_bInited)
                {
                    // The control's Minimum of 1 means the legend never receives fewer than one
                    // column from here.
                    this.m_geoLegend.ColumnCount = Convert.ToInt32(this.m_numericUpDownLegendColumn.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonBKColor_ColorChangeContinuing(object sender, EventArgs e)
        {
            // Both arguments are null, which is harmless because ColorChanged reads neither.
            this.m_buttonBKColor_ColorChanged(null, null);
        }

        private void m_buttonBKColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_bInited)
                {
                    // A color with alpha 0, such as the initial Transparent, sets the fill opacity
                    // to 0 and keeps the old FillForeColor. Any other alpha sets the opacity to
                    // 100 and stores the color. For example, Red (A=255) gives opacity 100 and a
                    // red fill.
                    if (this.m_buttonBKColor.Color.A == 0)
                    {
                        this.m_geoLegend.BackGroundStyle.FillOpaqueRate = 0;
                    }
                    else
                    {
                        this.m_geoLegend.BackGroundStyle.FillOpaqueRate = 100;
                        this.m_geoLegend.BackGroundStyle.FillForeColor = this.m_buttonBKColor.Color;
                    }

                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownTop_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The guard keeps the Value set during loading from writing back. The control
                // allows 0 to 100000, converted from decimal to double.
                if (this.m_bInited)
                {
                    this.m_geoLegend.TopMargin = Convert.ToDouble(this.m_numericUpDownTop.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownBottom_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard and range as the top margin.
                if (this.m_bInited)
                {
                    this.m_geoLegend.BottomMargin = Convert.ToDouble(this.m_numericUpDownBottom.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownLeft_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard and range as the top margin.
                if (this.m_bInited)
                {
                    this.m_geoLegend.LeftMargin = Convert.ToDouble(this.m_numericUpDownLeft.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_numericUpDownRight_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same guard and range as the top margin.
                if (this.m_bInited)
                {
                    this.m_geoLegend.RightMargin = Convert.ToDouble(this.m_numericUpDownRight.Value);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_textBoxLegendTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void m_textBoxLegendTitle_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void m_textBoxWidth_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxHeight_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void m_textBoxHeight_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxPositionX_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxPositionX_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void m_textBoxPositionY_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_textBoxPositionY_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// 鼠标抬起响应隐藏、显示图例子项改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_checkedListBoxLegendItem_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The selected index, or -1 when nothing is selected, for example after a click on
                // an empty list.
                int itemCheckedCount = this.m_checkedListBoxLegendItem.SelectedIndex;
                if (itemCheckedCount != -1)
                {
                    bool bCheck = this.m_checkedListBoxLegendItem.GetItemChecked(itemCheckedCount);
                    // The item's text is the key passed to SetItemVisible. It is the same string
                    // taken from ItemNames when the list was filled.
                    string strItem = this.m_checkedListBoxLegendItem.Items[itemCheckedCount].ToString();
                    this.m_geoLegend.SetItemVisible(strItem, bCheck);
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化图例项列表
        /// </summary>
        /// <param name="geoLegend">图例要素</param>
        private void InitializationCheckedListBoxLegendItem(GeoLegend geoLegend)
        {
            try
            {
                // Cleared first, so assigning another legend replaces the entries instead of
                // appending to them.
                this.m_checkedListBoxLegendItem.Items.Clear();
                // Adds one entry per name, in ItemNames order, checked according to IsItemVisible.
                for (int i = 0; i < geoLegend.ItemNames.GetLength(0); i++)
                {
                    this.m_checkedListBoxLegendItem.Items.Add(geoLegend.ItemNames[i], geoLegend.IsItemVisible(geoLegend.ItemNames[i]));
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 初始化图例子项样式
        /// </summary>
        private void InitializationComboBoxLegendSubItemStyle()
        {
            try
            {
                // The insertion order fixes the mapping: positions 0 to 3 are the integers written
                // to SubItemStyle. If the legend holds a value outside 0 to 3, setting
                // SelectedIndex throws and the exception is logged.
                this.m_comboBoxLegendSubItemStyle.Items.Clear();
                this.m_comboBoxLegendSubItemStyle.Items.Add(new ComboBoxItem(0, Properties.LayoutViewResources.String_GeometryPropertyLegendControl_Rect));
                this.m_comboBoxLegendSubItemStyle.Items.Add(new ComboBoxItem(1, Properties.LayoutViewResources.String_GeometryPropertyLegendControl_RoundRect));
                this.m_comboBoxLegendSubItemStyle.Items.Add(new ComboBoxItem(2, Properties.LayoutViewResources.String_GeometryPropertyLegendControl_Ellipse));
                this.m_comboBoxLegendSubItemStyle.Items.Add(new ComboBoxItem(3, Properties.LayoutViewResources.String_GeometryPropertyLegendControl_Diamond));
                // The selection is set in code, so the Focused check in the SelectedIndexChanged
                // handler keeps this from writing to the legend. The combo shows the legend's
                // current SubItemStyle.
                this.m_comboBoxLegendSubItemStyle.SelectedIndex = this.m_geoLegend.SubItemStyle;
                // Called from the ElementGeometry setter, this does nothing because m_bInited is
                // still false.
                RefershLayoutElement();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 响应图例子项改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_comboBoxLegendSubItemStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the Focused check guards this handler; it does not look at m_bInited.
                if (this.m_comboBoxLegendSubItemStyle.Focused)
                {
                    // The list index is stored as-is. For example, the third entry writes 2.
                    this.m_geoLegend.SubItemStyle = this.m_comboBoxLegendSubItemStyle.SelectedIndex;
                    this.RefershLayoutElement();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container first, then lets the base control dispose the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonFontTitle = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_textBoxHeight = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxWidth = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelHeight = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxMapName = new SuperMap.Desktop.UI.UITextBox();
            this.m_labelWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLegendColumnCount = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLegendTitle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontTitle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelMapName = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxLegendTitle = new SuperMap.Desktop.UI.UITextBox();
            this.m_numericUpDownLegendColumn = new System.Windows.Forms.NumericUpDown();
            this.m_groupBoxFontSetting = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelFontLegendItem = new SuperMap.Desktop.UI.UILabel();
            this.m_labelFontLegendChildItem = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonFontItem = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_buttonFontChildItem = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_labelBKColor = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxMargin = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_labelTopMargin = new SuperMap.Desktop.UI.UILabel();
            this.m_labelBottomMargin = new SuperMap.Desktop.UI.UILabel();
            this.m_labelRightMargin = new SuperMap.Desktop.UI.UILabel();
            this.m_numericUpDownTop = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownBottom = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownLeft = new System.Windows.Forms.NumericUpDown();
            this.m_numericUpDownRight = new System.Windows.Forms.NumericUpDown();
            this.m_labelLeftMargin = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonBKColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_labelPosition = new SuperMap.Desktop.UI.UILabel();
            this.m_textBoxPositionX = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_textBoxPositionY = new SuperMap.Desktop.UI.TextBoxNumeric();
            this.m_labelCenterX = new SuperMap.Desktop.UI.UILabel();
            this.m_labelCenterY = new SuperMap.Desktop.UI.UILabel();
            this.m_groupBoxLegendItemVisible = new SuperMap.Desktop.UI.UIGroupBox();
            this.m_checkedListBoxLegendItem = new System.Windows.Forms.CheckedListBox();
            this.m_labelLegendSubItemStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_comboBoxLegendSubItemStyle = new SuperMap.Desktop.UI.UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLegendColumn)).BeginInit();
            this.m_groupBoxFontSetting.SuspendLayout();
            this.m_groupBoxMargin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRight)).BeginInit();
            this.m_groupBoxLegendItemVisible.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonFontTitle
            // 
            this.m_buttonFontTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFontTitle.IsDropDown = false;
            this.m_buttonFontTitle.Location = new System.Drawing.Point(119, 16);
            this.m_buttonFontTitle.Name = "m_buttonFontTitle";
            this.m_buttonFontTitle.Size = new System.Drawing.Size(131, 23);
            this.m_buttonFontTitle.TabIndex = 1;
            this.m_buttonFontTitle.Text = "AaBbCc";
            this.m_buttonFontTitle.UseVisualStyleBackColor = true;
            // 
            // m_textBoxHeight
            // 
            this.m_textBoxHeight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxHeight.DecimalDigits = 22;
            this.m_textBoxHeight.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxHeight.Location = new System.Drawing.Point(122, 112);
            this.m_textBoxHeight.Name = "m_textBoxHeight";
            this.m_textBoxHeight.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxHeight.TabIndex = 9;
            this.m_textBoxHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxHeight.Value = 0;
            // 
            // m_textBoxWidth
            // 
            this.m_textBoxWidth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxWidth.DecimalDigits = 22;
            this.m_textBoxWidth.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxWidth.Location = new System.Drawing.Point(122, 85);
            this.m_textBoxWidth.Name = "m_textBoxWidth";
            this.m_textBoxWidth.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxWidth.TabIndex = 7;
            this.m_textBoxWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxWidth.Value = 0;
            // 
            // m_labelHeight
            // 
            this.m_labelHeight.AutoSize = true;
            this.m_labelHeight.BackColor = System.Drawing.Color.Transparent;
            this.m_labelHeight.Location = new System.Drawing.Point(3, 116);
            this.m_labelHeight.Name = "m_labelHeight";
            this.m_labelHeight.Size = new System.Drawing.Size(83, 12);
            this.m_labelHeight.TabIndex = 8;
            this.m_labelHeight.Text = "LegendHeight:";
            // 
            // m_textBoxMapName
            // 
            this.m_textBoxMapName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxMapName.BackColor = System.Drawing.SystemColors.Control;
            this.m_textBoxMapName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxMapName.Location = new System.Drawing.Point(122, 4);
            this.m_textBoxMapName.Name = "m_textBoxMapName";
            this.m_textBoxMapName.ReadOnly = true;
            this.m_textBoxMapName.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxMapName.TabIndex = 1;
            // 
            // m_labelWidth
            // 
            this.m_labelWidth.AutoSize = true;
            this.m_labelWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelWidth.Location = new System.Drawing.Point(3, 88);
            this.m_labelWidth.Name = "m_labelWidth";
            this.m_labelWidth.Size = new System.Drawing.Size(77, 12);
            this.m_labelWidth.TabIndex = 6;
            this.m_labelWidth.Text = "LegendWidth:";
            // 
            // m_labelLegendColumnCount
            // 
            this.m_labelLegendColumnCount.AutoSize = true;
            this.m_labelLegendColumnCount.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLegendColumnCount.Location = new System.Drawing.Point(3, 61);
            this.m_labelLegendColumnCount.Name = "m_labelLegendColumnCount";
            this.m_labelLegendColumnCount.Size = new System.Drawing.Size(113, 12);
            this.m_labelLegendColumnCount.TabIndex = 4;
            this.m_labelLegendColumnCount.Text = "LegendColumnCount:";
            // 
            // m_labelLegendTitle
            // 
            this.m_labelLegendTitle.AutoSize = true;
            this.m_labelLegendTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLegendTitle.Location = new System.Drawing.Point(3, 35);
            this.m_labelLegendTitle.Name = "m_labelLegendTitle";
            this.m_labelLegendTitle.Size = new System.Drawing.Size(77, 12);
            this.m_labelLegendTitle.TabIndex = 2;
            this.m_labelLegendTitle.Text = "LegendTitle:";
            // 
            // m_labelFontTitle
            // 
            this.m_labelFontTitle.AutoSize = true;
            this.m_labelFontTitle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontTitle.Location = new System.Drawing.Point(7, 22);
            this.m_labelFontTitle.Name = "m_labelFontTitle";
            this.m_labelFontTitle.Size = new System.Drawing.Size(41, 12);
            this.m_labelFontTitle.TabIndex = 0;
            this.m_labelFontTitle.Text = "Title:";
            // 
            // m_labelMapName
            // 
            this.m_labelMapName.AutoSize = true;
            this.m_labelMapName.BackColor = System.Drawing.Color.Transparent;
            this.m_labelMapName.Location = new System.Drawing.Point(3, 7);
            this.m_labelMapName.Name = "m_labelMapName";
            this.m_labelMapName.Size = new System.Drawing.Size(53, 12);
            this.m_labelMapName.TabIndex = 0;
            this.m_labelMapName.Text = "MapName:";
            // 
            // m_textBoxLegendTitle
            // 
            this.m_textBoxLegendTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxLegendTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxLegendTitle.Location = new System.Drawing.Point(122, 31);
            this.m_textBoxLegendTitle.Name = "m_textBoxLegendTitle";
            this.m_textBoxLegendTitle.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxLegendTitle.TabIndex = 3;
            // 
            // m_numericUpDownLegendColumn
            // 
            this.m_numericUpDownLegendColumn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownLegendColumn.Location = new System.Drawing.Point(122, 58);
            this.m_numericUpDownLegendColumn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownLegendColumn.Name = "m_numericUpDownLegendColumn";
            this.m_numericUpDownLegendColumn.Size = new System.Drawing.Size(138, 21);
            this.m_numericUpDownLegendColumn.TabIndex = 5;
            this.m_numericUpDownLegendColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownLegendColumn.ValueChanged += new System.EventHandler(this.m_numericUpDownLegendColumn_ValueChanged);
            // 
            // m_groupBoxFontSetting
            // 
            this.m_groupBoxFontSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxFontSetting.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxFontSetting.Controls.Add(this.m_buttonFontTitle);
            this.m_groupBoxFontSetting.Controls.Add(this.m_labelFontTitle);
            this.m_groupBoxFontSetting.Controls.Add(this.m_labelFontLegendItem);
            this.m_groupBoxFontSetting.Controls.Add(this.m_labelFontLegendChildItem);
            this.m_groupBoxFontSetting.Controls.Add(this.m_buttonFontItem);
            this.m_groupBoxFontSetting.Controls.Add(this.m_buttonFontChildItem);
            this.m_groupBoxFontSetting.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxFontSetting.Location = new System.Drawing.Point(3, 283);
            this.m_groupBoxFontSetting.Name = "m_groupBoxFontSetting";
            this.m_groupBoxFontSetting.Size = new System.Drawing.Size(257, 104);
            this.m_groupBoxFontSetting.TabIndex = 19;
            this.m_groupBoxFontSetting.TabStop = false;
            this.m_groupBoxFontSetting.Text = "FontSetting";
            // 
            // m_labelFontLegendItem
            // 
            this.m_labelFontLegendItem.AutoSize = true;
            this.m_labelFontLegendItem.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontLegendItem.Location = new System.Drawing.Point(7, 51);
            this.m_labelFontLegendItem.Name = "m_labelFontLegendItem";
            this.m_labelFontLegendItem.Size = new System.Drawing.Size(71, 12);
            this.m_labelFontLegendItem.TabIndex = 2;
            this.m_labelFontLegendItem.Text = "LegendItem:";
            // 
            // m_labelFontLegendChildItem
            // 
            this.m_labelFontLegendChildItem.AutoSize = true;
            this.m_labelFontLegendChildItem.BackColor = System.Drawing.Color.Transparent;
            this.m_labelFontLegendChildItem.Location = new System.Drawing.Point(7, 79);
            this.m_labelFontLegendChildItem.Name = "m_labelFontLegendChildItem";
            this.m_labelFontLegendChildItem.Size = new System.Drawing.Size(89, 12);
            this.m_labelFontLegendChildItem.TabIndex = 4;
            this.m_labelFontLegendChildItem.Text = "LegendSubItem:";
            // 
            // m_buttonFontItem
            // 
            this.m_buttonFontItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFontItem.IsDropDown = false;
            this.m_buttonFontItem.Location = new System.Drawing.Point(119, 45);
            this.m_buttonFontItem.Name = "m_buttonFontItem";
            this.m_buttonFontItem.Size = new System.Drawing.Size(131, 23);
            this.m_buttonFontItem.TabIndex = 3;
            this.m_buttonFontItem.Text = "AaBbCc";
            this.m_buttonFontItem.UseVisualStyleBackColor = true;
            // 
            // m_buttonFontChildItem
            // 
            this.m_buttonFontChildItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonFontChildItem.IsDropDown = false;
            this.m_buttonFontChildItem.Location = new System.Drawing.Point(119, 74);
            this.m_buttonFontChildItem.Name = "m_buttonFontChildItem";
            this.m_buttonFontChildItem.Size = new System.Drawing.Size(131, 23);
            this.m_buttonFontChildItem.TabIndex = 5;
            this.m_buttonFontChildItem.Text = "AaBbCc";
            this.m_buttonFontChildItem.UseVisualStyleBackColor = true;
            // 
            // m_labelBKColor
            // 
            this.m_labelBKColor.AutoSize = true;
            this.m_labelBKColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBKColor.Location = new System.Drawing.Point(3, 220);
            this.m_labelBKColor.Name = "m_labelBKColor";
            this.m_labelBKColor.Size = new System.Drawing.Size(89, 12);
            this.m_labelBKColor.TabIndex = 15;
            this.m_labelBKColor.Text = "FillBackColor:";
            // 
            // m_groupBoxMargin
            // 
            this.m_groupBoxMargin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxMargin.Controls.Add(this.m_labelTopMargin);
            this.m_groupBoxMargin.Controls.Add(this.m_labelBottomMargin);
            this.m_groupBoxMargin.Controls.Add(this.m_labelRightMargin);
            this.m_groupBoxMargin.Controls.Add(this.m_numericUpDownTop);
            this.m_groupBoxMargin.Controls.Add(this.m_numericUpDownLeft);
            this.m_groupBoxMargin.Controls.Add(this.m_numericUpDownRight);
            this.m_groupBoxMargin.Controls.Add(this.m_numericUpDownBottom);
            this.m_groupBoxMargin.Controls.Add(this.m_labelLeftMargin);
            this.m_groupBoxMargin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxMargin.Location = new System.Drawing.Point(3, 400);
            this.m_groupBoxMargin.Name = "m_groupBoxMargin";
            this.m_groupBoxMargin.Size = new System.Drawing.Size(257, 128);
            this.m_groupBoxMargin.TabIndex = 20;
            this.m_groupBoxMargin.TabStop = false;
            this.m_groupBoxMargin.Text = "margin";
            // 
            // m_labelTopMargin
            // 
            this.m_labelTopMargin.AutoSize = true;
            this.m_labelTopMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_labelTopMargin.Location = new System.Drawing.Point(7, 51);
            this.m_labelTopMargin.Name = "m_labelTopMargin";
            this.m_labelTopMargin.Size = new System.Drawing.Size(29, 12);
            this.m_labelTopMargin.TabIndex = 2;
            this.m_labelTopMargin.Text = "top:";
            // 
            // m_labelBottomMargin
            // 
            this.m_labelBottomMargin.AutoSize = true;
            this.m_labelBottomMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_labelBottomMargin.Location = new System.Drawing.Point(7, 103);
            this.m_labelBottomMargin.Name = "m_labelBottomMargin";
            this.m_labelBottomMargin.Size = new System.Drawing.Size(47, 12);
            this.m_labelBottomMargin.TabIndex = 6;
            this.m_labelBottomMargin.Text = "bottom:";
            // 
            // m_labelRightMargin
            // 
            this.m_labelRightMargin.AutoSize = true;
            this.m_labelRightMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_labelRightMargin.Location = new System.Drawing.Point(7, 76);
            this.m_labelRightMargin.Name = "m_labelRightMargin";
            this.m_labelRightMargin.Size = new System.Drawing.Size(41, 12);
            this.m_labelRightMargin.TabIndex = 4;
            this.m_labelRightMargin.Text = "right:";
            // 
            // m_numericUpDownTop
            // 
            this.m_numericUpDownTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownTop.Location = new System.Drawing.Point(119, 47);
            this.m_numericUpDownTop.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownTop.Name = "m_numericUpDownTop";
            this.m_numericUpDownTop.Size = new System.Drawing.Size(131, 21);
            this.m_numericUpDownTop.TabIndex = 3;
            this.m_numericUpDownTop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownTop.ValueChanged += new System.EventHandler(this.m_numericUpDownTop_ValueChanged);
            // 
            // m_numericUpDownBottom
            // 
            this.m_numericUpDownBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownBottom.Location = new System.Drawing.Point(119, 101);
            this.m_numericUpDownBottom.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownBottom.Name = "m_numericUpDownBottom";
            this.m_numericUpDownBottom.Size = new System.Drawing.Size(131, 21);
            this.m_numericUpDownBottom.TabIndex = 7;
            this.m_numericUpDownBottom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownBottom.ValueChanged += new System.EventHandler(this.m_numericUpDownBottom_ValueChanged);
            // 
            // m_numericUpDownLeft
            // 
            this.m_numericUpDownLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownLeft.Location = new System.Drawing.Point(119, 20);
            this.m_numericUpDownLeft.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownLeft.Name = "m_numericUpDownLeft";
            this.m_numericUpDownLeft.Size = new System.Drawing.Size(131, 21);
            this.m_numericUpDownLeft.TabIndex = 1;
            this.m_numericUpDownLeft.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownLeft.ValueChanged += new System.EventHandler(this.m_numericUpDownLeft_ValueChanged);
            // 
            // m_numericUpDownRight
            // 
            this.m_numericUpDownRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownRight.Location = new System.Drawing.Point(119, 74);
            this.m_numericUpDownRight.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_numericUpDownRight.Name = "m_numericUpDownRight";
            this.m_numericUpDownRight.Size = new System.Drawing.Size(131, 21);
            this.m_numericUpDownRight.TabIndex = 5;
            this.m_numericUpDownRight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_numericUpDownRight.ValueChanged += new System.EventHandler(this.m_numericUpDownRight_ValueChanged);
            // 
            // m_labelLeftMargin
            // 
            this.m_labelLeftMargin.AutoSize = true;
            this.m_labelLeftMargin.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLeftMargin.Location = new System.Drawing.Point(7, 23);
            this.m_labelLeftMargin.Name = "m_labelLeftMargin";
            this.m_labelLeftMargin.Size = new System.Drawing.Size(35, 12);
            this.m_labelLeftMargin.TabIndex = 0;
            this.m_labelLeftMargin.Text = "left:";
            // 
            // m_buttonBKColor
            // 
            this.m_buttonBKColor.AlphaEnabled = false;
            this.m_buttonBKColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonBKColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonBKColor.Location = new System.Drawing.Point(122, 215);
            this.m_buttonBKColor.Name = "m_buttonBKColor";
            this.m_buttonBKColor.ShowOtherColor = false;
            this.m_buttonBKColor.Size = new System.Drawing.Size(138, 23);
            this.m_buttonBKColor.TabIndex = 16;
            this.m_buttonBKColor.UseVisualStyleBackColor = true;
            // 
            // m_labelPosition
            // 
            this.m_labelPosition.AutoSize = true;
            this.m_labelPosition.BackColor = System.Drawing.Color.Transparent;
            this.m_labelPosition.Location = new System.Drawing.Point(3, 142);
            this.m_labelPosition.Name = "m_labelPosition";
            this.m_labelPosition.Size = new System.Drawing.Size(95, 12);
            this.m_labelPosition.TabIndex = 10;
            this.m_labelPosition.Text = "LegendPosition:";
            // 
            // m_textBoxPositionX
            // 
            this.m_textBoxPositionX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionX.DecimalDigits = 22;
            this.m_textBoxPositionX.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxPositionX.Location = new System.Drawing.Point(122, 161);
            this.m_textBoxPositionX.Name = "m_textBoxPositionX";
            this.m_textBoxPositionX.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxPositionX.TabIndex = 12;
            this.m_textBoxPositionX.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionX.Value = 0;
            // 
            // m_textBoxPositionY
            // 
            this.m_textBoxPositionY.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textBoxPositionY.DecimalDigits = 22;
            this.m_textBoxPositionY.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_textBoxPositionY.Location = new System.Drawing.Point(122, 188);
            this.m_textBoxPositionY.Name = "m_textBoxPositionY";
            this.m_textBoxPositionY.Size = new System.Drawing.Size(138, 21);
            this.m_textBoxPositionY.TabIndex = 14;
            this.m_textBoxPositionY.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.m_textBoxPositionY.Value = 0;
            // 
            // m_labelCenterX
            // 
            this.m_labelCenterX.AutoSize = true;
            this.m_labelCenterX.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterX.Location = new System.Drawing.Point(3, 164);
            this.m_labelCenterX.Name = "m_labelCenterX";
            this.m_labelCenterX.Size = new System.Drawing.Size(17, 12);
            this.m_labelCenterX.TabIndex = 11;
            this.m_labelCenterX.Text = "X:";
            // 
            // m_labelCenterY
            // 
            this.m_labelCenterY.AutoSize = true;
            this.m_labelCenterY.BackColor = System.Drawing.Color.Transparent;
            this.m_labelCenterY.Location = new System.Drawing.Point(3, 191);
            this.m_labelCenterY.Name = "m_labelCenterY";
            this.m_labelCenterY.Size = new System.Drawing.Size(17, 12);
            this.m_labelCenterY.TabIndex = 13;
            this.m_labelCenterY.Text = "Y:";
            // 
            // m_groupBoxLegendItemVisible
            // 
            this.m_groupBoxLegendItemVisible.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_groupBoxLegendItemVisible.BackColor = System.Drawing.Color.Transparent;
            this.m_groupBoxLegendItemVisible.Controls.Add(this.m_checkedListBoxLegendItem);
            this.m_groupBoxLegendItemVisible.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_groupBoxLegendItemVisible.Location = new System.Drawing.Point(3, 540);
            this.m_groupBoxLegendItemVisible.Name = "m_groupBoxLegendItemVisible";
            this.m_groupBoxLegendItemVisible.Size = new System.Drawing.Size(254, 149);
            this.m_groupBoxLegendItemVisible.TabIndex = 21;
            this.m_groupBoxLegendItemVisible.TabStop = false;
            this.m_groupBoxLegendItemVisible.Text = "LegendItemVisible";
            // 
            // m_checkedListBoxLegendItem
            // 
            this.m_checkedListBoxLegendItem.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_checkedListBoxLegendItem.CheckOnClick = true;
            this.m_checkedListBoxLegendItem.FormattingEnabled = true;
            this.m_checkedListBoxLegendItem.Location = new System.Drawing.Point(9, 21);
            this.m_checkedListBoxLegendItem.Name = "m_checkedListBoxLegendItem";
            this.m_checkedListBoxLegendItem.Size = new System.Drawing.Size(239, 116);
            this.m_checkedListBoxLegendItem.TabIndex = 0;
            this.m_checkedListBoxLegendItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_checkedListBoxLegendItem_MouseUp);
            // 
            // m_labelLegendSubItemStyle
            // 
            this.m_labelLegendSubItemStyle.AutoSize = true;
            this.m_labelLegendSubItemStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLegendSubItemStyle.Location = new System.Drawing.Point(3, 255);
            this.m_labelLegendSubItemStyle.Name = "m_labelLegendSubItemStyle";
            this.m_labelLegendSubItemStyle.Size = new System.Drawing.Size(119, 12);
            this.m_labelLegendSubItemStyle.TabIndex = 17;
            this.m_labelLegendSubItemStyle.Text = "LegendSubItemStyle:";
            // 
            // m_comboBoxLegendSubItemStyle
            // 
            this.m_comboBoxLegendSubItemStyle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_comboBoxLegendSubItemStyle.BackColor = System.Drawing.SystemColors.Control;
            this.m_comboBoxLegendSubItemStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBoxLegendSubItemStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_comboBoxLegendSubItemStyle.FormattingEnabled = true;
            this.m_comboBoxLegendSubItemStyle.Location = new System.Drawing.Point(122, 247);
            this.m_comboBoxLegendSubItemStyle.Name = "m_comboBoxLegendSubItemStyle";
            this.m_comboBoxLegendSubItemStyle.Size = new System.Drawing.Size(138, 20);
            this.m_comboBoxLegendSubItemStyle.TabIndex = 18;
            this.m_comboBoxLegendSubItemStyle.SelectedIndexChanged += new System.EventHandler(this.m_comboBoxLegendSubItemStyle_SelectedIndexChanged);
            // 
            // _GeometryPropertyLegendControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.m_comboBoxLegendSubItemStyle);
            this.Controls.Add(this.m_labelLegendSubItemStyle);
            this.Controls.Add(this.m_groupBoxLegendItemVisible);
            this.Controls.Add(this.m_buttonBKColor);
            this.Controls.Add(this.m_groupBoxMargin);
            this.Controls.Add(this.m_groupBoxFontSetting);
            this.Controls.Add(this.m_numericUpDownLegendColumn);
            this.Controls.Add(this.m_textBoxPositionY);
            this.Controls.Add(this.m_textBoxPositionX);
            this.Controls.Add(this.m_textBoxHeight);
            this.Controls.Add(this.m_textBoxWidth);
            this.Controls.Add(this.m_labelCenterY);
            this.Controls.Add(this.m_labelCenterX);
            this.Controls.Add(this.m_labelPosition);
            this.Controls.Add(this.m_labelHeight);
            this.Controls.Add(this.m_textBoxLegendTitle);
            this.Controls.Add(this.m_textBoxMapName);
            this.Controls.Add(this.m_labelWidth);
            this.Controls.Add(this.m_labelLegendColumnCount);
            this.Controls.Add(this.m_labelLegendTitle);
            this.Controls.Add(this.m_labelBKColor);
            this.Controls.Add(this.m_labelMapName);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Name = "_GeometryPropertyLegendControl";
            this.Size = new System.Drawing.Size(268, 696);
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLegendColumn)).EndInit();
            this.m_groupBoxFontSetting.ResumeLayout(false);
            this.m_groupBoxFontSetting.PerformLayout();
            this.m_groupBoxMargin.ResumeLayout(false);
            this.m_groupBoxMargin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownTop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_numericUpDownRight)).EndInit();
            this.m_groupBoxLegendItemVisible.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxHeight;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxWidth;
        private SuperMap.Desktop.UI.UILabel m_labelHeight;
        /// <summary>
        /// Read-only; shows the legend's MapName and cannot be edited.
        /// </summary>
        private SuperMap.Desktop.UI.UITextBox m_textBoxMapName;
        private SuperMap.Desktop.UI.UILabel m_labelWidth;
        private SuperMap.Desktop.UI.UILabel m_labelLegendColumnCount;
        private SuperMap.Desktop.UI.UILabel m_labelLegendTitle;
        private SuperMap.Desktop.UI.UILabel m_labelFontTitle;
        private SuperMap.Desktop.UI.UILabel m_labelMapName;
        private SuperMap.Desktop.UI.UITextBox m_textBoxLegendTitle;
        /// <summary>
        /// Minimum 1, so the column count sent to the legend is at least one.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownLegendColumn;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxFontSetting;
        private SuperMap.Desktop.UI.UILabel m_labelFontLegendItem;
        private SuperMap.Desktop.UI.UILabel m_labelFontLegendChildItem;
        /// <summary>
        /// Clicking it opens the title text-style picker.
        /// </summary>
        private SuperMap.Desktop.UI._CustomizeButtonDropdown m_buttonFontTitle;
        private SuperMap.Desktop.UI._CustomizeButtonDropdown m_buttonFontItem;
        private SuperMap.Desktop.UI._CustomizeButtonDropdown m_buttonFontChildItem;
        private SuperMap.Desktop.UI.UILabel m_labelBKColor;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxMargin;
        private SuperMap.Desktop.UI.UILabel m_labelTopMargin;
        private SuperMap.Desktop.UI.UILabel m_labelBottomMargin;
        private SuperMap.Desktop.UI.UILabel m_labelRightMargin;
        /// <summary>
        /// The four margin boxes allow 0 to 100000 and start at 1 until a legend is loaded.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_numericUpDownTop;
        private System.Windows.Forms.NumericUpDown m_numericUpDownBottom;
        private System.Windows.Forms.NumericUpDown m_numericUpDownLeft;
        private System.Windows.Forms.NumericUpDown m_numericUpDownRight;
        private SuperMap.Desktop.UI.UILabel m_labelLeftMargin;
        /// <summary>
        /// Starts as Transparent with AlphaEnabled false. Its alpha decides whether the legend fill
        /// is opaque or fully transparent.
        /// </summary>
        private SuperMap.Desktop.UI.ColorButton m_buttonBKColor;
        private SuperMap.Desktop.UI.UILabel m_labelPosition;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionX;
        private SuperMap.Desktop.UI.TextBoxNumeric m_textBoxPositionY;
        private SuperMap.Desktop.UI.UILabel m_labelCenterX;
        private SuperMap.Desktop.UI.UILabel m_labelCenterY;
        private SuperMap.Desktop.UI.UIGroupBox m_groupBoxLegendItemVisible;
        /// <summary>
        /// CheckOnClick is on; the visibility is applied in the MouseUp handler, not on ItemCheck.
        /// </summary>
        private System.Windows.Forms.CheckedListBox m_checkedListBoxLegendItem;
        private SuperMap.Desktop.UI.UILabel m_labelLegendSubItemStyle;
        /// <summary>
        /// DropDownList style, so only the four filled entries can be chosen.
        /// </summary>
        private SuperMap.Desktop.UI.UIComboBox m_comboBoxLegendSubItemStyle;
        #endregion
    }
}
