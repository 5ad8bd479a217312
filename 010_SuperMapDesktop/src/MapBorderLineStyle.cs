/*
 * A Windows Forms user control that edits one line of a layout map element's border (its color,
 * width, interval and symbol style), plus two ribbon actions for the layout view. The caller sets
 * LineObject with a line type and a GeoMap, and UpdataLineStyle copies that line's current values
 * into the controls. Each edit handler then writes the control's value back into the matching
 * MapBorder property and calls RefershLayoutElement, which pushes the changed map into the current
 * layout and redraws it. The m_bInited flag is shared by all handlers, so edits that happen while
 * the controls are being filled do not trigger a layout refresh. The two CtrlAction classes link a
 * page-count spinner and a select tool to the current FormLayout.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using SuperMap.Desktop.UI;
using SuperMap.UI;
using SuperMap.Mapping;
using SuperMap.Data;
using SuperMap.Desktop;
using SuperMap.Desktop.Properties;
using SuperMap.Layout;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 编辑图框参数控件
    /// </summary>
    public class _MapBorderLineStyle : SuperMap.Desktop.UI.UIUserControl
    {
        #region 变量定义

        /// <summary>
        /// Chooses which set of MapBorder properties every handler reads and writes.
        /// Type_SingleBorder and Type_InFrame both map to the InFrame properties.
        /// </summary>
        LineType m_lineType = LineType.Type_SingleBorder;
        /// <summary>
        /// The map element whose MapBorder is being edited. It stays null until LineObject is given
        /// a non-null value, so an edit made before then throws inside a handler, and the handler
        /// catches it.
        /// </summary>
        private SuperMap.Data.GeoMap m_geoMap = null;

        /// <summary>
        /// A new picker is created each time the symbol drop-down opens; this field holds only the
        /// most recent one.
        /// </summary>
        private _RecentlySymbolPickerDropDown m_recentlySymbolPicker = null;
        /// <summary>
        /// Refresh gate. It is false from construction until the first LineObject assignment
        /// finishes, and false again while the controls are refilled, so RefershLayoutElement does
        /// nothing during those periods.
        /// </summary>
        private bool m_bInited = false;

        private System.ComponentModel.IContainer components = null;
        private SuperMap.Desktop.UI._CustomizeButtonDropdown m_buttonLineSymbol;
        private SuperMap.Desktop.UI.UILabel m_labelInFrameInterval;
        private SuperMap.Desktop.UI.UILabel m_labelLineColor;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidth;
        private SuperMap.Desktop.UI.ColorButton m_buttonLineColor;
        private System.Windows.Forms.NumericUpDown m_integerUpDownLineWidth;
        private System.Windows.Forms.NumericUpDown m_integerUpDownDistance;
        private SuperMap.Desktop.UI.UILabel m_labelLineWidthUnit;
        private SuperMap.Desktop.UI.UILabel m_labelDistanceUnit;
        public SuperMap.Desktop.UI.UILabel m_labelLineStyle;
        #endregion

        #region  构造函数

        /// <summary>
        /// 图框样式控件构造函数
        /// </summary>
        public _MapBorderLineStyle()
        {
            // Must run before the subscriptions below, because it creates the color and symbol
            // buttons that they attach to.
            InitializeComponent();

            // Localization is deferred to Load, so any text set on the labels before Load is
            // overwritten by the resource strings.
            this.Load += new EventHandler(_MapBorderLineStyle_Load);

            // Both the final and the continuing color events go through the same write-back, so
            // the layout updates live while a color is being picked.
            this.m_buttonLineColor.ColorChanged += new EventHandler(m_buttonLineColor_ColorChanged);
            this.m_buttonLineColor.ColorChangeContinuing += new EventHandler(m_buttonLineColor_ColorChangeContinuing);
            // The drop-down arrow opens the symbol picker without setting IsDropDown, unlike the
            // Click handler.
            this.m_buttonLineSymbol.DropDown +=new EventHandler(m_buttonLineSymbol_DropDown);
        }

        /// <summary>
        /// 控制器加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _MapBorderLineStyle_Load(object sender, EventArgs e)
        {
            try
            {
                // Replaces the designer's placeholder texts, such as "LineStyle:" and "0.1mm",
                // with resource strings.
                this.ProcessUIString();
            }
            catch (Exception exception)
            {
                // Only the stack trace is logged; the message is not.
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 处理窗体上界面镶嵌类名字符串
        /// </summary>
        private void ProcessUIString()
        {
            this.m_buttonLineSymbol.Text = LayoutViewResources.String_MapBorderLineStyle_CustomizeButtonDropdownLineSymbol;
            this.m_labelDistanceUnit.Text = LayoutViewResources.String_MapBorderLineStyle_LabelDistanceUnit;
            this.m_labelLineColor.Text = LayoutViewResources.String_MapBorderLineStyle_LabelLineColor;
            this.m_labelInFrameInterval.Text = LayoutViewResources.String_MapBorderLineStyle_LabelDistance;
            this.m_labelLineStyle.Text = LayoutViewResources.String_MapBorderLineStyle_LabelLineSymbol;
            this.m_labelLineWidth.Text = LayoutViewResources.String_MapBorderLineStyle_LabelLineWidth;
            this.m_labelLineWidthUnit.Text = LayoutViewResources.String_MapBorderLineStyle_LabelWidthUnit;
        }

        #endregion

        #region 属性

        /// <summary>
        /// Write-only property. A null value is ignored, and the previous line type and map stay in
        /// effect.
        /// </summary>
        public LineObj LineObject
        {
            set
            {
                if (value != null)
                {
                    this.m_lineType = value.LineType;
                    this.m_geoMap = value.GeoMap;
                    // Setting the controls below raises their changed events, which still write
                    // the values back into MapBorder. Clearing the flag first keeps those writes
                    // from refreshing the layout; the flag is set again only after every control
                    // is filled.
                    m_bInited = false;
                    this.UpdataLineStyle();
                    m_bInited = true;
                }
            }
        }
        /// <summary>
        /// 线对象
        /// </summary>
        public class LineObj
        {
            /// <summary>
            /// Plain holder that pairs a line type with the map it belongs to; it has no logic of
            /// its own.
            /// </summary>
            private LineType m_lineType = LineType.Type_SingleBorder;
            private SuperMap.Data.GeoMap m_geoMap = null;
            /// <summary>
            /// Chooses which border line the control edits once the object is passed to LineObject.
            /// </summary>
            public LineType LineType
            {
                get
                {
                    return m_lineType;
                }
                set
                {
                    m_lineType = value;
                }
            }
            /// <summary>
            /// The map element whose border is edited; the control keeps this reference and changes
            /// the same object.
            /// </summary>
            public SuperMap.Data.GeoMap GeoMap
            {
                get
                {
                    return m_geoMap;
                }
                set
                {
                    this.m_geoMap = value;
                }
            }
        }
        /// <summary>
        /// 图框类型
        /// </summary>
        public enum LineType
        {
            /// <summary>
            /// 单线边框
            /// </summary>
            Type_SingleBorder,
            /// <summary>
            /// 图内边线
            /// </summary>
            Type_InFrame,
            /// <summary>
            /// 图内框线
            /// </summary>
            Type_InLine,
            /// <summary>
            /// 图外框线
            /// </summary>
            Type_OutLine,
            /// <summary>
            /// 图外边线
            /// </summary>
            Type_OutFrame

        }
        #endregion

        #region 方法
        /// <summary>
        /// 更新界面
        /// </summary>
        public void UpdataLineStyle()
        {
            try
            {
                // Copies the selected line's color, width and interval into the controls. An
                // unknown line type matches no branch and leaves the controls unchanged.
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    this.m_buttonLineColor.Color = m_geoMap.MapBorder.InFrameColor;
                    // The spinner shows width in tenths: 0.3 becomes 3. Convert.ToInt32 rounds to
                    // an integer, so 0.25 gives 2.5, which rounds to 2. The spinner keeps the
                    // NumericUpDown defaults of 0 to 100, so a width above 10 throws here and is
                    // caught. When that happens, the interval in this branch is left as it was.
                    this.m_integerUpDownLineWidth.Value = Convert.ToInt32(m_geoMap.MapBorder.InFrameWidth * 10);
                    // The interval is stored as an integer and shown without any scaling.
                    this.m_integerUpDownDistance.Value = m_geoMap.MapBorder.InFrameInterval;
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    this.m_buttonLineColor.Color = m_geoMap.MapBorder.InFrameColor;
                    this.m_integerUpDownLineWidth.Value = Convert.ToInt32(m_geoMap.MapBorder.InFrameWidth * 10);
                    this.m_integerUpDownDistance.Value = m_geoMap.MapBorder.InFrameInterval;
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    this.m_buttonLineColor.Color = m_geoMap.MapBorder.InLineColor;
                    this.m_integerUpDownLineWidth.Value = Convert.ToInt32(m_geoMap.MapBorder.InLineWidth * 10);
                    this.m_integerUpDownDistance.Value = m_geoMap.MapBorder.InLineInterval;
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    this.m_buttonLineColor.Color = m_geoMap.MapBorder.OutLineColor;
                    this.m_integerUpDownLineWidth.Value = Convert.ToInt32(m_geoMap.MapBorder.OutLineWidth * 10);
                    this.m_integerUpDownDistance.Value = m_geoMap.MapBorder.OutLineInterval;
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    this.m_buttonLineColor.Color = m_geoMap.MapBorder.OutFrameColor;
                    this.m_integerUpDownLineWidth.Value = Convert.ToInt32(m_geoMap.MapBorder.OutFrameWidth * 10);
                    this.m_integerUpDownDistance.Value = m_geoMap.MapBorder.OutFrameInterval;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 刷新布局元素
        /// </summary>
        private void RefershLayoutElement()
        {
            try
            {
                // Skipped until LineObject has been assigned once, and while UpdataLineStyle is
                // filling the controls.
                if (m_bInited)
                {
                    // Uses the plugin's current layout form, not the form that hosts this control.
                    // A null form throws and is logged.
                    FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                    // SeekID is called with the map's ID before SetGeometry, so the edited map is
                    // written to the element found by that seek. After that, the layout is
                    // redrawn.
                    formLayout.MapLayoutControl.MapLayout.Elements.SeekID(m_geoMap.ID);
                    formLayout.MapLayoutControl.MapLayout.Elements.SetGeometry(m_geoMap);
                    formLayout.MapLayoutControl.MapLayout.Refresh();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }

        /// <summary>
        /// 打开符号控件
        /// </summary>
        private void ShowSymbolControl()
        {
            try
            {
                // A fresh picker and fresh event subscriptions are made on every open. Earlier
                // pickers keep their own handlers.
                this.m_recentlySymbolPicker = new _RecentlySymbolPickerDropDown();
                this.m_recentlySymbolPicker.GeoStyleChanged += new GeoStyleChangedEventHandler(m_symbolPicker_GeoStyleChanged);
                this.m_recentlySymbolPicker.Closed += new ToolStripDropDownClosedEventHandler(m_recentlySymbolPicker_Closed);
                // The workspace and its resources are supplied so the picker can list the line
                // symbols available in the current workspace.
                this.m_recentlySymbolPicker.Workspace = Application.ActiveApplication.Workspace;

                SuperMap.Data.GeoStyle geoStyle = null;
                // Reads the style of the same line that the color and width handlers target; both
                // single-border and in-frame read InFrameStyle.
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    geoStyle = this.m_geoMap.MapBorder.InFrameStyle;
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    geoStyle = this.m_geoMap.MapBorder.InFrameStyle;
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    geoStyle = this.m_geoMap.MapBorder.InLineStyle;
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    geoStyle = this.m_geoMap.MapBorder.OutLineStyle;
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    geoStyle = this.m_geoMap.MapBorder.OutFrameStyle;
                }

                SuperMap.Data.Resources resources = Application.ActiveApplication.Workspace.Resources;
                this.m_recentlySymbolPicker.Resources = resources;
                // Limits the picker to line symbols.
                this.m_recentlySymbolPicker.SymbolType = _SymbolType.Line;

                if (geoStyle != null)
                {
                    // The picker gets a clone, so browsing in the picker does not change the
                    // border directly. Changes reach the border only through GeoStyleChanged.
                    this.m_recentlySymbolPicker.GeoStyle = geoStyle.Clone();
                }
                else
                {
                    // A line with no style opens the picker on a default GeoStyle rather than
                    // null.
                    this.m_recentlySymbolPicker.GeoStyle = new SuperMap.Data.GeoStyle();
                }
                // The button's Location is relative to this control, so it is converted to screen
                // coordinates. With the designer layout, (58, 3) plus a height of 23 gives (58,
                // 26), just below the button.
                Point point = this.PointToScreen(new Point(this.m_buttonLineSymbol.Location.X, this.m_buttonLineSymbol.Location.Y + this.m_buttonLineSymbol.Size.Height));
                this.m_recentlySymbolPicker.Show(point);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }



        #endregion

        #region 事件

        /// <summary>
        /// 符号改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_symbolPicker_GeoStyleChanged(object sender, GeoStyleChangedEventArgs e)
        {
            try
            {
                // Assigns the picker's style straight to the selected line's style property and
                // then refreshes the layout.
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    this.m_geoMap.MapBorder.InFrameStyle = e.GeoStyle;
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.InFrameStyle = e.GeoStyle;
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.InLineStyle = e.GeoStyle;
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutLineStyle = e.GeoStyle;
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutFrameStyle = e.GeoStyle;
                }
                this.RefershLayoutElement();
            }
            catch
            {
                // Any failure here is dropped without logging, unlike the other handlers.
                ;
            }
        }

        /// <summary>
        /// 控件关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_recentlySymbolPicker_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            try
            {
                // Resets the drop-down look of the symbol button that Click set.
                this.m_buttonLineSymbol.IsDropDown = false;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        private void m_buttonLineSymbol_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the button as dropped down before showing the picker; the Closed handler
                // clears the mark again.
                this.m_buttonLineSymbol.IsDropDown = true;
                ShowSymbolControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void m_buttonLineSymbol_DropDown(Object sender, EventArgs e)
        {
            try
            {
                // Same picker path as Click, but IsDropDown is not changed here.
                this.ShowSymbolControl();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 线颜色连续改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonLineColor_ColorChangeContinuing(object sender, EventArgs e)
        {
            // Passes null sender and arguments to the final handler, which does not use them.
            this.m_buttonLineColor_ColorChanged(null, null);
        }

        /// <summary>
        /// 线颜色改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_buttonLineColor_ColorChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the button color into the selected line's color. An unknown line type
                // skips all branches but still refreshes the layout.
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    this.m_geoMap.MapBorder.InFrameColor = this.m_buttonLineColor.Color;
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.InFrameColor = this.m_buttonLineColor.Color;
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.InLineColor = this.m_buttonLineColor.Color;
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutLineColor = this.m_buttonLineColor.Color;
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutFrameColor = this.m_buttonLineColor.Color;
                }
                this.RefershLayoutElement();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        /// <summary>
        /// 图框线宽改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_integerUpDownLineWidth_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    // The spinner value is in tenths, so 5 is stored as a width of 0.5.
                    double dWidth = Convert.ToDouble(m_integerUpDownLineWidth.Value);
                    // A zero spinner value is stored as 0.000001 instead of 0. The same rule
                    // applies to every line type below.
                    if (dWidth <= 0)
                    {
                        this.m_geoMap.MapBorder.InFrameWidth = 0.000001;
                    }
                    else
                    {
                        this.m_geoMap.MapBorder.InFrameWidth = dWidth / 10;
                    }
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    double dWidth = Convert.ToDouble(m_integerUpDownLineWidth.Value);
                    if (dWidth <= 0)
                    {
                        this.m_geoMap.MapBorder.InFrameWidth = 0.000001;
                    }
                    else
                    {
                        this.m_geoMap.MapBorder.InFrameWidth = dWidth / 10;
                    }
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    double dWidth = Convert.ToDouble(m_integerUpDownLineWidth.Value);
                    if (dWidth <= 0)
                    {
                        this.m_geoMap.MapBorder.InLineWidth = 0.000001;
                    }
                    else
                    {
                        this.m_geoMap.MapBorder.InLineWidth = dWidth / 10;
                    }
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    double dWidth = Convert.ToDouble(m_integerUpDownLineWidth.Value);
                    if (dWidth <= 0)
                    {
                        this.m_geoMap.MapBorder.OutLineWidth = 0.000001;
                    }
                    else
                    {
                        this.m_geoMap.MapBorder.OutLineWidth = dWidth / 10;
                    }
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    double dWidth = Convert.ToDouble(m_integerUpDownLineWidth.Value);
                    if (dWidth <= 0)
                    {
                        this.m_geoMap.MapBorder.OutFrameWidth = 0.000001;
                    }
                    else
                    {
                        this.m_geoMap.MapBorder.OutFrameWidth = dWidth / 10;
                    }
                }
                this.RefershLayoutElement();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 图框线间距改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_integerUpDownDistance_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (LineType.Type_SingleBorder == m_lineType)
                {
                    // The spinner holds whole numbers, so the value converts to an integer
                    // interval without any scaling.
                    this.m_geoMap.MapBorder.InFrameInterval = Convert.ToInt32(m_integerUpDownDistance.Value);
                }
                else if (LineType.Type_InFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.InFrameInterval = Convert.ToInt32(m_integerUpDownDistance.Value);
                }
                else if (LineType.Type_InLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.InLineInterval = Convert.ToInt32(m_integerUpDownDistance.Value);
                }
                else if (LineType.Type_OutLine == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutLineInterval = Convert.ToInt32(m_integerUpDownDistance.Value);
                }
                else if (LineType.Type_OutFrame == m_lineType)
                {
                    this.m_geoMap.MapBorder.OutFrameInterval = Convert.ToInt32(m_integerUpDownDistance.Value);
                }
                // Refreshes even when no branch matched, pushing the map back unchanged.
                this.RefershLayoutElement();
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose: it releases the component container only when called from
            // Dispose, then the base control's resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: it builds the labels, the symbol and color buttons, and two spinners
        /// with the default 0 to 100 range, and hooks the symbol Click and both spinner
        /// ValueChanged events. The color events and the symbol DropDown event are hooked in the
        /// constructor instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonLineSymbol = new SuperMap.Desktop.UI._CustomizeButtonDropdown();
            this.m_labelLineStyle = new SuperMap.Desktop.UI.UILabel();
            this.m_labelInFrameInterval = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineColor = new SuperMap.Desktop.UI.UILabel();
            this.m_labelLineWidth = new SuperMap.Desktop.UI.UILabel();
            this.m_buttonLineColor = new SuperMap.Desktop.UI.ColorButton();
            this.m_integerUpDownLineWidth = new System.Windows.Forms.NumericUpDown();
            this.m_integerUpDownDistance = new System.Windows.Forms.NumericUpDown();
            this.m_labelLineWidthUnit = new SuperMap.Desktop.UI.UILabel();
            this.m_labelDistanceUnit = new SuperMap.Desktop.UI.UILabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_integerUpDownLineWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_integerUpDownDistance)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonLineSymbol
            // 
            this.m_buttonLineSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLineSymbol.AutoEllipsis = true;
            this.m_buttonLineSymbol.IsDropDown = false;
            this.m_buttonLineSymbol.Location = new System.Drawing.Point(58, 3);
            this.m_buttonLineSymbol.Name = "m_buttonLineSymbol";
            this.m_buttonLineSymbol.Size = new System.Drawing.Size(72, 23);
            this.m_buttonLineSymbol.TabIndex = 1;
            this.m_buttonLineSymbol.Text = "SelectLineSymbol";
            this.m_buttonLineSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_buttonLineSymbol.UseVisualStyleBackColor = true;
            this.m_buttonLineSymbol.Click += new System.EventHandler(this.m_buttonLineSymbol_Click);
            // 
            // m_labelLineStyle
            // 
            this.m_labelLineStyle.AutoEllipsis = true;
            this.m_labelLineStyle.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineStyle.Location = new System.Drawing.Point(3, 8);
            this.m_labelLineStyle.Name = "m_labelLineStyle";
            this.m_labelLineStyle.Size = new System.Drawing.Size(49, 12);
            this.m_labelLineStyle.TabIndex = 0;
            this.m_labelLineStyle.Text = "LineStyle:";
            // 
            // m_labelInFrameInterval
            // 
            this.m_labelInFrameInterval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelInFrameInterval.AutoEllipsis = true;
            this.m_labelInFrameInterval.BackColor = System.Drawing.Color.Transparent;
            this.m_labelInFrameInterval.Location = new System.Drawing.Point(136, 38);
            this.m_labelInFrameInterval.Name = "m_labelInFrameInterval";
            this.m_labelInFrameInterval.Size = new System.Drawing.Size(46, 12);
            this.m_labelInFrameInterval.TabIndex = 7;
            this.m_labelInFrameInterval.Text = "Interval:";
            // 
            // m_labelLineColor
            // 
            this.m_labelLineColor.AutoEllipsis = true;
            this.m_labelLineColor.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineColor.Location = new System.Drawing.Point(3, 38);
            this.m_labelLineColor.Name = "m_labelLineColor";
            this.m_labelLineColor.Size = new System.Drawing.Size(49, 12);
            this.m_labelLineColor.TabIndex = 5;
            this.m_labelLineColor.Text = "LineColor:";
            // 
            // m_labelLineWidth
            // 
            this.m_labelLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLineWidth.AutoEllipsis = true;
            this.m_labelLineWidth.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidth.Location = new System.Drawing.Point(136, 8);
            this.m_labelLineWidth.Name = "m_labelLineWidth";
            this.m_labelLineWidth.Size = new System.Drawing.Size(46, 12);
            this.m_labelLineWidth.TabIndex = 2;
            this.m_labelLineWidth.Text = "LineWidth:";
            // 
            // m_buttonLineColor
            // 
            this.m_buttonLineColor.AlphaEnabled = false;
            this.m_buttonLineColor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonLineColor.Color = System.Drawing.Color.Transparent;
            this.m_buttonLineColor.Location = new System.Drawing.Point(58, 32);
            this.m_buttonLineColor.Name = "m_buttonLineColor";
            this.m_buttonLineColor.Size = new System.Drawing.Size(72, 23);
            this.m_buttonLineColor.TabIndex = 6;
            this.m_buttonLineColor.UseVisualStyleBackColor = true;
            // 
            // m_integerUpDownLineWidth
            // 
            this.m_integerUpDownLineWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_integerUpDownLineWidth.Location = new System.Drawing.Point(188, 6);
            this.m_integerUpDownLineWidth.Name = "m_integerUpDownLineWidth";
            this.m_integerUpDownLineWidth.Size = new System.Drawing.Size(65, 21);
            this.m_integerUpDownLineWidth.TabIndex = 3;
            this.m_integerUpDownLineWidth.ValueChanged += new System.EventHandler(this.m_integerUpDownLineWidth_ValueChanged);
            // 
            // m_integerUpDownDistance
            // 
            this.m_integerUpDownDistance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_integerUpDownDistance.Location = new System.Drawing.Point(188, 35);
            this.m_integerUpDownDistance.Name = "m_integerUpDownDistance";
            this.m_integerUpDownDistance.Size = new System.Drawing.Size(65, 21);
            this.m_integerUpDownDistance.TabIndex = 8;
            this.m_integerUpDownDistance.ValueChanged += new System.EventHandler(this.m_integerUpDownDistance_ValueChanged);
            // 
            // m_labelLineWidthUnit
            // 
            this.m_labelLineWidthUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelLineWidthUnit.AutoEllipsis = true;
            this.m_labelLineWidthUnit.AutoSize = true;
            this.m_labelLineWidthUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelLineWidthUnit.Location = new System.Drawing.Point(257, 9);
            this.m_labelLineWidthUnit.Name = "m_labelLineWidthUnit";
            this.m_labelLineWidthUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelLineWidthUnit.TabIndex = 4;
            this.m_labelLineWidthUnit.Text = "0.1mm";
            // 
            // m_labelDistanceUnit
            // 
            this.m_labelDistanceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelDistanceUnit.AutoEllipsis = true;
            this.m_labelDistanceUnit.AutoSize = true;
            this.m_labelDistanceUnit.BackColor = System.Drawing.Color.Transparent;
            this.m_labelDistanceUnit.Location = new System.Drawing.Point(257, 37);
            this.m_labelDistanceUnit.Name = "m_labelDistanceUnit";
            this.m_labelDistanceUnit.Size = new System.Drawing.Size(35, 12);
            this.m_labelDistanceUnit.TabIndex = 9;
            this.m_labelDistanceUnit.Text = "0.1mm";
            // 
            // _MapBorderLineStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_integerUpDownDistance);
            this.Controls.Add(this.m_integerUpDownLineWidth);
            this.Controls.Add(this.m_buttonLineColor);
            this.Controls.Add(this.m_buttonLineSymbol);
            this.Controls.Add(this.m_labelLineStyle);
            this.Controls.Add(this.m_labelInFrameInterval);
            this.Controls.Add(this.m_labelLineColor);
            this.Controls.Add(this.m_labelDistanceUnit);
            this.Controls.Add(this.m_labelLineWidthUnit);
            this.Controls.Add(this.m_labelLineWidth);
            this.MinimumSize = new System.Drawing.Size(302, 60);
            this.Name = "_MapBorderLineStyle";
            this.Size = new System.Drawing.Size(302, 60);
            ((System.ComponentModel.ISupportInitialize)(this.m_integerUpDownLineWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_integerUpDownDistance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// Ribbon action that links a spinner to the current layout's HorizontalPaperCount, in both
    /// directions.
    /// </summary>
    internal class _CtrlActionHorizontalPages : CtrlAction
    {
        public _CtrlActionHorizontalPages()
            : base()
        {
        }

        public _CtrlActionHorizontalPages(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                // Records the use of the function before changing the layout.
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewHorizontalPages);
                // If the caller is not an IIntegerUpDown, the cast gives null and the next read
                // throws. That error is logged under this function's ID.
                IIntegerUpDown spinHorizontalPageCount = this.Caller as IIntegerUpDown;
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Writes the spinner value straight to the layout, so the layout follows every
                // Run.
                formLayout.MapLayoutControl.MapLayout.HorizontalPaperCount = spinHorizontalPageCount.Value;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayoutViewHorizontalPages);
            }
        }

        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Enabled whenever a current layout form exists. Any exception leaves it disabled
                // without logging.
                if (formLayout != null)
                {
                    bEnable = true;
                }
            }
            catch
            {
                ;
            }
            return bEnable;
        }

        public override CheckState Check()
        {
            // Always unchecked; this action has no checked state.
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            return checkState;
        }

        /// <summary>
        /// A tab change and a form activation both pull the layout's count back into the spinner,
        /// so the spinner tracks the active layout.
        /// </summary>
        public override void Ribbon_SelectedTabChanged(Object sender, FormControlEvents.TabEventArgs e)
        {
            this.UpdateControl();
        }

        public override void Activated(Object sender, EventArgs e)
        {
            this.UpdateControl();
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        private void UpdateControl()
        {
            try
            {
                // Reads from Application.ActiveForm, not from _PluginLayoutView.CurrentFormLayout
                // as Run does. If the active form is not a FormLayout, the cast gives null, and
                // the exception is logged.
                IForm activeForm = Application.ActiveForm;
                IIntegerUpDown spinHorizontalPageCount = this.Caller as IIntegerUpDown;
                FormLayout formLayout = Application.ActiveForm as FormLayout;
                spinHorizontalPageCount.Value = formLayout.MapLayoutControl.MapLayout.HorizontalPaperCount;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayoutViewHorizontalPages);
            }
        }

        /// <summary>
        /// 设置横向的图幅个数
        /// </summary>
        /// <param name="nHorizontalPaperCount"></param>
        public void SetHorizontalPaperCount(int nHorizontalPaperCount)
        {
            try
            {
                // Changes only the spinner's shown value. The layout is updated when Run reads it.
                IIntegerUpDown spinHorizontalPageCount = this.Caller as IIntegerUpDown;
                spinHorizontalPageCount.Value = nHorizontalPaperCount;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

        }


    }
    /// <summary>
    /// Ribbon action that switches the current layout control into selection and edit mode.
    /// </summary>
    internal class _CtrlActionLayoutSelect : CtrlAction
    {
        public _CtrlActionLayoutSelect()
            : base()
        { }

        public _CtrlActionLayoutSelect(IBaseItem caller, IForm formClass)
            : base(caller, formClass)
        {
        }

        public override void Run()
        {
            try
            {
                Application.ActiveApplication.UserInfoManage.FunctionRun(FunctionID.LayoutViewSelect);
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Sets the select action and the edit track mode together, so chosen elements can
                // be moved or resized.
                formLayout.MapLayoutControl.LayoutAction = SuperMap.UI.Action.Select;
                formLayout.MapLayoutControl.TrackMode = SuperMap.UI.TrackMode.Edit;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception, InfoType.Exception, FunctionID.LayoutViewSelect);
            }
        }

        public override bool Enable()
        {
            bool bEnable = false;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Enabled only when a current layout exists and its ActiveGeoMapID equals -1.
                // Failures are logged and leave the action disabled.
                if (formLayout != null && formLayout.MapLayoutControl.ActiveGeoMapID == -1)
                {
                    bEnable = true;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return bEnable;
        }

        public override CheckState Check()
        {
            System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Unchecked;
            try
            {
                FormLayout formLayout = _PluginLayoutView.CurrentFormLayout;
                // Checked exactly when the layout's current action is Select. Any exception, such
                // as no current layout, leaves it unchecked.
                if (formLayout.MapLayoutControl.LayoutAction == SuperMap.UI.Action.Select)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }

            }
            catch
            {
                ;
            }
            return checkState;
        }
    }
}
