/*
 * A ribbon drop-down button that wraps the Janus DropDownCommand and keeps a description object,
 * m_xmlRibbonCommand, alongside the control. It is built either from a raw XmlElement through
 * FromXml, which starts from an empty description and reads attributes, or from a ready
 * XMLRibbonButtonDropdown, whose sub-commands become sub-items. RefreshProperties later copies
 * changed description values back onto the control. A click runs the current CtrlAction and then
 * raises CtrlActionRun, opening the list raises DropDown, and with AutoChangeAction on, choosing a
 * sub-button copies its images and action onto this button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.ComponentModel;
using SuperMap.Desktop.UI;
using Janus.Windows.Ribbon;
using SuperMap.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Janus.Windows.UI;

namespace SuperMap.Desktop
{
    internal class _ButtonDropdown : Janus.Windows.Ribbon.DropDownCommand, IUIItemBase, IButtonDropDown, IButton, IBaseItem, IChangeItemByXml
    {
        /// <summary>
        /// Wrapper collection over the sub-items, created in every constructor and exposed through
        /// Items.
        /// </summary>
        private _ButtonDropdownItemCollection m_items;
        /// <summary>
        /// Description object that the button reads from and writes Text, CustomProperty and
        /// CtrlAction into; every constructor assigns it, the XML constructor from its argument.
        /// </summary>
        private XMLRibbonButtonDropdown m_xmlRibbonCommand;
        private IBaseItem m_container = null;
        private bool m_autoChangeAction = false;
        /// <summary>
        /// Last value given to SelectedItem, kept even when it is not one of the sub-buttons.
        /// </summary>
        private Janus.Windows.Ribbon.CommandBase m_selectedItem = null;
        /// <summary>
        /// Set by FromXml from the index attribute; it stays 0 when that conversion throws.
        /// </summary>
        private int m_index = 0;
        private IRibbonTip m_tip = null;

        /// <summary>
        /// 自定义样式
        /// </summary>
        public DropDownButtonStyle DropDownStyle
        {
            get
            {
                // Only the Janus DropDown style reads back as DropDown, and every other Janus
                // style reads as DropDownButton; setting any value other than DropDown writes
                // DropDownButton.
                DropDownButtonStyle style = DropDownButtonStyle.DropDownButton;

                if (base.DropDownStyle == Janus.Windows.Ribbon.DropDownButtonStyle.DropDown)
                {
                    style = DropDownButtonStyle.DropDown;
                }

                return style;
            }
            set
            {
                if (value == DropDownButtonStyle.DropDown)
                {
                    base.DropDownStyle = Janus.Windows.Ribbon.DropDownButtonStyle.DropDown;
                }
                else
                {
                    base.DropDownStyle = Janus.Windows.Ribbon.DropDownButtonStyle.DropDownButton;
                }
            }
        }

        /// <summary>
        /// 设置容器中的控件类型
        /// </summary>
        public SizeStyle SizeStyle
        {
            get
            {
                // Converted by numeric value between the two enums in both directions.
                return (SizeStyle)base.SizeStyle;
            }
            set
            {
                base.SizeStyle = (Janus.Windows.Ribbon.CommandSizeMode)value;
            }
        }

        /// <summary>
        /// 设置容器中控件的显示效果
        /// </summary>
        public DisplayStyle DisplayStyle
        {
            get
            {
                return (DisplayStyle)base.Style;
            }
            set
            {
                base.Style = (Janus.Windows.Ribbon.CommandStyle)value;
            }
        }

        /// <summary>
        /// 设置按钮对象是否已被选择。
        /// </summary>
        public System.Windows.Forms.CheckState CheckState
        {
            get
            {
                // Only Checked and Unchecked come back; setting Indeterminate clears Checked, so
                // it reads back as Unchecked.
                System.Windows.Forms.CheckState checkState = System.Windows.Forms.CheckState.Checked;

                if (base.Checked == true)
                {
                    checkState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    checkState = System.Windows.Forms.CheckState.Unchecked;
                }

                return checkState;
            }
            set
            {
                if (value == System.Windows.Forms.CheckState.Checked)
                {
                    base.Checked = true;
                }
                else
                {
                    base.Checked = false;
                }
            }
        }

        /// <summary>
        /// 用户自定义的附加信息
        /// </summary>
        public string CustomProperty
        {
            get
            {
                // Stored only in the description object, not on the Janus command.
                return m_xmlRibbonCommand.CustomProperty;
            }
            set
            {
                m_xmlRibbonCommand.CustomProperty = value;
            }
        }

        /// <summary>
        /// 唯一标识
        /// </summary>
        public string ID
        {
            get
            {
                // ID is the Janus Key, which RefreshProperties resets from the description's Key
                // whenever the two differ.
                return base.Key;
            }
            set
            {
                base.Key = value;
            }
        }

        /// <summary>
        /// 获取或能设置按钮所依附的容器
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
        /// 自动更改幼Action
        /// </summary>
        internal bool AutoChangeAction
        {
            get
            {
                return m_autoChangeAction;
            }
            set
            {
                m_autoChangeAction = value;
            }
        }

        /// <summary>
        /// 获取显示表面的背景区域
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                // Converts the button's ribbon-relative bounds to screen coordinates and keeps the
                // size. For example, Bounds (10, 20, 40, 60) on a ribbon whose client origin is at
                // screen (300, 100) gives (310, 120, 40, 60). Without a ribbon the result is
                // Rectangle.Empty.
                Rectangle desktopBounds = Rectangle.Empty;

                if (this.Ribbon != null)
                {
                    Rectangle location = this.Bounds;
                    Point desktopLocal = this.Ribbon.PointToScreen(new Point(location.X, location.Y));
                    desktopBounds = new Rectangle(desktopLocal.X, desktopLocal.Y, location.Width, location.Height);
                }

                return desktopBounds;
            }
        }

        /// <summary>
        /// 执行此按钮时要执行的Action
        /// </summary>
        public ICtrlAction CtrlAction
        {
            get
            {
                return m_xmlRibbonCommand.CtrlAction;
            }
            set
            {
                m_xmlRibbonCommand.CtrlAction = value;

                // With no action to run, the button switches to DropDown style so a click opens
                // the list; setting a non-null action later does not switch it back.
                if (m_xmlRibbonCommand.CtrlAction == null)
                {
                    DropDownStyle = DropDownButtonStyle.DropDown;
                }
            }
        }

        /// <summary>
        /// 当前选择的下拉菜单按钮
        /// </summary>
        internal Janus.Windows.Ribbon.CommandBase SelectedItem
        {
            get
            {
                return m_selectedItem;
            }
            set
            {
                // The field is stored first whatever the value; images and action are copied below
                // only when AutoChangeAction is on and the value is a _Button that is already a
                // sub-item.
                m_selectedItem = value;

                // 如果AutoChangeAction为true就自动切换图标和Action
                if (this.AutoChangeAction && value is _Button && this.SubItems.Contains(value))
                {
                    // Only _Button sub-items carry an image and action to copy.
                    _Button button = value as _Button;

                    // A null image on the sub-button leaves this button's current image in place.
                    // The action is copied even when it is null, which through CtrlAction switches
                    // this button to DropDown style.
                    if (button.Image != null)
                    {
                        this.Image = button.Image;
                    }
                    if (button.LargeImage != null)
                    {
                        this.LargeImage = button.LargeImage;
                    }
                    this.CtrlAction = button.CtrlAction;
                }
            }
        }

        /// <summary>
        /// 按钮子项集合
        /// </summary>
        internal Janus.Windows.Ribbon.CommandCollection SubItems
        {
            get
            {
                // This is the Janus Commands collection itself, so changes made through it change
                // the list that is shown.
                return this.Commands;
            }
        }

        /// <summary>
        /// 按钮在界面中的顺序位置
        /// </summary>
        public int Index
        {
            get
            {
                return this.m_index;
            }
            set
            {
                this.m_index = value;
            }
        }

        /// <summary>
        /// 按钮的提示信息
        /// </summary>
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

        /// <summary>
        /// 获取或设置按钮的图片
        /// </summary>
        public System.Drawing.Bitmap Image
        {
            get
            {
                return base.Image as Bitmap;
            }
            set
            {
                base.Image = value;
            }
        }

        /// <summary>
        /// 获取或设置按钮的大图标
        /// </summary>
        public System.Drawing.Bitmap LargeImage
        {
            get
            {
                return base.LargeImage as Bitmap;
            }
            set
            {
                base.LargeImage = value;
            }
        }

        /// <summary>
        /// 获取或设置按钮的文本
        /// </summary>
        public string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The description's Label is updated too, so RefreshProperties does not restore an
                // older text.
                base.Text = value;
                m_xmlRibbonCommand.Label = value;
            }
        }

        internal _ButtonDropdown(string id)
        {
            // Starts from an empty description built with null arguments; images, label and the
            // rest come from later setters, as FromXml supplies them.
            m_xmlRibbonCommand = new XMLRibbonButtonDropdown(null, null);
            base.Key = id;
            this.DropDownStyle = DropDownButtonStyle.DropDownButton;
            m_items = new _ButtonDropdownItemCollection(this);

            // Both handlers are hooked in every constructor: Click runs the action, and
            // DropDownOpening forwards to the DropDown event.
            this.Click += new CommandEventHandler(ButtonDropdown_Click);
            this.DropDownOpening += new CommandCancelEventHandler(_ButtonDropdown_DropDownOpening);
        }

        /// <summary>
        /// 将按钮转为DropdDown按钮
        /// </summary>
        internal _ButtonDropdown()
        {
            // Same as the id constructor, except that Key is left unset.
            m_xmlRibbonCommand = new XMLRibbonButtonDropdown(null, null);
            this.DropDownStyle = DropDownButtonStyle.DropDownButton;
            m_items = new _ButtonDropdownItemCollection(this);

            this.Click += new CommandEventHandler(ButtonDropdown_Click);
            this.DropDownOpening += new CommandCancelEventHandler(_ButtonDropdown_DropDownOpening);
        }

        internal _ButtonDropdown(XMLRibbonButtonDropdown xmlRibbonCommand, IBaseItem container)
        {
            m_xmlRibbonCommand = xmlRibbonCommand;
            m_items = new _ButtonDropdownItemCollection(this);
            m_container = container;

            // Images are loaded into the description only when it names a file and holds no image
            // yet; the button then uses those same Bitmap objects, which Dispose relies on to
            // leave them alone.
            if (xmlRibbonCommand.ImageFile != string.Empty && xmlRibbonCommand.Image == null)
            {
                xmlRibbonCommand.LoadImage();
            }

            this.Image = xmlRibbonCommand.Image;

            if (!string.IsNullOrEmpty(xmlRibbonCommand.ImageFile) && xmlRibbonCommand.LargeImage == null)
            {
                xmlRibbonCommand.LoadLargeImage();
            }

            this.LargeImage = xmlRibbonCommand.LargeImage;

            // Size mode is taken from the description by numeric cast.
            this.SizeStyle = (SizeStyle)xmlRibbonCommand.SizeMode;
            base.Visible = xmlRibbonCommand.Visible;
            this.AutoChangeAction = xmlRibbonCommand.AutoChangeAction;
            // A drop-down whose container is itself a drop-down always uses DropDown style,
            // whatever the description says.
            if (container is IButtonDropDown)
            {
                this.DropDownStyle = DropDownButtonStyle.DropDown;
            }
            else
            {
                this.DropDownStyle = xmlRibbonCommand.DropdownButtonStyle;
            }
            base.Style = xmlRibbonCommand.Style;
            base.Key = xmlRibbonCommand.Key;
            // Setting Text writes the label back into the same description, which leaves that
            // description unchanged here.
            this.Text = xmlRibbonCommand.Label;

            // Sets the same MaxDropDownItems value of 30 that FromXml uses.
            base.MaxDropDownItems = 30;
            Janus.Windows.Ribbon.CommandBase ribbonCommand;
            // Each sub-description becomes a command with this button as its container, so a
            // nested drop-down built this way gets DropDown style from the check above.
            foreach (XMLRibbonCommand subXMLRibbonCommand in xmlRibbonCommand.Items)
            {
                ribbonCommand = _RibbonGroup.BuildCommand(subXMLRibbonCommand, this);
                (this.Items as _ButtonDropdownItemCollection).Add(ribbonCommand);
            }

            this.Click += new CommandEventHandler(ButtonDropdown_Click);
            this.DropDownOpening += new CommandCancelEventHandler(_ButtonDropdown_DropDownOpening);


            // BuildCtrlAction and the screen tip are applied last, once the sub-items and handlers
            // are in place.
            xmlRibbonCommand.BuildCtrlAction(this);
            _Button.SetScreenTip(this, m_xmlRibbonCommand);
        }

        /// <summary>
        /// Returns null only if the id constructor throws; any later failure is logged and the
        /// partly configured button is still returned.
        /// </summary>
        internal static _ButtonDropdown FromXml(System.Xml.XmlElement itemNode)
        {
            _ButtonDropdown buttonDropdown = null;

            try
            {
                buttonDropdown = new _ButtonDropdown(itemNode.GetAttribute("id"));

                try
                {
                    // An index attribute that fails to convert leaves Index at 0.
                    buttonDropdown.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));
                }
                catch
                {
                }

                buttonDropdown.MaxDropDownItems = 30;

                // Label, size, images, check state, action switching, drop-down style and command
                // style come from SetDropdownAttribution; id and label are then set once more
                // below.
                SetDropdownAttribution(buttonDropdown, itemNode);
                string description = itemNode.GetAttribute("description");
                // GetAttribute gives an empty string for a missing attribute, so no description is
                // set in that case. An attribute text a\nb, with a literal backslash and n,
                // becomes a, a real line break, and b.
                if (description != "")
                {
                    // 这个操作是为了能在界面上显示换行。因为直接赋值的话，会显示\r\n的字符串
                    description = description.Replace("\\r", "\r");
                    description = description.Replace("\\n", "\n");
                    buttonDropdown.Description = description;
                }

                buttonDropdown.ID = itemNode.GetAttribute("id");
                buttonDropdown.Text = itemNode.GetAttribute("label");
                //控件悬停提示
                _Button.SetScreenTip(buttonDropdown, itemNode);
                // CustomProperty goes into the empty description created by the id constructor.
                buttonDropdown.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return buttonDropdown;
        }


        void _ButtonDropdown_DropDownOpening(object sender, Janus.Windows.Ribbon.CommandCancelEventArgs e)
        {
            // Nothing happens when the button is disabled or DropDown has no subscribers, and in
            // that case an empty list is not cancelled here.
            if (this.Enabled && this.DropDown != null)
            {
                // An empty list is cancelled before the subscribers run, and they receive these
                // same arguments, so they see Cancel already set to true and can change it.
                if (this.Commands.Count == 0)
                {
                    e.Cancel = true;
                }
                //进行事件的触发
                this.DropDown.Invoke(this, e);
            }
        }

        private void ButtonDropdown_Click(object sender, Janus.Windows.Ribbon.CommandEventArgs e)
        {
            try
            {
                // Clicks with no action do nothing. CtrlActionRun is raised only after Run returns
                // normally; an exception from either is written to the application output as its
                // stack trace and is not rethrown.
                if (this.CtrlAction != null)
                {
                    this.CtrlAction.Run();

                    if (this.CtrlActionRun != null)
                    {
                        this.CtrlActionRun(this, e);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }


        /// <summary>
        /// 外观发生改变
        /// </summary>
        /// <param name="style"></param>
        public void OnChangeThemeStyle(ThemeStyle style)
        {
            try
            {
                // A null style or panel style leaves the current look; a null inner style or font
                // throws before anything is set, and the exception is swallowed.
                if (style == null || style.PanelStyle == null)
                {
                    return;
                }

                UIInnerThemeStyle theme = style.PanelStyle.InnerAreaStyle;

                // Only the bold, italic, strikeout and underline flags and the text colour are
                // copied, to both the label and the description styles; font family and size stay
                // as they were.
                base.ForegroundStyle.FontBold = theme.Font.Bold;
                base.ForegroundStyle.FontItalic = theme.Font.Italic;
                base.ForegroundStyle.FontStrikeout = theme.Font.Strikeout;
                base.ForegroundStyle.FontUnderline = theme.Font.Underline;
                base.ForegroundStyle.ForeColor = theme.ForeColor;

                base.DescriptionForegroundStyle.FontBold = theme.Font.Bold;
                base.DescriptionForegroundStyle.FontItalic = theme.Font.Italic;
                base.DescriptionForegroundStyle.FontStrikeout = theme.Font.Strikeout;
                base.DescriptionForegroundStyle.FontUnderline = theme.Font.Underline;
                base.DescriptionForegroundStyle.ForeColor = theme.ForeColor;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 清除显示资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The button releases its own images on dispose, except those held by its description,
            // so other images handed to it must not be shared with other controls.
            if (this.Image != null)
            {
                // Images that are the description's own objects are only detached, not disposed,
                // since the description keeps them and RefreshProperties reloads only when its
                // image is null.
                if (this.Image != m_xmlRibbonCommand.Image)
                {
                    (this.Image as System.Drawing.Image).Dispose();
                }
                this.Image = null;
            }

            if (base.LargeImage != null)
            {
                if (base.LargeImage != m_xmlRibbonCommand.LargeImage)
                {
                    base.LargeImage.Dispose();
                }
                base.LargeImage = null;
            }

            if (base.SuperTipSettings != null)
            {
                // The screen tip image is disposed whenever one is present.
                if (base.SuperTipSettings.Image != null)
                {
                    base.SuperTipSettings.Image.Dispose();
                    base.SuperTipSettings.Image = null;
                }
            }

            // Base disposal runs after the images have been released and cleared.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置DropDwon按钮的属性
        /// </summary>
        /// <param name="btnDropdown"></param>
        /// <param name="itemNode"></param>
        private static void SetDropdownAttribution(_ButtonDropdown btnDropdown, XmlElement itemNode)
        {
            // Any exception is logged and stops the remaining settings, leaving the earlier ones
            // in place.
            try
            {
                btnDropdown.Text = itemNode.GetAttribute("label");
                // Size is Large only for the value large, compared ignoring case; anything else,
                // including a missing attribute, gives Regular.
                if (itemNode.GetAttribute("size").Equals("large", StringComparison.CurrentCultureIgnoreCase))
                {
                    btnDropdown.SizeStyle = SizeStyle.Large;
                }
                else
                {
                    btnDropdown.SizeStyle = SizeStyle.Regular;
                }

                // These images are set on the button only, not on the description, so Dispose
                // frees them.
                string imageFileName = itemNode.GetAttribute("image");
                btnDropdown.Image = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(imageFileName);

                // The large image path inserts .large before the extension: icons/open.png becomes
                // icons/open.large.png.
                string largeImageFileName = Path.ChangeExtension(imageFileName, ".large" + Path.GetExtension(imageFileName));
                btnDropdown.LargeImage = global::SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(largeImageFileName);

                // The value true, ignoring case, checks the button and any other value unchecks
                // it; autoChangeAction follows the same true-or-not rule.
                if (itemNode.GetAttribute("checkState").Equals("true", StringComparison.CurrentCultureIgnoreCase))
                {
                    btnDropdown.CheckState = System.Windows.Forms.CheckState.Checked;
                }
                else
                {
                    btnDropdown.CheckState = System.Windows.Forms.CheckState.Unchecked;
                }

                if (itemNode.GetAttribute("autoChangeAction").Equals("true", StringComparison.CurrentCultureIgnoreCase))
                {
                    btnDropdown.AutoChangeAction = true;
                }
                else
                {
                    btnDropdown.AutoChangeAction = false;
                }
                // Only dropDown, ignoring case, selects DropDown; anything else, including a
                // missing attribute, gives DropDownButton.
                if (itemNode.GetAttribute("dropDownStyle").Equals("dropDown", StringComparison.CurrentCultureIgnoreCase))
                {
                    btnDropdown.DropDownStyle = DropDownButtonStyle.DropDown;
                }
                else
                {
                    btnDropdown.DropDownStyle = DropDownButtonStyle.DropDownButton;
                }

                // ToLower uses the current culture; text and image select those styles, and
                // anything else, including an empty value, gives ImageAndText.
                switch (itemNode.GetAttribute("style").ToLower())
                {
                    case "text":
                        btnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.Text;
                        break;
                    case "image":
                        btnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.Image;
                        break;
                    default:
                        btnDropdown.Style = Janus.Windows.Ribbon.CommandStyle.ImageAndText;
                        break;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #region IButtonDropDown 成员

        /// <summary>
        /// Raised by a click after CtrlAction.Run returns normally.
        /// </summary>
        public event EventHandler CtrlActionRun;

        /// <summary>
        /// Raised while the list is opening, with the opening event's cancel arguments.
        /// </summary>
        public event EventHandler DropDown;

        #endregion
        #region IChangeItemByXml 成员

        //只有菜单使用删除IChangeItemByXml.Remove
        void IChangeItemByXml.Remove()
        {
        }

        #endregion

        #region IXMLElement 成员

        /// <summary>
        /// Exposes the description object itself.
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get
            {
                return m_xmlRibbonCommand;
            }
        }

        #endregion

        #region IUIItemBase 成员

        /// <summary>
        /// Copies each description value that differs onto the control: key, drop-down style, check
        /// state, label, visibility, images, command style and size. An exception is logged and
        /// skips the steps after it.
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                // 获取ID
                if (base.Key != m_xmlRibbonCommand.Key)
                {
                    base.Key = m_xmlRibbonCommand.Key;
                }
                // 设置按钮的样式
                if (this.DropDownStyle != m_xmlRibbonCommand.DropdownButtonStyle)
                {
                    this.DropDownStyle = m_xmlRibbonCommand.DropdownButtonStyle;
                }
                
                // 设置按钮的选择状态
                if (this.CheckState != m_xmlRibbonCommand.CheckState)
                {
                    this.CheckState = m_xmlRibbonCommand.CheckState;
                }
                // 设置按钮的文本
                if (this.Text != m_xmlRibbonCommand.Label)
                {
                    this.Text = m_xmlRibbonCommand.Label;
                }
                // 获取可见性
                if (base.Visible != m_xmlRibbonCommand.Visible)
                {
                    base.Visible = m_xmlRibbonCommand.Visible;
                }
                
                // 设置按钮由字符编码对应得图片
                if (m_xmlRibbonCommand.ImageFile != string.Empty && m_xmlRibbonCommand.Image == null)
                {
                    // Images are pushed to the button only when the description has to load them
                    // now; if the description already holds an image, the button's current image
                    // is left as it is.
                    m_xmlRibbonCommand.LoadImage();

                    this.Image = m_xmlRibbonCommand.Image;
                }
                // 设置按钮的大图片
                if (!string.IsNullOrEmpty(m_xmlRibbonCommand.ImageFile) && m_xmlRibbonCommand.LargeImage == null)
                {
                    m_xmlRibbonCommand.LoadLargeImage();

                    this.LargeImage = m_xmlRibbonCommand.LargeImage;
                }

                // 设置按钮的样式
                if (base.Style != m_xmlRibbonCommand.Style)
                {
                    base.Style = m_xmlRibbonCommand.Style;
                }

                // 设置按钮的样式
                if (this.SizeStyle != (SizeStyle)m_xmlRibbonCommand.SizeMode)
                {
                    this.SizeStyle = (SizeStyle)m_xmlRibbonCommand.SizeMode;
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region IButtonDropdown 成员
        /// <summary>
        /// DropdDown按钮的子项集合
        /// </summary>
        public IButtonDropdownItemCollection Items
        {
            // The XML constructor reaches this same collection through this property, with a cast
            // back to _ButtonDropdownItemCollection.
            get
            {
                return m_items;
            }
        }

        #endregion

        #region IBaseItem 成员


        /// <summary>
        /// Explicit IBaseItem member that maps straight to the Janus Visible flag.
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

        #endregion
    }


}
