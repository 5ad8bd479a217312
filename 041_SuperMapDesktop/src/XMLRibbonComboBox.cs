/*
 * Builds a status-bar combo box command on Janus controls. MyComboBoxStatusBar is the visible
 * UIComboBox: it restyles itself from the current theme when created and on each CommonToolkit
 * theme change, and it records whether its last drop attempt found any items. _ComboBoxStatusBar
 * wraps it as a command, built either from an XMLRibbonComboBox or, through FromXml, from an
 * XmlElement, and it wires handlers by combo style. In DropDown style, typed text is checked
 * against TextType and CtrlAction runs on Enter or on a selection change. In DropDownList style,
 * the selection is cleared while the list is open and restored if nothing is picked, and
 * m_isSetText keeps programmatic changes from running the action.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.Ribbon;
using Janus.Windows.GridEX;

namespace SuperMap.Desktop
{
    internal class MyComboBoxStatusBar : Janus.Windows.EditControls.UIComboBox
    {
        /// <summary>
        /// True when the last DropListControl call opened the list, and false when that call found
        /// no items. It starts as true. _ComboBoxStatusBar.m_comboBox_Click reads it to raise
        /// DropDown itself when the list could not open.
        /// </summary>
        bool m_dropList;
        public MyComboBoxStatusBar()
        {
            this.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.m_dropList = true;

            // With no current theme, the control keeps the Office2007 visual style and its default
            // colors until a theme change event arrives.
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.ChangeThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            }

            // The static event holds a reference to this control until Dispose removes the
            // handler.
            CommonToolkit.ThemeStyleChangedEvent += new SuperMap.Desktop.UI.ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        #region 样式刷新

        private void _Toolkit_ThemeStyleChangedEvent(object sender, SuperMap.Desktop.UI.ThemeStyleChangedEventArgs args)
        {
            this.ChangeThemeStyle(args.ThemeStyle);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            CommonToolkit.ThemeStyleChangedEvent -= new SuperMap.Desktop.UI.ThemeStyleChangedEventHandler(_Toolkit_ThemeStyleChangedEvent);
        }

        /// <summary>
        /// The Office color and the first fore color come from the themeStyle argument, but the
        /// font and the inner-area colors are read from
        /// CommonToolkit.ThemeStyleWrap.CurrentThemeStyle. A Custom inner area supplies both Font
        /// and ForeColor. Any other inner-area type falls back to the dialog font and ControlText,
        /// and ControlSuffStyle also swaps the custom Office color for the panel's MainColor.
        /// </summary>
        protected void ChangeThemeStyle(SuperMap.Desktop.UI.ThemeStyle themeStyle)
        {
            this.OfficeColorScheme = Janus.Windows.UI.OfficeColorScheme.Custom;
            this.OfficeCustomColor = themeStyle.PanelStyle.ControlRenderer.RenderColor;
            this.ForeColor = themeStyle.RibbonStyle.ForeColorDark;

            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null && CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle != null)
            {
                if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == SuperMap.Desktop.UI.InnerAreaStyleType.Custom)
                {
                    this.Font = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyle.Font;
                    this.ForeColor = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyle.ForeColor;
                }
                else
                {
                    this.Font = SystemFonts.DialogFont;
                    this.ForeColor = SystemColors.ControlText;

                    if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.PanelStyle.InnerAreaStyleType == SuperMap.Desktop.UI.InnerAreaStyleType.ControlSuffStyle)
                    {
                        this.OfficeCustomColor = themeStyle.PanelStyle.MainColor;
                    }
                }
            }
            else
            {
                this.Font = SystemFonts.DialogFont;
                this.ForeColor = SystemColors.ControlText;
            }
        }

        #endregion

        internal bool DropList
        {
            get
            {
                return this.m_dropList;
            }
        }

        /// <summary>
        /// When the list is empty, the base call is skipped so no empty drop-down opens, and
        /// m_dropList records that the attempt failed.
        /// </summary>
        protected override void DropListControl(bool setCapture)
        {
            if (this.Items.Count > 0)
            {
                base.DropListControl(setCapture);
                this.m_dropList = true;
            }
            else
            {
                this.m_dropList = false;
            }
        }
    }
    /// <summary>
    /// Command wrapper for MyComboBoxStatusBar. Its CustomProperty and CtrlAction live on
    /// m_xmlRibbonCommand when one was given, and in the local fields when it was not.
    /// </summary>
    internal class _ComboBoxStatusBar : ContainerControlCommand, IComboBox, IBaseItem, IChangeItemByXml, IRegisterTip
    {
        #region 字段

        /// <summary>
        /// Used when the XML description gives a width of zero or less. For example, Width 0 gives
        /// 120.
        /// </summary>
        private const int DefaultComboBoxWidth = 120;
        private XMLRibbonComboBox m_xmlRibbonCommand;
        private MyComboBoxStatusBar m_comboBox;
        /// <summary>
        /// The selection saved by m_comboBox_DroppingDown, which m_comboBox_Closed puts back if the
        /// user closes the list without choosing.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBoxItem m_item;
        /// <summary>
        /// The last text that passed the TextType check, or the text as it stood at the last key
        /// press. m_comboBox_TextChanged restores it when new text fails to parse.
        /// </summary>
        private string m_beforeText;
        private _ComboBoxItemCollectionStatusBar m_comboBoxItemCollection;
        /// <summary>
        /// Set only around programmatic text or selection changes. baseItem_Click and
        /// m_comboBox_SelectedValueChanged skip the action while it is true.
        /// </summary>
        private bool m_isSetText;
        private TextType m_textType;//表示该combobox中值的类型
        private IRibbonTip m_tip;//tip工具栏提示对象
        private bool m_canMinusValue;//是否能为负数
        /// <summary>
        /// Written only when focus is lost in Double mode, and shown unrounded when focus returns.
        /// </summary>
        private double m_doubleValue;//表示该控件中的值
        private int m_index;                //combobox放在菜单中的位置
        private IBaseItem m_container;          //逻辑控件的放置容器
        private string m_customProperty;
        private ICtrlAction m_ctrlAction;
        #endregion

        #region 属性

        /// <summary>
        /// Comboobx中子项的集合
        /// </summary>
        public IComboBoxItemCollection Items
        {
            get
            {
                return this.m_comboBoxItemCollection;
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.ComboBox.SelectedIndex;
            }
            set
            {
                this.ComboBox.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Converts Bounds from Ribbon coordinates to screen coordinates, or returns
        /// Rectangle.Empty without a Ribbon. For example, Bounds (10, 4, 120, 22) on a ribbon whose
        /// origin is at screen (200, 300) gives (210, 304, 120, 22).
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                Rectangle rect = System.Drawing.Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    Rectangle controlBounds = this.Bounds;
                    Point point = this.Ribbon.PointToScreen(new Point(controlBounds.X, controlBounds.Y));
                    rect = new Rectangle(point.X, point.Y, controlBounds.Width, controlBounds.Height);
                }
                return rect;
            }
        }

        public IComboBoxItem SelectedItem
        {
            // Each call builds a new _ComboBoxItem copied from the Janus item. Name is null when
            // the item's Value is not a string. The getter returns null when nothing is selected
            // or when copying throws; the exception is logged.
            get
            {
                _ComboBoxItem item = null;
                try
                {
                    if (this.ComboBox.SelectedItem != null)
                    {
                        item = new _ComboBoxItem();
                        item.Image = this.ComboBox.SelectedItem.Image as System.Drawing.Bitmap;
                        item.Text = this.ComboBox.SelectedItem.Text;
                        item.Name = this.ComboBox.SelectedItem.Value as string;
                        return item;
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
                return item;
            }
            set
            {
                // Matches by Text and selects the first item whose text matches. With no match the
                // selection is left as it was. A null value makes value.Text throw, and that
                // exception is caught and logged here.
                try
                {
                    foreach (Janus.Windows.EditControls.UIComboBoxItem item in this.ComboBox.Items)
                    {
                        if (item.Text.Equals(value.Text))
                        {
                            this.ComboBox.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch (Exception exception)
                {
                    Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
                }
            }
        }

        public string CustomProperty
        {
            get
            {
                // Reads from the XML command when there is one, so the value is shared with that
                // description.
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

        public string SelectedText
        {
            get
            {
                return this.ComboBox.Text;
            }
            set
            {
                // The flag brackets the assignment so that selection handlers raised by the new
                // text do not run CtrlAction.
                this.m_isSetText = true;
                this.ComboBox.Text = value;
                this.m_isSetText = false;
            }
        }

        public string ID
        {
            get
            {
                return this.Key;
            }
        }

        public ICtrlAction CtrlAction
        {
            get
            {
                return m_xmlRibbonCommand != null ? m_xmlRibbonCommand.CtrlAction : m_ctrlAction;
            }
            set
            {
                if (m_xmlRibbonCommand != null)
                {
                    m_xmlRibbonCommand.CtrlAction = value;
                }
                else
                {
                    m_ctrlAction = value;
                }
            }
        }

        /// <summary>
        /// 表示该combobox中值的类型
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

        /// <summary>
        /// 工具栏提示类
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
        /// 是否能为负数
        /// </summary>
        public bool CanMinusValue
        {
            get
            {
                return this.m_canMinusValue;
            }
            set
            {
                this.m_canMinusValue = value;
            }
        }

        /// <summary>
        /// 表示该控件中的值
        /// </summary>
        public double DoubleValue
        {
            get
            {
                return this.m_doubleValue;
            }
            set
            {
                this.m_doubleValue = value;
            }
        }

        /// <summary>
        /// control的类型
        /// </summary>
        public ComboBoxDropDownStyle DropDownStyle
        {
            get
            {
                // Any style other than DropDownList is reported as DropDown.
                ComboBoxDropDownStyle type = ComboBoxDropDownStyle.DropDown;
                if (m_comboBox.ComboStyle == ComboStyle.DropDownList)
                {
                    type = ComboBoxDropDownStyle.DropDownList;
                }
                return type;
            }
            set
            {
                // An unchanged value does nothing, which prevents the same handlers from being
                // attached twice.
                if (value != this.DropDownStyle)
                {
                    // All five style-specific handlers are removed first. Removing one that was
                    // never attached has no effect. Then only the new style's set is attached,
                    // matching the wiring done in the constructors.
                    this.m_comboBox.KeyDown -= new KeyEventHandler(ComboBox_KeyDown);
                    this.m_comboBox.SelectedValueChanged -= new EventHandler(m_comboBox_SelectedValueChanged);
                    this.m_comboBox.TextChanged -= new EventHandler(m_comboBox_TextChanged);

                    this.m_comboBox.DroppingDown -= new System.ComponentModel.CancelEventHandler(m_comboBox_DroppingDown);
                    this.m_comboBox.Closed -= new EventHandler(m_comboBox_Closed);

                    if (value == ComboBoxDropDownStyle.DropDown)
                    {
                        this.m_comboBox.ComboStyle = ComboStyle.DropDown;
                        this.m_comboBox.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
                        this.m_comboBox.SelectedValueChanged += new EventHandler(m_comboBox_SelectedValueChanged);
                        this.m_comboBox.TextChanged += new EventHandler(m_comboBox_TextChanged);
                    }
                    else
                    {
                        this.m_comboBox.ComboStyle = ComboStyle.DropDownList;
                        this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(m_comboBox_DroppingDown);
                        this.m_comboBox.Closed += new EventHandler(m_comboBox_Closed);
                    }
                }
            }
        }

        internal MyComboBoxStatusBar ComboBox
        {
            get
            {
                return this.m_comboBox;
            }
        }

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

        internal int Width
        {
            get
            {
                return this.ComboBox.Width;
            }
            set
            {
                this.ComboBox.Width = value;
            }
        }
        #endregion

        #region 构造函数

        internal _ComboBoxStatusBar(XMLRibbonComboBox xmlRibbonCommand)
        {
            //通过xml文件获取对应属性
            m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_comboBox = new MyComboBoxStatusBar();
            // Identity and visibility come from the XML description; width falls back to
            // DefaultComboBoxWidth.
            this.Key = m_xmlRibbonCommand.Key;

            this.Width = xmlRibbonCommand.Width > 0 ? xmlRibbonCommand.Width : DefaultComboBoxWidth;
            this.Control = this.m_comboBox;
            this.Visible = xmlRibbonCommand.Visible;
            this.m_textType = TextType.String;
            if (m_xmlRibbonCommand.DropDownStyle == ComboBoxDropDownStyle.DropDown)
            {
                this.ComboBox.ComboStyle = ComboStyle.DropDown;
            }
            else
            {
                this.ComboBox.ComboStyle = ComboStyle.DropDownList;
            }

            // These handlers apply in both styles. SelectedItemChanged goes straight to
            // baseItem_Click, which decides whether the action runs.
            this.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.m_comboBox.Click += new EventHandler(m_comboBox_Click);
            this.m_comboBox.GotFocus += new EventHandler(m_comboBox_GotFocus);
            this.m_comboBox.LostFocus += new EventHandler(m_comboBox_LostFocus);
            this.m_comboBox.SelectedItemChanged += new EventHandler(baseItem_Click);
            // DropDown style validates typed text and reacts to Enter. DropDownList style only
            // saves and restores the selection around the drop-down.
            if (this.ComboBox.ComboStyle == ComboStyle.DropDown)
            {
                this.m_comboBox.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
                this.m_comboBox.SelectedValueChanged += new EventHandler(m_comboBox_SelectedValueChanged);
                this.m_comboBox.TextChanged += new EventHandler(m_comboBox_TextChanged);
            }
            else
            {
                this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(m_comboBox_DroppingDown);
                this.m_comboBox.Closed += new EventHandler(m_comboBox_Closed);
            }

            // The collection must exist before the loop, because Items returns this field.
            this.m_comboBoxItemCollection = new _ComboBoxItemCollectionStatusBar(this);
            for (int i = 0; i < xmlRibbonCommand.Items.Count; i++)
            {
                XMLRibbonComboBoxItem item = xmlRibbonCommand.Items[i];
                _ComboBoxItem comboboxItem = new _ComboBoxItem(this.Items as _ComboBoxItemCollection);
                comboboxItem.Text = item.Text;
                comboboxItem.Image = item.Image;
                this.Items.Add(comboboxItem);
                // Sets the Name on the entry just added, reached through the collection as its
                // last index.
                this.Items[this.Items.Count - 1].Name = item.Name;
            }

            XMLStatusBar statusbar = this.m_xmlRibbonCommand.Parent as XMLStatusBar;

            // Requires the XML command's Parent to be an XMLStatusBar, whose AssociatedForm is
            // passed when the action is built.
            this.m_xmlRibbonCommand.BuildCtrlAction(this, statusbar.AssociatedForm);
        }



        /// <summary>
        /// 通过XmlNode配置代码
        /// </summary>
        internal static _ComboBoxStatusBar FromXml(XmlElement itemNode)
        {
            _ComboBoxStatusBar comboBox = null;
            try
            {
                ComboStyle type = ComboStyle.DropDown;
                // Compared without regard to case. Only "dropdown" gives DropDown; any other
                // value, including a missing attribute, gives DropDownList.
                string dropDownStyle = itemNode.GetAttribute("dropDownStyle").ToLower();
                if (dropDownStyle.Equals("dropDown".ToLower()))
                {
                    type = ComboStyle.DropDown;
                }
                else
                {
                    type = ComboStyle.DropDownList;
                }
                comboBox = new _ComboBoxStatusBar(type, itemNode.GetAttribute("id"));
                comboBox.Index = SuperMap.Desktop.UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));

                for (int i = 0; i < itemNode.ChildNodes.Count; i++)
                {
                    XmlElement subItmeXml = itemNode.ChildNodes[i] as XmlElement;
                    // Only element children are used. A missing visible attribute counts as
                    // visible, so only an explicit "false" skips a child.
                    if (subItmeXml != null && subItmeXml.GetAttribute("visible") != "false")
                    {
                        AddComboBoxSubItem(comboBox, subItmeXml);
                    }
                }

                try
                {
                    string strWidth = itemNode.GetAttribute("width");
                    // A missing or non-numeric width makes Convert.ToInt32 throw. The empty catch
                    // then leaves ControlWidth unchanged.
                    int width = Convert.ToInt32(strWidth);
                    comboBox.ControlWidth = width;
                }
                catch
                {
                }
                _Button.SetScreenTip(comboBox, itemNode);
                comboBox.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return comboBox;
        }

        /// <summary>
        /// m_xmlRibbonCommand is never assigned here, so on this path CustomProperty and CtrlAction
        /// use the local fields and XMLElements returns null.
        /// </summary>
        internal _ComboBoxStatusBar(ComboStyle comboStyle, string id)
        {
            this.m_comboBox = new MyComboBoxStatusBar();
            this.Key = id;
            // Starts 48 pixels wide. FromXml replaces this through ControlWidth when the XML gives
            // a valid width.
            this.m_comboBox.Width = 48;
            this.Control = this.m_comboBox;
            this.m_textType = TextType.String;
            this.ComboBox.ComboStyle = comboStyle;

            this.ComboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.m_comboBox.Click += new EventHandler(m_comboBox_Click);
            this.m_comboBox.GotFocus += new EventHandler(m_comboBox_GotFocus);
            this.m_comboBox.LostFocus += new EventHandler(m_comboBox_LostFocus);
            this.m_comboBox.SelectedItemChanged += new EventHandler(baseItem_Click);
            if (comboStyle == Janus.Windows.EditControls.ComboStyle.DropDown)
            {
                this.m_comboBox.KeyDown += new KeyEventHandler(ComboBox_KeyDown);
                this.m_comboBox.SelectedValueChanged += new EventHandler(m_comboBox_SelectedValueChanged);
                this.m_comboBox.TextChanged += new EventHandler(m_comboBox_TextChanged);
            }
            else
            {
                this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(m_comboBox_DroppingDown);
                this.m_comboBox.Closed += new EventHandler(m_comboBox_Closed);
            }
            this.m_comboBoxItemCollection = new _ComboBoxItemCollectionStatusBar(this);
            _Button.SetScreenTip(this, this.m_xmlRibbonCommand);
        }
        #endregion
        /// <summary>
        /// Releases the unmanaged resources used by the combo box command and optionally
        /// releases the managed resources. 
        /// </summary>
        /// 
        /// <param name="disposing">true to release both managed and
        /// unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Both images are disposed and cleared whatever the disposing flag is, and before the
            // base class releases the command.
            if (this.Image != null)
            {
                this.Image.Dispose();
                this.Image = null;
            }
            if (this.SuperTipSettings != null && this.SuperTipSettings.Image != null)
            {
                this.SuperTipSettings.Image.Dispose();
                this.SuperTipSettings.Image = null;
            }
            base.Dispose(disposing);
        }


        #region event

        /// <summary>
        /// 获得焦点
        /// </summary>
        private void m_comboBox_GotFocus(object sender, EventArgs e)
        {
            // While editing, the full stored value is shown, without the rounding applied when
            // focus is lost.
            if (this.TextType == TextType.Double)
            {
                this.ComboBox.Text = this.DoubleValue.ToString();
            }
        }

        /// <summary>
        /// 失去焦点
        /// </summary>
        private void m_comboBox_LostFocus(object sender, EventArgs e)
        {
            if (this.TextType == TextType.Double)
            {
                // Keeps the full parsed value but displays it rounded. For example, "3.14159" with
                // DecimalPlaces 2 stores 3.14159 and shows "3.14".
                this.DoubleValue = double.Parse(this.ComboBox.Text);
                this.ComboBox.Text = Math.Round(this.DoubleValue, GlobalParameters.DecimalPlaces).ToString();
            }
        }

        private void m_comboBox_TextChanged(object sender, EventArgs e)
        {
            bool isValid = true;
            if (this.TextType == TextType.Double)
            {
                // Parsing uses Convert with the current culture. Empty text throws a
                // FormatException, so clearing the box reverts it to the last valid text.
                try
                {
                    double value = Convert.ToDouble(this.ComboBox.Text);
                }
                catch
                {
                    this.ComboBox.Text = this.m_beforeText;
                    isValid = false;
                }
            }
            else if (this.TextType == TextType.Int)
            {
                try
                {
                    int value = Convert.ToInt32(this.ComboBox.Text);
                }
                catch
                {
                    this.ComboBox.Text = this.m_beforeText;
                    isValid = false;
                }
            }
            // The public TextChanged event fires only for text that passed the check, and only
            // then does that text become the new baseline.
            if (isValid)
            {
                this.m_beforeText = this.ComboBox.Text;
                if (this.TextChanged != null)
                {
                    this.TextChanged(sender, e);
                }
            }
        }

        private void m_comboBox_Closed(object sender, EventArgs e)
        {
            // A null SelectedItem here means the list closed without a choice, so the item saved
            // when it opened is put back. The flag stops baseItem_Click from running the action
            // for this restore.
            if (this.m_comboBox.SelectedItem == null)
            {
                this.m_isSetText = true;
                this.m_comboBox.SelectedItem = this.m_item;
                this.m_isSetText = false;
            }
        }

        private void m_comboBox_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.m_item = this.m_comboBox.SelectedItem;
            // Clearing the selection fires SelectedItemChanged, but baseItem_Click needs a
            // selected item in DropDownList style, so the action does not run.
            this.m_comboBox.SelectedItem = null;
        }

        private void m_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // While the control has focus, the action waits for Enter in ComboBox_KeyDown. Only
            // changes made without focus, and not made by code, run it from here.
            if (!this.m_comboBox.Focused && !this.m_isSetText)
            {
                baseItem_Click(sender, e);
            }
        }

        private void m_comboBox_Click(object sender, EventArgs e)
        {
            // If the last drop attempt found no items, DropDown is raised on click anyway, so
            // subscribers still see the request.
            if (!this.m_comboBox.DropList)
            {
                ComboBox_DropDown(sender, e);
            }
            if (this.m_xmlRibbonCommand != null)
            {
                // In design mode, a click alone runs the action.
                if (this.m_xmlRibbonCommand.IsDesigning && this.CtrlAction != null)
                {
                    this.CtrlAction.Run();
                }
            }
        }

        private void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter runs the action first and then raises CtrlActionRun, and only when an
                // action exists.
                if (e.KeyCode == Keys.Enter)
                {
                    if (this.CtrlAction != null)
                    {
                        this.CtrlAction.Run();
                        if (this.CtrlActionRun != null)
                        {
                            this.CtrlActionRun(this, e);
                        }
                    }
                }
                // Every key press records the text as it stands at that moment, and
                // m_comboBox_TextChanged reverts to it.
                this.m_beforeText = this.ComboBox.Text;
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        private void ComboBox_DropDown(object sender, EventArgs e)
        {
            if (this.DropDown != null)
            {
                this.DropDown(sender, e);
            }
        }

        /// <summary>
        /// Runs the action for every change in DropDown style. In DropDownList style it runs only
        /// when an item is selected, and it never runs during a programmatic change. Any exception
        /// from the action is logged rather than thrown.
        /// </summary>
        private void baseItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CtrlAction != null && !this.m_isSetText)
                {
                    if (this.ComboBox.ComboStyle == Janus.Windows.EditControls.ComboStyle.DropDown || this.SelectedItem != null)
                    {
                        this.CtrlAction.Run();
                        if (this.CtrlActionRun != null)
                        {
                            this.CtrlActionRun(this, e);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Each child element becomes one item: text from label, a bitmap loaded from the image
        /// path, and Name from name. If a child fails, the error is logged and that item is
        /// skipped, and the other children are still added.
        /// </summary>
        private static void AddComboBoxSubItem(_ComboBoxStatusBar comboBox, XmlElement subItmeXml)
        {
            try
            {
                string label = subItmeXml.GetAttribute("label");
                Bitmap image = SuperMap.Desktop.UI.CommonToolkit.ImageWrap.GetBitmapFromPath(subItmeXml.GetAttribute("image"));
                _ComboBoxItem item = new _ComboBoxItem();
                item.Text = label;
                item.Image = image;
                item.Name = subItmeXml.GetAttribute("name");
                comboBox.Items.Add(item);
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        #endregion

        #region 事件
        /// <summary>
        /// 文本改变事件
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// 点击事件
        /// </summary>
        public event EventHandler CtrlActionRun;
        /// <summary>
        /// combobox的下拉菜单显示
        /// </summary>
        public event EventHandler DropDown;
        #endregion

        #region IChangeItemByXml 成员

        void SuperMap.Desktop.IChangeItemByXml.Remove()
        {
        }

        #endregion

        #region IRegisterTip 成员

        /// <summary>
        /// 屏幕提示的配置文件
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonCommand; }
        }

        #endregion

        #region IBaseItem 成员

        /// <summary>
        /// Maps to the command's own Visible.
        /// </summary>
        bool IBaseItem.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        /// <summary>
        /// Maps to the command's own Text, not to the combo box text; that is SelectedText.
        /// </summary>
        string IBaseItem.Text
        {
            get
            {
                return this.Text;
            }
            set
            {
                this.Text = value;
            }
        }

        #endregion

        #region IComboBox 成员

        public void RefreshProperties()
        {
        }

        /// <summary>
        /// 注册屏幕提示
        /// </summary>
        /// <param name="ribbon"></param>
        public void RegisterScreenTip(Janus.Windows.Ribbon.Ribbon ribbon)
        {
            // The tip is attached to the inner Janus combo control, so it appears over the control
            // itself. A null ribbon is ignored.
            if (ribbon != null)
            {
                ribbon.SuperTipComponent.SetSuperTip(this.ComboBox, this.SuperTipSettings);
            }
        }

        #endregion
    }
}
