/*
 * A ribbon command that holds an integer spinner, wrapping either _IntegerUpDownControl
 * (horizontal) or _NumericUpDown (vertical) through IUpDownControl. Built from an
 * XMLRibbonIntegerUpDown, it creates both controls and chooses one by UpDownStyle, and
 * RefreshProperties can switch to the other later. Built from an orientation, as FromXml does
 * after reading element attributes, it creates only one. Every value change passes through a
 * handler that clamps to Minimum..Maximum and then runs CtrlAction and raises CtrlActionRun,
 * except while the inner control reports it is initializing. A subscription to the static theme
 * event restyles the horizontal control.
 */
using System;
using System.Collections.Generic;
using SuperMap.Desktop.UI;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Janus.Windows.Ribbon;

namespace SuperMap.Desktop
{
    /// <summary>
    /// IntegerUpDown 数值微调控件。
    /// </summary>
    class _IntegerUpDown : ContainerControlCommand, IIntegerUpDown, IBaseItem, IChangeItemByXml, IRegisterTip
    {
        #region 字段
        private XMLRibbonIntegerUpDown m_xmlRibbonCommand;//记录XML对象。
        /// <summary>
        /// Only the XML-object constructor fills these two fields; keeping both lets
        /// RefreshProperties switch style without recreating anything. The orientation constructor
        /// leaves them null.
        /// </summary>
        private IUpDownControl m_hStyleControl;
        private IUpDownControl m_vStyleControl;
        /// <summary>
        /// The active control, to which every value property and event handler is tied.
        /// </summary>
        private IUpDownControl m_integerUpDownControl;//管理具体的控件对象。
        private int m_index;//管理-父容器-的Items顺序。
        private IBaseItem m_container;//管理父容器。
        private IRibbonTip m_tip;
        /// <summary>
        /// Holds CustomProperty only when there is no XML object.
        /// </summary>
        private string m_customProperty;
        #endregion

        #region 属性

        /// <summary>
        /// 获取微调按钮的方向。
        /// </summary>
        public Orientation Orientation
        {
            get
            {
                // The result comes from the active control's type, so it follows a switch made by
                // RefreshProperties; any control other than _IntegerUpDownControl counts as
                // vertical.
                Orientation orientation = Orientation.Vertical;

                if (m_integerUpDownControl is _IntegerUpDownControl)
                {
                    orientation = Orientation.Horizontal;
                }

                return orientation;
            }
        }

        /// <summary>
        /// 获取桌面工具条按钮的矩形框，指示屏幕坐标中的位置和大小。
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                Rectangle rect = Rectangle.Empty;

                // The rectangle stays Empty until the item is on a Ribbon. Only the top-left
                // corner is converted from ribbon client coordinates to screen coordinates, and
                // the size is kept. For example, Bounds (10,5,80,22) on a ribbon whose client
                // origin is at screen (100,200) gives (110,205,80,22).
                if (Ribbon != null)
                {
                    Rectangle barItemRectangle = this.Bounds;
                    Point barItemPoint = Ribbon.PointToScreen(new Point(barItemRectangle.X, barItemRectangle.Y));
                    rect = new Rectangle(barItemPoint.X, barItemPoint.Y, barItemRectangle.Width, barItemRectangle.Height);
                }

