/*
 * Wraps a Janus ribbon text box command so the desktop framework can drive it through its item
 * interfaces. An instance is built either from an XMLRibbonTextBox description or from a raw
 * XmlElement through FromXml. With a description, visibility, text, key, read-only state, width,
 * custom property and control action are taken from it; without one, values live in local fields.
 * Events on the inner TextBox drive the flow: KeyDown records the text before an edit, TextChanged
 * checks numeric input and reverts bad edits to that text, and Return or loss of focus runs the
 * control action and raises CtrlActionRun. RefreshProperties later pulls changes from the
 * description back into the control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义 Ribbon 文本框控件
    /// </summary>
    internal class _TextBox : Janus.Windows.Ribbon.TextBoxCommand, ITextBox, IBaseItem, IChangeItemByXml, IRegisterTip
    {
        /// <summary>
        /// Null for instances made by FromXml; several members switch between description-backed
        /// and local storage on this.
        /// </summary>
        private XMLRibbonTextBox m_xmlRibbonCommand;
        /// <summary>
        /// Last accepted text; KeyDown sets it before each key and TextChanged after each valid
        /// change, and invalid numeric edits are reset to it.
        /// </summary>
        private string m_beforeText;
        private int m_index;
        private string m_id;
        private TextType m_textType;
        private IBaseItem m_container;
        private IRibbonTip m_tip;
        /// <summary>
        /// Used only while there is no XML description.
        /// </summary>
        private string m_customProperty;

        /// <summary>
        /// 文本框中内容改变
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// CtrlAction.Run () 方法被调用后发生
        /// </summary>
        public event EventHandler CtrlActionRun;

        #region IBaseItem 成员

        /// <summary>
        /// 排序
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
        /// id
        /// </summary>
        public new string ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        #endregion IBaseItem 成员

        #region ITextBox 成员

        /// <summary>
        /// 文本内容
        /// </summary>
        public string Text
        {
            // Reads and writes the inner TextBox directly, so setting it raises the TextBox's
            // TextChanged and runs the numeric check.
            get { return this.TextBox.Text; }
            set { this.TextBox.Text = value; }
        }

        /// <summary>
        /// 自定义属性
        /// </summary>
        public new string CustomProperty
        {
            // With a description the value lives on it, so both stay in step; otherwise the local
            // field holds it.
            get { return m_xmlRibbonCommand == null ? m_customProperty : ((XMLCommand)m_xmlRibbonCommand).CustomProperty; }
            set
            {
                if (m_xmlRibbonCommand == null)
                {
                    m_customProperty = value;
                }
                else
                {
                    ((XMLCommand)m_xmlRibbonCommand).CustomProperty = value;
                }
            }
        }

        /// <summary>
        /// 控件动作
        /// </summary>
        public ICtrlAction CtrlAction
        {
            // Without a description there is no action, so Return, loss of focus and clicks run
            // nothing.
            get { return m_xmlRibbonCommand == null ? null : ((XMLCommand)m_xmlRibbonCommand).CtrlAction; }
            set { ((XMLCommand)m_xmlRibbonCommand).CtrlAction = value; }
        }

        /// <summary>
        /// 文本类型
        /// </summary>
        public TextType TextType
        {
            get
            {
                return m_textType;
            }
            set
            {
                m_textType = value;
            }
        }

        /// <summary>
        /// Defaults to true, so losing focus runs the action unless a caller turns this off.
        /// </summary>
        private bool m_bLostFocusApply = true;
        /// <summary>
        /// 是否失去焦点的时候发生应用
        /// </summary>
        public bool LostFocusApply
        {
            get
            {
                return m_bLostFocusApply;
            }
            set
            {
                m_bLostFocusApply = value;
            }
        }

        /// <summary>
        /// 控件所在的RibbonContainer
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return this.m_container;
            }
            internal set
            {
                this.m_container = value;
            }
        }

        /// <summary>
        /// 控件所在的提示软件对象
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

        private int MeasureHeight()
        {
            // Starts from the TextBox's own height and replaces it with the ribbon font height
            // plus 6, e.g. a 15 px font gives 21; any failure while reaching the theme keeps the
            // original height.
            int height = this.TextBox.Height;
            try
            {
                height = Application.ActiveApplication.MainForm.ThemeStyle.RibbonStyle.Font.Height + 6;
            }
            catch
            {
                //do nothing
            }
            return height;
        }

        /// <summary>
        /// 控件在屏幕桌面上的位置和大小
        /// </summary>
        public System.Drawing.Rectangle DesktopBounds
        {
            get
            {
                // Empty when the item is not on a Ribbon; otherwise the top-left of the item
                // bounds is converted from Ribbon client to screen coordinates, keeping the size.
                System.Drawing.Rectangle rect = System.Drawing.Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    System.Drawing.Rectangle bounds = base.Bounds;
                    System.Drawing.Point viewPortLocation = this.Ribbon.PointToScreen(new System.Drawing.Point(bounds.X, bounds.Y));
                    rect = new System.Drawing.Rectangle(viewPortLocation.X, viewPortLocation.Y, bounds.Width, bounds.Height);
                }
                return rect;
            }
        }

        /// <summary>
        /// 是否只读
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return TextBox.ReadOnly;
            }
            set
            {
                TextBox.ReadOnly = value;
            }
        }

        #endregion ITextBox 成员

        /// <summary>
        /// Used by FromXml; besides the shared key, focus, click and text handlers, it also
        /// attaches the location and enabled handlers that recompute the height.
        /// </summary>
        private _TextBox()
        {
            // With AutoSize off, the height set from MeasureHeight is kept.
            this.TextBox.AutoSize = false;
            this.TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.TextBox.LostFocus += new EventHandler(TextBox_LostFocus);
            this.TextBox.Click += new EventHandler(TextBox_Click);
            this.TextBox.BorderStyle = BorderStyle.FixedSingle;
            this.TextBox.TextChanged += new EventHandler(_TextBox_TextChanged);
            this.TextBox.LocationChanged += new EventHandler(TextBox_LocationChanged);
            this.TextBox.EnabledChanged += new EventHandler(TextBox_EnabledChanged);
        }

        internal _TextBox(XMLRibbonTextBox xmlRibbonCommand, IBaseItem container)
        {
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_container = container;

            this.m_bLostFocusApply = true;
            // Visibility, text, key and read-only state are copied from the description.
            base.Visible = ((XMLCommand)xmlRibbonCommand).Visible;
            this.TextBox.Text = xmlRibbonCommand.Text;
            this.ID = ((XMLCommandBase)xmlRibbonCommand).Key;
            this.ReadOnly = xmlRibbonCommand.IsReadOnly;
            // A zero width in the description means unset: the control keeps its width and writes
            // it back, so the description ends with a real width.
            if (xmlRibbonCommand.Width != 0)
            {
                this.ControlWidth = xmlRibbonCommand.Width;
            }
            else
            {
                xmlRibbonCommand.Width = this.ControlWidth;
            }

            // The description is already stored, so this writes its custom property back to
            // itself.
            this.CustomProperty = ((XMLCommand)xmlRibbonCommand).CustomProperty;
            this.Index = ((XMLCommandBase)xmlRibbonCommand).Index;
            // This constructor does not chain to the parameterless one and attaches its own
            // handlers; the location and enabled height handlers are not attached here.
            this.TextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(textBox_KeyDown);
            this.TextBox.LostFocus += new EventHandler(TextBox_LostFocus);

            this.TextBox.Click += new EventHandler(TextBox_Click);
            this.TextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBox.TextChanged += new EventHandler(_TextBox_TextChanged);

            ((XMLCommand)m_xmlRibbonCommand).BuildCtrlAction(this);
            // The screen tip is built from the description after the action has been built.
            _Button.SetScreenTip(this, (XMLCommand)m_xmlRibbonCommand);
        }
        protected override void Dispose(bool disposing)
        {
            // Images are disposed and cleared before the base dispose runs.
            if (this.Image != null)
            {
                Image.Dispose();
                Image = null;
            }
            if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
            {
                this.SuperTipSettings.Image.Dispose();
                this.SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }

        internal static _TextBox FromXml(System.Xml.XmlElement itemNode)
        {
            _TextBox textBoxCommand = null;
            try
            {
                // Created first, so a later exception still returns a partly filled instance
                // rather than null; the exception's stack trace goes to the output window.
                textBoxCommand = new _TextBox();
                textBoxCommand.Text = itemNode.GetAttribute("text");
                ((IBaseItem)textBoxCommand).Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                // The ID comes from the "label" attribute.
                textBoxCommand.ID = itemNode.GetAttribute("label");
                // Only a case-insensitive "true" makes the box read-only; a missing attribute
                // reads as an empty string and leaves it writable.
                if (itemNode.GetAttribute("readOnly").Equals("true", StringComparison.CurrentCultureIgnoreCase))
                {
                    textBoxCommand.TextBox.ReadOnly = true;
                }
                else
                {
                    textBoxCommand.TextBox.ReadOnly = false;
                }
                try
                {
                    // An empty width keeps the default; a width that fails conversion is swallowed
                    // by the inner catch, so the rest of the parsing continues.
                    string textBoxWidth = itemNode.GetAttribute("width");
                    if (textBoxWidth.Length > 0)
                    {
                        int width = Convert.ToInt32(textBoxWidth);
                        textBoxCommand.ControlWidth = width;
                    }
                }
                catch
                { }
                // 对 Button 的 ScreenTip 初始化
                _Button.SetScreenTip(textBoxCommand, itemNode);
                // No description exists here, so the custom property goes to the local field and
                // CtrlAction stays null.
                textBoxCommand.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return textBoxCommand;
        }

        private void TextBox_EnabledChanged(object sender, EventArgs e)
        {
            // Both layout events reapply the theme-based height.
            this.TextBox.Height = this.MeasureHeight();
        }

        private void TextBox_LocationChanged(object sender, EventArgs e)
        {
            this.TextBox.Height = this.MeasureHeight();
        }

        private void _TextBox_TextChanged(object sender, EventArgs e)
        {
            bool hitValue = true;
            // Two characters back from the caret: e.g. typing at the end of "12" leaves
            // SelectionStart at 3 and gives 1; after a revert the caret is put there when it is
            // not negative.
            int caretPosition = this.TextBox.SelectionStart - 1;
            caretPosition--;
            // Only Double and Int types are checked; empty text fails both conversions, so
            // clearing the box restores the previous text.
            if (this.TextType == TextType.Double)
            {
                try
                {
                    Convert.ToDouble(this.Text);
                }
                catch
                {
                    hitValue = false;
                    // Assigning Text raises TextChanged again, so the restored text passes through
                    // this handler once more before the caret moves.
                    Text = m_beforeText;
                    if (caretPosition > -1)
                    {
                        this.TextBox.SelectionStart = caretPosition;
                    }
                }
            }
            else if (this.TextType == TextType.Int)
            {
                try
                {
                    Convert.ToInt32(this.Text);
                }
                catch
                {
                    hitValue = false;
                    Text = m_beforeText;
                    if (caretPosition > -1)
                    {
                        this.TextBox.SelectionStart = caretPosition;
                    }
                }
            }
            // Only accepted text becomes the new baseline and is passed on through TextChanged,
            // with the inner TextBox as sender.
            if (hitValue)
            {
                this.m_beforeText = this.Text;
                if (TextChanged != null)
                {
                    TextChanged(sender, e);
                }
            }
        }

        private void TextBox_Click(object sender, EventArgs e)
        {
            // A click runs the action only when the description is in design mode.
            if (m_xmlRibbonCommand != null && m_xmlRibbonCommand.IsDesigning && this.CtrlAction != null)
            {
                this.CtrlAction.Run();
            }
        }

        private void TextBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Runs the action when focus leaves unless LostFocusApply is off; exceptions from
                // the action are logged rather than thrown.
                if (this.CtrlAction != null && m_bLostFocusApply == true)
                {
                    this.CtrlAction.Run();
                    if (CtrlActionRun != null)
                    {
                        CtrlActionRun(this, e);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        private void textBox_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Saved before every key so TextChanged can revert to the text as it was before
                // this key.
                m_beforeText = this.Text;
                // Return runs the action at once, whatever LostFocusApply says.
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (this.CtrlAction != null)
                    {
                        this.CtrlAction.Run();
                        if (CtrlActionRun != null)
                        {
                            CtrlActionRun(this, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        #region IChangeItemByXml 成员

        void IChangeItemByXml.Remove()
        {
        }

        /// <summary>
        /// XML 命令参数
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonCommand; }
        }

        #endregion IChangeItemByXml 成员

        #region IRegisterTip 成员

        /// <summary>
        /// 注册提示软件
        /// </summary>
        /// <param name="ribbon"></param>
        public void RegisterScreenTip(Janus.Windows.Ribbon.Ribbon ribbon)
        {
            if (ribbon != null)
            {
                // Attaches the tip settings to the inner TextBox; a null ribbon is ignored.
                ribbon.SuperTipComponent.SetSuperTip(this.TextBox, this.SuperTipSettings);
            }
        }

        #endregion IRegisterTip 成员

        #region IChangeItemByXml 成员

        public void RefreshProperties()
        {
            try
            {
                // Each property is copied from the description only when it differs.
                if (base.Visible != ((XMLCommand)m_xmlRibbonCommand).Visible)
                {
                    base.Visible = ((XMLCommand)m_xmlRibbonCommand).Visible;
                }
                if (TextBox.Text != m_xmlRibbonCommand.Text)
                {
                    TextBox.Text = m_xmlRibbonCommand.Text;
                }
                if (ID != ((XMLCommandBase)m_xmlRibbonCommand).Key)
                {
                    ID = ((XMLCommandBase)m_xmlRibbonCommand).Key;
                }

                if (ReadOnly != m_xmlRibbonCommand.IsReadOnly)
                {
                    ReadOnly = m_xmlRibbonCommand.IsReadOnly;
                }
                // A positive width from the description that differs is applied; in every other
                // case the control's width is written back to the description.
                if (this.ControlWidth != m_xmlRibbonCommand.Width && m_xmlRibbonCommand.Width > 0)
                {
                    this.ControlWidth = m_xmlRibbonCommand.Width;
                }
                else
                {
                    m_xmlRibbonCommand.Width = this.ControlWidth;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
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
                // The interface visibility maps straight to the base command's Visible.
                base.Visible = value;
            }
        }

        #endregion IChangeItemByXml 成员
    }
}
