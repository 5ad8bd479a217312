/*
 * A status-bar text box that can show numbers with limited decimals and runs a control action when
 * editing ends. A TextBoxNumeric mirror is kept in step with Text and supplies the numeric Value
 * and the digit-limited strings. While the box has focus a double is shown with up to 15 decimals,
 * and on losing focus it is reformatted to the global DecimalPlaces. The action runs on Return and
 * on losing focus, then raises CtrlActionRun. Theme fonts and colours are applied when the parent
 * changes and on each theme-changed event, and that subscription is dropped on Disposed.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SuperMap.Desktop;
namespace SuperMap.Desktop
{
    /// <summary>
    /// SuperMap Desktop 状态条上的内部类无需用户调用
    /// </summary>
    internal class _TextBoxStatusBar : Desktop.UI.UITextBox, ITextBox, IBaseItem, INumericItem
    {
        /// <summary>最大充许的小数位数</summary>
        private const int m_maxDecimalDigits = 15;
        private XMLRibbonTextBox m_xmlRibbonCommand;
        /// <summary>
        /// The mirror holds the numeric side of the text. OnTextChanged copies Text into it, and
        /// Value reads from it.
        /// </summary>
        private Desktop.UI.TextBoxNumeric m_textNumeric = new Desktop.UI.TextBoxNumeric();

        /// <summary>按键执行完毕的当前命令时触发的事件</summary>
        public event EventHandler CtrlActionRun;

        /// <summary>
        /// 构造函数。
        /// </summary>
        internal _TextBoxStatusBar()
        {
            m_bLostFocusApply = true;
            this.KeyDown += new KeyEventHandler(textBox_KeyDown);
            this.BorderStyle = BorderStyle.FixedSingle;

            // Subscribing to the static event here and removing the handler in the Disposed
            // handler keeps the event from holding a reference to a disposed box.
            CommonToolkit.ThemeStyleChangedEvent += new Desktop.UI.ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);

            this.Disposed += new EventHandler(_TextBoxStatusBar_Disposed);
            this.ParentChanged += new EventHandler(_TextBoxStatusBar_ParentChanged);
        }

        /// <summary>
        /// 构造函数。
        /// </summary>
        /// <param name="xmlRibbonCommand">XMLRibbonCommand</param>
        internal _TextBoxStatusBar(XMLRibbonTextBox xmlRibbonCommand)
        {
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            m_bLostFocusApply = true;
            this.KeyDown += new KeyEventHandler(textBox_KeyDown);
            this.BorderStyle = BorderStyle.FixedSingle;

            this.Text = this.m_xmlRibbonCommand.Text;
            this.Visible = this.m_xmlRibbonCommand.Visible;
            // A negative configured width is clamped to 0; for example, -20 becomes 0.
            this.Width = this.m_xmlRibbonCommand.Width < 0 ? 0 : this.m_xmlRibbonCommand.Width;
            this.ReadOnly = this.m_xmlRibbonCommand.IsReadOnly;

            CommonToolkit.ThemeStyleChangedEvent += new Desktop.UI.ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
            this.Disposed += new EventHandler(_TextBoxStatusBar_Disposed);
            this.ParentChanged += new EventHandler(_TextBoxStatusBar_ParentChanged);

            // The XML item's parent must be an XMLStatusBar. Otherwise the as cast yields null and
            // reading AssociatedForm throws.
            XMLStatusBar parent = this.m_xmlRibbonCommand.Parent as XMLStatusBar;

            // The action is built last, after Text, Visible, Width and ReadOnly are copied from
            // the XML item.
            this.m_xmlRibbonCommand.BuildCtrlAction(this, parent.AssociatedForm);
        }
        /// <summary>
        /// base.OnTextChanged is called after the mirror is updated, so subscribers to TextChanged
        /// are raised from here.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!this.m_textNumeric.Text.Equals(this.Text))
            {
                this.m_textNumeric.Text = this.Text;
            }
            base.OnTextChanged(e);
        }
        private void _TextBoxStatusBar_ParentChanged(object sender, EventArgs e)
        {
            // Reapplies the current theme whenever the box is placed in a new parent.
            ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
        }

        private void _TextBoxStatusBar_Disposed(object sender, EventArgs e)
        {
            CommonToolkit.ThemeStyleChangedEvent -= new Desktop.UI.ThemeStyleChangedEventHandler(CommonToolkit_ThemeStyleChangedEvent);
        }

        private void CommonToolkit_ThemeStyleChangedEvent(object sender, Desktop.UI.ThemeStyleChangedEventArgs args)
        {
            ChangeThemeStyle(args.ThemeStyle);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // The flag is set before Text changes, so a Value assignment made while the box has
            // focus formats with the 15-digit limit.
            this.m_isGotFocus = true;
            // Only DoubleValue text is redisplayed on focus, using GetLimitDigitString with a
            // limit of 15 on the stored Value. IntValue and other types keep their text.
            if (this.NeedLimitDecimalDigits && this.TextType == TextType.DoubleValue)
            {
                string strValue = this.m_textNumeric.GetLimitDigitString(this.Value, _TextBoxStatusBar.m_maxDecimalDigits);

                this.m_textNumeric.SetText(strValue);
                this.Text = strValue;
            }

            base.OnGotFocus(e);
        }
        protected override void OnLostFocus(EventArgs e)
        {
            try
            {
                // The flag is cleared before the action runs, so any Value assignment made by the
                // action formats with DecimalPlaces.
                this.m_isGotFocus = false;

                // The action runs before the text is reformatted, so it sees the value as typed.
                this.RunCtrlAction();

                if (this.NeedLimitDecimalDigits && this.TextType == TextType.DoubleValue)
                {
                    string strValue = this.m_textNumeric.GetLimitDigitString(this.Value, GlobalParameters.DecimalPlaces);

                    this.m_textNumeric.SetText(strValue);
                    this.Text = strValue;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            finally
            {
                // base.OnLostFocus is in the finally block, so LostFocus subscribers are still
                // raised when the action or the formatting throws.
                base.OnLostFocus(e);
            }
        }

        #region 更换主题

        public void ChangeThemeStyle(Desktop.UI.ThemeStyle style)
        {
            try
            {
                if (style == null || style.PanelStyle == null)
                {
                    return;
                }
                // Only the IDE inner style applies the theme font and colour, and a read-only box
                // also gets a fixed back colour. Any other style resets to the dialog font and
                // control-text colour and leaves BackColor unchanged.
                if (style.PanelStyle.InnerAreaStyleType == Desktop.UI.InnerAreaStyleType.IDE)
                {
                    Desktop.UI.UIInnerThemeStyle itemStyle = style.PanelStyle.InnerAreaStyle;
                    this.Font = itemStyle.Font;
                    this.ForeColor = itemStyle.ForeColor;
                    if (this.ReadOnly)
                    {
                        this.BackColor = Color.FromArgb(236, 233, 216);
                    }
                }
                else
                {
                    this.Font = SystemFonts.DialogFont;
                    this.ForeColor = SystemColors.ControlText;
                }
            }
            catch
            {
            }
        }



        #endregion

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Text is recorded on every key press, before Return runs the action; other keys
                // only update this record.
                this.m_beforeText = this.Text;
                if (e.KeyCode == Keys.Return)
                {
                    this.RunCtrlAction();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region ITextBox 成员
        bool IBaseItem.Enabled
        {
            get
            {
                return base.Enabled;
            }

            set
            {
                base.Enabled = value;
            }
        }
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

        bool ITextBox.ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                base.ReadOnly = value;
            }
        }

        event EventHandler ITextBox.TextChanged
        {
            add
            {
                // The interface event forwards to the control's own TextChanged, so both kinds of
                // subscriber share one invocation list.
                this.TextChanged += value;
            }
            remove
            {
                this.TextChanged -= value;
            }
        }
        #endregion ITextBox 成员

        private void RunCtrlAction()
        {
            if (this.CtrlAction != null)
            {
                ICtrlAction ctrlAction = this.CtrlAction;
                ctrlAction.Run();

                if (CtrlActionRun != null)
                {
                    // CtrlActionRun is raised with null EventArgs, and only after Run returns
                    // without throwing.
                    this.CtrlActionRun(this, null);
                }
            }
        }

        #region IBaseItem 成员

        #endregion

        #region INumericItem 成员
        public double Value
        {
            get
            {
                return this.m_textNumeric.Value;
            }
            set
            {
                // With limiting on, double and int types are formatted through the mirror: 15
                // digits while focused, DecimalPlaces otherwise. Other types and boxes with
                // limiting off use value.ToString().
                if (this.NeedLimitDecimalDigits)
                {
                    if (this.TextType == TextType.DoubleValue || this.TextType == TextType.IntValue)
                    {
                        Text = this.m_textNumeric.GetLimitDigitString(value, m_isGotFocus ? _TextBoxStatusBar.m_maxDecimalDigits : GlobalParameters.DecimalPlaces);
                    }
                    else
                    {
                        Text = value.ToString();
                    }
                }
                else
                {
                    Text = value.ToString();
                }

                // Text is set first, so OnTextChanged copies the string into the mirror. The exact
                // double then overwrites the mirror's value, so a rounded display does not lose
                // precision in Value.
                this.m_textNumeric.Value = value;
            }
        }

        public bool NeedLimitDecimalDigits
        {
            get
            {
                return this.m_textNumeric.NeedLimitDecimalDigits;
            }
            set
            {
                this.m_textNumeric.NeedLimitDecimalDigits = value;
            }
        }
        #endregion INumericItem 成员

        #region IBaseItem 成员

        public Rectangle DesktopBounds
        {
            get { return this.Bounds; }
        }

        /// <summary>
        /// 控件属性
        /// </summary>
        public TextType TextType
        {
            get
            {
                return this.m_textType;
            }
            set
            {
                this.m_textType = value;
            }
        }
        #endregion

        #region IBaseItem 成员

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
        int m_index;

        public string ID
        {
            get
            {
                // The ID is the control's Name, not the XML key.
                return this.Name;
            }
        }

        public string Text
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

        public ICtrlAction CtrlAction
        {
            get
            {
                // CtrlAction and CustomProperty are stored on the XML item, so both need a box
                // built from an XMLRibbonTextBox.
                return this.m_xmlRibbonCommand.CtrlAction;
            }
            set
            {
                this.m_xmlRibbonCommand.CtrlAction = value;
            }
        }

        IBaseItem m_container;
        /// <summary>
        /// 获取对父容器的引用。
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

        public string CustomProperty
        {
            get
            {
                return this.m_xmlRibbonCommand.CustomProperty;
            }
            set
            {
                this.m_xmlRibbonCommand.CustomProperty = value;
            }
        }

        #endregion
        #region Tip相关属性

        bool m_isGotFocus;  //文本框是否已经获取过焦点
        string m_beforeText; //文本框输入完内容后存入的当前值
        TextType m_textType;

        #region IRibbonItem 成员

        IRibbonTip m_tip;
        public IRibbonTip Tip
        {
            get
            {
                return this.m_tip;
            }
            set
            {
                this.m_tip = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Both constructors set it to true; in this class only the LostFocusApply property reads
        /// it.
        /// </summary>
        private bool m_bLostFocusApply;

        public bool LostFocusApply
        {
            get { return this.m_bLostFocusApply; }
            set
            {
                this.m_bLostFocusApply = value;
            }
        }
    }
}