                return rect;
            }
        }

        /// <summary>
        /// 返回一个object类型（通常是string类型），供业务逻辑处理使用。
        /// </summary>
        public string CustomProperty
        {
            get
            {
                // When an XML object exists the value is stored in it, so it travels with
                // XMLElements; otherwise the local field is used.
                return m_xmlRibbonCommand != null ? m_xmlRibbonCommand.CustomProperty : m_customProperty;
            }
            set
            {
                if (m_xmlRibbonCommand != null)
                {
                    m_xmlRibbonCommand.CustomProperty = value;
                }
                else
                {
                    m_customProperty = value;
                }
            }
        }

        /// <summary>
        /// 最大数值
        /// </summary>
        public int Maximum
        {
            get
            {
                return m_integerUpDownControl.Maximum;
            }
            set
            {
                // Maximum and Minimum are passed to the inner control unchecked; a Value outside
                // them is corrected later, in the ValueChanged handler.
                m_integerUpDownControl.Maximum = value;
            }
        }

        /// <summary>
        /// 最小数值
        /// </summary>
        public int Minimum
        {
            get
            {
                return m_integerUpDownControl.Minimum;
            }
            set
            {
                m_integerUpDownControl.Minimum = value;
            }
        }

        /// <summary>
        /// 递增/递减步长
        /// </summary>
        public int Increment
        {
            get
            {
                return m_integerUpDownControl.Increment;
            }
            set
            {
                // Zero or negative steps are ignored, so setting 0 keeps the previous increment.
                if (value > 0)
                {
                    m_integerUpDownControl.Increment = value;
                }
            }
        }

        /// <summary>
        /// 控制的值
        /// </summary>
        public int Value
        {
            get
            {
                return m_integerUpDownControl.Value;
            }
            set
            {
                m_integerUpDownControl.Value = value;
            }
        }

        /// <summary>
        /// 获取或设置微调控件顺序。
        /// </summary>
        public int Index
        {
            get
            {
                return m_index;
            }
            set
            {
                m_index = value;
            }
        }

        /// <summary>
        /// 获取或设置父容器。
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return m_container;
            }
            internal set
            {
                m_container = value;
            }
        }

        /// <summary>
        /// 获取当前文件的唯一标识。
        /// </summary>
        public string ID
        {
            get
            {
                // ID is another name for Key, inherited from the base command.
                return Key;
            }

            set
            {
                Key = value;
            }
        }

        /// <summary>
        /// 微调控件的Action对象。
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                // Without an XML object there is no action, so OnValueChanged and the click
                // handler never run anything for such an instance.
                return m_xmlRibbonCommand != null ? m_xmlRibbonCommand.CtrlAction : null;
            }
            set
            {
                // The setter writes into the XML object without a null check, so it requires an
                // instance built from XMLRibbonIntegerUpDown.
                m_xmlRibbonCommand.CtrlAction = value;
            }
        }

        /// <summary>
        /// 获取或设置显示格式。
        /// </summary>
        public string Format
        {
            get
            {
                // Always returns null, and assignments are ignored.
                return null;
            }
            set
            { 
            }
        }

        /// <summary>
        /// 获取或设置当前控件的提示信息。
        /// </summary>
        public IRibbonTip Tip
        {
            get
            {
                return m_tip;
            }
            set
            {
                m_tip = value;
            }
        }
        #endregion

        #region 构造函数
        internal _IntegerUpDown(XMLRibbonIntegerUpDown xmlRibbonCommand, IBaseItem container)
        {
            m_xmlRibbonCommand = xmlRibbonCommand;
            m_container = container;
            // Both controls are created up front. Only the horizontal one gets the LocationChanged
            // and EnabledChanged height handlers.
            m_hStyleControl = new _IntegerUpDownControl();
            ((_IntegerUpDownControl)m_hStyleControl).LocationChanged += new EventHandler(_IntegerUpDown_LocationChanged);
            ((_IntegerUpDownControl)m_hStyleControl).EnabledChanged += new EventHandler(_IntegerUpDown_EnabledChanged);
            m_vStyleControl = new _NumericUpDown();
            if (m_xmlRibbonCommand.UpDownStyle == UpDownStyle.Horizontal)
            {
                m_integerUpDownControl = m_hStyleControl;
            }
            else
            {
                m_integerUpDownControl = m_vStyleControl;
            }

            // Range, value and step are set before the ValueChanged handlers are attached, so
            // these first assignments neither clamp nor run an action.
            m_integerUpDownControl.Maximum = xmlRibbonCommand.MaxValue;
            m_integerUpDownControl.Minimum = xmlRibbonCommand.MinValue;
            m_integerUpDownControl.Value = xmlRibbonCommand.Value;
            m_integerUpDownControl.Increment = xmlRibbonCommand.Increment;

            // Both controls get the handlers, so value changes and clicks keep working after
            // RefreshProperties switches controls.
            m_hStyleControl.ValueChanged += new EventHandler(m_integerUpDownControl_ValueChanged);
            m_hStyleControl.Click += new EventHandler(_IntegerUpDown_Click);
            m_vStyleControl.ValueChanged += new EventHandler(m_integerUpDownControl_ValueChanged);
            m_vStyleControl.Click += new EventHandler(_IntegerUpDown_Click);

            this.ID = xmlRibbonCommand.Key;
            // The base command displays whichever control is active, at the width and visibility
            // from the XML object.
            Control = m_integerUpDownControl as Control;
            this.ControlWidth = xmlRibbonCommand.Width;
            this.Visible = xmlRibbonCommand.Visible;

            // The subscription is followed by an immediate restyle from the main form's theme, so
            // Application.ActiveApplication.MainForm must already exist.
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            ChangeThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);

            // The action is built only after the control, key and visibility are set up, and the
            // screen tip is taken from the same XML object.
            m_xmlRibbonCommand.BuildCtrlAction(this);
            _Button.SetScreenTip(this, m_xmlRibbonCommand);
        }

        /// <summary>
        /// 按指定方向创建的控件对象。
        /// </summary>
        /// <param name="orientation"></param>
        public _IntegerUpDown(Orientation orientation)
        {

            // Only the requested control is created, and the XML object and both style fields stay
            // null; RefreshProperties and the CtrlAction setter therefore cannot work on such an
            // instance.
            if (orientation == Orientation.Horizontal)
            {
                m_integerUpDownControl = new _IntegerUpDownControl();
                ((_IntegerUpDownControl)m_integerUpDownControl).LocationChanged += new EventHandler(_IntegerUpDown_LocationChanged);
                ((_IntegerUpDownControl)m_integerUpDownControl).EnabledChanged += new EventHandler(_IntegerUpDown_EnabledChanged);
            }
            else
            {
                m_integerUpDownControl = new _NumericUpDown();
            }
            m_integerUpDownControl.ValueChanged += new EventHandler(m_integerUpDownControl_ValueChanged);
            m_integerUpDownControl.Click += new EventHandler(_IntegerUpDown_Click);
            Control = m_integerUpDownControl as Control;

            // Same theme hookup as the XML constructor: subscribe, then apply the main form's
            // current theme.
            CommonToolkit.ThemeStyleChangedEvent += new ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            ChangeThemeStyle(Application.ActiveApplication.MainForm.ThemeStyle);
        } 
        #endregion

        #region 方法

        /// <summary>
        /// 初始化当前微调值，最大值，最小值。
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="value"></param>
        public void Initialize(int minValue, int maxValue, int value)
        {

            // The concrete type's Initialize is called; if the active control is of neither type,
            // nothing happens.
            if (m_integerUpDownControl is _IntegerUpDownControl)
            {
                ((_IntegerUpDownControl)m_integerUpDownControl).Initialize(minValue, maxValue, value);
            }
            else if (m_integerUpDownControl is _NumericUpDown)
            {
                ((_NumericUpDown)m_integerUpDownControl).Initialize(minValue, maxValue, value);
            }
        }

        /// <summary>
        /// 从Xml对象中创建出当前对象。
        /// </summary>
        /// <param name="itemNode"></param>
        /// <returns></returns>
        internal static _IntegerUpDown FromXml(XmlElement itemNode)
        {
            // Null is returned only if construction itself throws. A failure after that is
            // swallowed by the outer catch, and the partly configured item is still returned.
            _IntegerUpDown itemButton = null;
            try
            {
                Orientation orientation = Orientation.Horizontal;

                // Only the exact, case-sensitive value "vertical" selects the vertical control; a
                // missing or different upDownStyle gives horizontal.
                if (itemNode.GetAttribute("upDownStyle").Equals("vertical"))
                {
                    orientation = Orientation.Vertical;
                }

                itemButton = new _IntegerUpDown(orientation);
                itemButton.ID = itemNode.GetAttribute("id");
                itemButton.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                string attribute;

                #region 设置宽度

                // A missing or non-numeric width throws inside the inner try and leaves
                // ControlWidth unchanged.
                attribute = itemNode.GetAttribute("width");

                try
                {
                    int width = Convert.ToInt32(attribute);
                    itemButton.ControlWidth = width;
                }
                catch
                {
                }
                #endregion

                #region  初始化微调控件的值。

                // Each bound and the value are parsed on their own and fall back to the full int
                // range and 0. For example, with only maxValue="100" present the call becomes
                // Initialize(int.MinValue, 100, 0).
                int maxValue = int.MaxValue;
                int minValue = int.MinValue;
                int value = 0;

                try
                {
                    string maxStrValue = itemNode.GetAttribute("maxValue");
                    maxValue = Convert.ToInt32(maxStrValue);
                }
                catch
                {
                }

                try
                {
                    string minStrValue = itemNode.GetAttribute("minValue");
                    minValue = Convert.ToInt32(minStrValue);
                }
                catch
                {
                }

                try
                {
                    string strValue = itemNode.GetAttribute("value");
                    value = Convert.ToInt32(strValue);
                }
                catch
                {
                }
                itemButton.Initialize(minValue, maxValue, value);

                #endregion

                #region 微调步长设置
                // As with the Increment setter, a zero, negative or unparsable step keeps the
                // control's default.
                try
                {
                    string strIncrement = itemNode.GetAttribute("increment");
                    int increment = Convert.ToInt32(strIncrement);
                    if (increment > 0)
                    {
                        itemButton.Increment = increment;
                    }
                }
                catch
                {
                }
                #endregion
                _Button.SetScreenTip(itemButton, itemNode);

                // An item from FromXml has no XML object, so this value goes into
                // m_customProperty.
                itemButton.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch
            { 
            }
            return itemButton;
        }

        /// <summary>
        /// 控件位置变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _IntegerUpDown_LocationChanged(object sender, EventArgs e)
        {
            // Moving or enabling the horizontal control resets its height to the value derived
            // from the ribbon font.
            if (Control != null)
            {
                Control.Height = MeasureHeight();
            }
        }

        /// <summary>
        /// 可用状态改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _IntegerUpDown_EnabledChanged(object sender, EventArgs e)
        {
            if(Control != null)
            {
                Control.Height = MeasureHeight();
            }
        }


        /// <summary>
        /// 皮肤风格改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void CommonToolkit_ThemeStyleChangedEvent(object sender, ThemeStyleChangedEventArgs args)
        {
            ChangeThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 根据皮肤风格，改变当前控件的风格。
        /// </summary>
        /// <param name="theme"></param>
        private void ChangeThemeStyle(ThemeStyle theme)
        {
            if (theme == null)
            {
                return;
            }
            // Only the horizontal control takes the ribbon font and colour; the vertical control
            // keeps its own look.
            if (m_integerUpDownControl is _IntegerUpDownControl)
            {
                ((_IntegerUpDownControl)m_integerUpDownControl).Font = theme.RibbonStyle.Font;
                ((_IntegerUpDownControl)m_integerUpDownControl).ForeColor = theme.RibbonStyle.ForeColor;
            }
        }

        /// <summary>
        /// 点击控件的响应时间。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _IntegerUpDown_Click(object sender, EventArgs e)
        {
            // A click runs the action only while the XML object is in designing mode; otherwise
            // the action is driven by value changes alone.
            if (m_xmlRibbonCommand != null && m_xmlRibbonCommand.IsDesigning && CtrlAction != null)
            {
                CtrlAction.Run();
            }
        }

        /// <summary>
        /// 控件值改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_integerUpDownControl_ValueChanged(object sender, EventArgs e)
        {
            // An out-of-range value is replaced by the nearer bound, and the method returns
            // without running the action. For example, with Maximum 100 a value of 120 becomes
            // 100. If the inner control raises ValueChanged for that assignment, the second pass
            // is in range and reaches OnValueChanged.
            if (this.Value > this.Maximum)
            {
                this.Value = this.Maximum;
                return;
            }

            if (this.Value < this.Minimum)
            {
                this.Value = this.Minimum;
                return;
            }
            OnValueChanged();
        }

        /// <summary>
        /// 计算控件高度。
        /// </summary>
        /// <returns></returns>
        private int MeasureHeight()
        {
            int height = 0;

            try
            {
                // The height is the ribbon font height plus 6, so a 12-pixel font gives 18. The
                // result is 0 if any part of the theme chain is missing.
                height = Application.ActiveApplication.MainForm.ThemeStyle.RibbonStyle.Font.Height + 6;
            }
            catch
            { 
            }
            return height;
        }

        /// <summary>
        /// 值修改事件
        /// </summary>
        private void OnValueChanged()
        {
            // The inner control's IsInitialize flag keeps Initialize calls from running the
            // action.
            bool isInitialize = false;
            if (m_integerUpDownControl is _IntegerUpDownControl)
            {
                isInitialize = ((_IntegerUpDownControl)m_integerUpDownControl).IsInitialize;
            }
            else if (m_integerUpDownControl is _NumericUpDown)
            {
                isInitialize = ((_NumericUpDown)m_integerUpDownControl).IsInitialize;
            }
            // CtrlActionRun is raised only after the action has run, and only when an action
            // exists.
            if (this.CtrlAction != null && !isInitialize)
            {
                this.CtrlAction.Run();
                if (this.CtrlActionRun != null)
                {
                    this.CtrlActionRun(this, new EventArgs());
                }
            }
        }


        /// <summary>
        /// 按下控件后，需要执行的命令。
        /// </summary>
        public event EventHandler CtrlActionRun;

        /// <summary>
        /// xml节点修改后的响应方法。
        /// </summary>
        void IChangeItemByXml.Remove()
        { 
            
        }

        #region IChangeItemByXml
        /// <summary>
        /// 获取 XMLCommiandBase 节点对象。
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get { return m_xmlRibbonCommand; }
        }

        /// <summary>
        /// 刷新属性
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                // Reapplies the XML object's state, switching the active control to match
                // UpDownStyle. Each property is assigned only when it differs. The ValueChanged
                // handlers are attached at this point, so a new Value here can clamp and run the
                // action.
                if (m_xmlRibbonCommand.UpDownStyle == UpDownStyle.Horizontal)
                {
                    m_integerUpDownControl = m_hStyleControl;
                }
                else
                {
                    m_integerUpDownControl = m_vStyleControl;
                }

                if (m_integerUpDownControl.Increment != m_xmlRibbonCommand.Increment)
                {
                    m_integerUpDownControl.Increment = m_xmlRibbonCommand.Increment;
                }

                if (m_integerUpDownControl.Maximum != m_xmlRibbonCommand.MaxValue)
                {
                    m_integerUpDownControl.Maximum = m_xmlRibbonCommand.MaxValue;
                }

                if (m_integerUpDownControl.Minimum != m_xmlRibbonCommand.MinValue)
                {
                    m_integerUpDownControl.Minimum = m_xmlRibbonCommand.MinValue;
                }

                if (m_integerUpDownControl.Value != m_xmlRibbonCommand.Value)
                {
                    m_integerUpDownControl.Value = m_xmlRibbonCommand.Value;
                }
                // The base command is pointed at whichever control is now active.
                Control = m_integerUpDownControl as Control;
                if (Control != m_integerUpDownControl)
                {
                    Control = m_integerUpDownControl as Control;
                }
                if (ControlWidth != m_xmlRibbonCommand.Width)
                {
                    ControlWidth = m_xmlRibbonCommand.Width;
                }

                if (this.Visible != m_xmlRibbonCommand.Visible)
                {
                    this.Visible = m_xmlRibbonCommand.Visible;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing XML object, is written to the application
                // output as a stack trace and not rethrown.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
           
        }

        #endregion

        public void RegisterScreenTip(Ribbon ribbon)
        {
            if (ribbon != null)
            {
                // A null ribbon does nothing. For the horizontal control the tip is also set on
                // its ValueUpDown part, so hovering either part shows it.
                ribbon.SuperTipComponent.SetSuperTip(m_integerUpDownControl as Control, SuperTipSettings);
                if (m_integerUpDownControl is _IntegerUpDownControl)
                {
                    ribbon.SuperTipComponent.SetSuperTip((m_integerUpDownControl as _IntegerUpDownControl).ValueUpDown, SuperTipSettings);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The item image and the super-tip image are disposed and their references cleared
            // before the base class disposes.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            if (SuperTipSettings != null && SuperTipSettings.Image != null)
            {
                SuperTipSettings.Image.Dispose();
                SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }

        #endregion

        #region IBaseItem 成员

        /// <summary>
        /// These explicit interface members forward to the base command's Visible and Text.
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                return base.Visible;
            }
            set
            {
                base.Visible = value;
            }
        }

        string IBaseItem.Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        #endregion
    }
}
