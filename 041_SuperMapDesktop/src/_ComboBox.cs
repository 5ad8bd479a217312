/*
 * Hosts a Janus MyComboBox inside a ribbon container command and turns user edits into runs of an
 * ICtrlAction. A box is built either from an XMLRibbonComboBox definition, which then also stores
 * CustomProperty, CtrlAction and Index, or from a raw XmlElement through FromXml. The drop-down
 * style decides which control events are wired: editable boxes react to typing, Return and value
 * changes, while list boxes react to a pick made between DroppingDown and Closed. Code that sets
 * text or restores a selection raises m_isSetText so the handlers skip the action. DoubleType
 * boxes keep the full number in DoubleValue while showing a rounded one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Janus.Windows.Ribbon;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using SuperMap.UI.Controls.Properties;
using System.Diagnostics;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 自定义 Ribbon Control 组合框，继承 ContainerControlCommand。当前类只用于 ribbon 
    /// </summary>
    internal class _ComboBox : ContainerControlCommand, IComboBox, IBaseItem, IChangeItemByXml, IRegisterTip
    {
        /// <summary>
        /// Ribbon definition the box was built from. It is null for boxes made by FromXml, and then
        /// the Index, CtrlAction and CustomProperty properties fall back to their local fields.
        /// </summary>
        private XMLRibbonComboBox m_xmlRibbonCommand;
        /// <summary>
        /// The Janus control shown on the ribbon; every text, selection and event of this command
        /// goes through it.
        /// </summary>
        private MyComboBox m_comboBox;
        /// <summary>
        /// Set on focus gain for DoubleType boxes only, so LostFocus parses and commits only after
        /// a matching GotFocus.
        /// </summary>
        private bool m_isFocus;
        /// <summary>
        /// Selection saved by DroppingDown so Closed can put it back when the list closes with
        /// nothing picked.
        /// </summary>
        private UIComboBoxItem m_item;
        /// <summary>
        /// Last text that passed validation or was confirmed with Return; invalid input and an
        /// empty Return are reverted to it.
        /// </summary>
        private string m_beforeText;
        /// <summary>
        /// Wrapper collection handed out by Items; it is given this box when it is created.
        /// </summary>
        private _ComboBoxItemCollection m_comboBoxItemCollection;
        /// <summary>
        /// 标记当前文本是否属于设置文本
        /// </summary>
        private bool m_isSetText;
        /// <summary>
        /// 组合框中的文本类型，默认是文本型数据
        /// </summary>
        private TextType m_textType;
        /// <summary>
        /// 当前组合框的 RibbonTip
        /// </summary>
        private IRibbonTip m_tip;
        /// <summary>
        /// 标记当前组合框是否可以为负值，这个属性目前只对 TextType 为 Double 有效
        /// </summary>
        private bool m_canMinusValue;
        /// <summary>
        /// TextType 为 Double 时组合框中显示的值
        /// </summary>
        private double m_doubleValue;
        /// <summary>
        /// 组合框的集合对象
        /// </summary>
        public IComboBoxItemCollection Items
        {
            get
            {
                return m_comboBoxItemCollection;
            }
        }
        /// <summary>
        /// 组合框中选择子项的索引，从 0 开始
        /// </summary>
        public int SelectedIndex
        {
            // 以当前菜单控件为参照。
            get
            {
                // Reads and writes straight through to the control; -1 means no list item is
                // selected, which TextChanged takes as free typed text.
                return this.ComboBox.SelectedIndex;
            }
            set
            {
                this.ComboBox.SelectedIndex = value;
            }
        }
        /// <summary>
        /// 组合框右下范围 
        /// </summary>
        public Rectangle DesktopBounds
        {
            get
            {
                // Bounds are relative to the ribbon, so only the corner is converted to screen
                // coordinates and the size is kept. For example, Bounds (10, 20, 80, 22) with the
                // ribbon's client origin at screen (100, 50) gives (110, 70, 80, 22). Without a
                // ribbon the result stays Rectangle.Empty.
                Rectangle rect = Rectangle.Empty;
                if (this.Ribbon != null)
                {
                    Rectangle location = this.Bounds;
                    Point point = this.Ribbon.PointToScreen(new Point(location.X, location.Y));
                    rect = new Rectangle(point.X, point.Y, location.Width, location.Height);
                }
                return rect;
            }
        }
        /// <summary>
        /// 组合框中选择的子项的值
        /// </summary>
        public IComboBoxItem SelectedItem
        {
            get
            {
                // Builds a new _ComboBoxItem from the selected control entry on each call rather
                // than returning a stored one; Name comes from the entry's Value only when that is
                // a string, otherwise it is null. Returns null when nothing is selected or when
                // copying fails, the failure being written to the output.
                _ComboBoxItem item = null;
                try
                {
                    if (this.ComboBox.SelectedItem != null)
                    {
                        item = new _ComboBoxItem(this.m_comboBoxItemCollection);
                        item.Image = this.ComboBox.SelectedItem.Image as Bitmap;
                        item.Text = this.ComboBox.SelectedItem.Text;
                        item.Name = this.ComboBox.SelectedItem.Value as string;
                        item.Data = this.ComboBox.SelectedItem.DataRow;
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
                return item;
            }
            set
            {
                try
                {
                    // Selects the first control entry whose Text equals value.Text; if none
                    // matches, the selection is left as it was. This setter does not raise
                    // m_isSetText, so the SelectedItemChanged handler can run the action as it
                    // does for a user pick.
                    foreach (UIComboBoxItem item in this.ComboBox.Items)
                    {
                        if (item.Text.Equals(value.Text))
                        {
                            this.ComboBox.SelectedItem = item;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
                }
            }
        }
        /// <summary>
        /// 菜单项自定义属性，用于用户任意制定的字符串，用在需要临时制定的地方
        /// </summary>
        private string m_customProperty;
        public string CustomProperty
        {
            get
            {
                // Read from the ribbon definition when there is one, so the local field only
                // matters for boxes made by FromXml; the setter writes both to keep them in step.
                // CtrlAction and Index below use the same split.
                return this.m_xmlRibbonCommand != null ? this.m_xmlRibbonCommand.CustomProperty : this.m_customProperty;
            }
            set
            {
                this.m_customProperty = value;
                if (this.m_xmlRibbonCommand != null)
                {
                    this.m_xmlRibbonCommand.CustomProperty = value;
                }
            }
        }
        /// <summary>
        /// 组合框中显示的文本
        /// </summary>
        public string SelectedText
        {
            get
            {
                return this.ComboBox.Text;
            }
            set
            {
                // While this flag is set, the change and focus handlers skip running CtrlAction.
                // Setting text from code therefore never fires the command. The flag is always
                // cleared when the setter exits.
                this.m_isSetText = true;
                try
                {
                    if (this.TextType == Desktop.TextType.DoubleType)
                    {
                        // The full value is kept in DoubleValue and only the rounded form is shown.
                        // For example, with DecimalPlaces 2, "3.14159" is stored as 3.14159 and
                        // displayed as "3.14". A non-numeric value throws here.
                        this.DoubleValue = Convert.ToDouble(value);
                        this.ComboBox.Text = Math.Round(this.DoubleValue, GlobalParameters.DecimalPlaces).ToString();
                    }
                    else
                    {
                        this.ComboBox.Text = value;
                    }
                }
                finally
                {
                    this.m_isSetText = false;
                }
            }
        }
        /// <summary>
        /// 组合框标识符
        /// </summary>
        public string ID
        {
            get
            {
                return this.Key;
            }
            set
            {
                this.Key = value;
            }
        }
        /// <summary>
        /// 组合框触发的事件
        /// </summary>
        private ICtrlAction m_ctrlAction;
        public ICtrlAction CtrlAction
        {
            get
            {
                return this.m_xmlRibbonCommand != null ? this.m_xmlRibbonCommand.CtrlAction : this.m_ctrlAction;
            }
            set
            {
                this.m_ctrlAction = value;
                if (this.m_xmlRibbonCommand != null)
                {
                    this.m_xmlRibbonCommand.CtrlAction = value;
                }
            }
        }
        /// <summary>
        /// Decides how typed text is checked: DoubleType and IntegerType text is parsed in
        /// TextChanged, and DoubleType also drives the focus handlers and the rounding in
        /// SelectedText. Both constructors start it as StringType.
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
        /// 组合框停留时的提示信息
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
        /// 组合框是否可以为负值，这个属性目前只对 TextType 为 Double 有效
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
        /// TextType 为 Double 时，组合框中显示的值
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
        public ComboBoxDropDownStyle DropDownStyle
        {
            get
            {
                // Only a DropDownList control style maps to DropDownList; any other style is
                // reported as DropDown.
                ComboBoxDropDownStyle dropDownStyle = ComboBoxDropDownStyle.DropDown;
                if (this.m_comboBox.ComboStyle == ComboStyle.DropDownList)
                {
                    dropDownStyle = ComboBoxDropDownStyle.DropDownList;
                }
                return dropDownStyle;
            }
            set
            {
                // Detaches all five style-specific handlers before attaching the set for the new
                // style, so switching back and forth never subscribes a handler twice.
                // SelectedItemChanged, the Click handlers and the focus handlers are wired in the
                // constructors and stay attached across switches.
                if (value != this.DropDownStyle)
                {
                    this.m_comboBox.KeyDown -= new KeyEventHandler(this.ComboBox_KeyDown);
                    this.m_comboBox.SelectedValueChanged -= new EventHandler(this.m_comboBox_SelectedValueChanged);
                    this.m_comboBox.TextChanged -= new EventHandler(this.m_comboBox_TextChanged);
                    this.m_comboBox.DroppingDown -= new System.ComponentModel.CancelEventHandler(this.m_comboBox_DroppingDown);
                    this.m_comboBox.Closed -= new EventHandler(this.m_comboBox_Closed);
                    if (value == ComboBoxDropDownStyle.DropDown)
                    {
                        this.m_comboBox.ComboStyle = ComboStyle.DropDown;
                        this.m_comboBox.KeyDown += new KeyEventHandler(this.ComboBox_KeyDown);
                        this.m_comboBox.SelectedValueChanged += new EventHandler(this.m_comboBox_SelectedValueChanged);
                        this.m_comboBox.TextChanged += new EventHandler(this.m_comboBox_TextChanged);
                    }
                    else
                    {
                        this.m_comboBox.ComboStyle = ComboStyle.DropDownList;
                        this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(this.m_comboBox_DroppingDown);
                        this.m_comboBox.Closed += new EventHandler(this.m_comboBox_Closed);
                    }
                }
            }
        }
        internal MyComboBox ComboBox
        {
            get
            {
                return this.m_comboBox;
            }
        }

        private int m_index;
        public int Index
        {
            get
            {
                return this.m_xmlRibbonCommand != null ? this.m_xmlRibbonCommand.Index : this.m_index;
            }
            set
            {
                this.m_index = value;
                if (this.m_xmlRibbonCommand != null)
                {
                    this.m_xmlRibbonCommand.Index = value;
                }
            }
        }
        private IBaseItem m_container;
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
        /// Builds the box from a ribbon definition. It applies key, visibility and style, wires the
        /// events, copies the defined items, settles the width, and finally lets the definition
        /// build the action and the screen tip for this box.
        /// </summary>
        internal _ComboBox(XMLRibbonComboBox xmlRibbonCommand, IBaseItem container)
        {
            this.m_xmlRibbonCommand = xmlRibbonCommand;
            this.m_container = container;
            this.m_comboBox = new MyComboBox();
            this.Key = this.m_xmlRibbonCommand.Key;
            this.Visible = this.m_xmlRibbonCommand.Visible;
            // Starting width of the control itself; the command's ControlWidth is settled
            // separately below.
            this.m_comboBox.Width = 48;
            this.Control = this.m_comboBox;
            this.m_textType = TextType.StringType;

            if (m_xmlRibbonCommand.DropDownStyle == ComboBoxDropDownStyle.DropDownList)
            {
                this.ComboBox.ComboStyle = ComboStyle.DropDownList;
            }
            else
            {
                this.ComboBox.ComboStyle = ComboStyle.DropDown;
            }
            this.m_comboBox.AutoSize = false;
            this.m_comboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.m_comboBox.Click += new EventHandler(this.ComboBox_Click);
            this.m_comboBox.GotFocus += new EventHandler(m_comboBox_GotFocus);
            this.m_comboBox.LostFocus += new EventHandler(m_comboBox_LostFocus);
            this.m_comboBox.EnabledChanged += new EventHandler(m_comboBox_EnabledChanged);
            this.m_comboBox.LocationChanged += new EventHandler(m_comboBox_LocationChanged);

            // Editable boxes get the typing-related handlers. List boxes instead get DroppingDown
            // and Closed, which save and restore the selection around the open list.
            if (this.ComboBox.ComboStyle == ComboStyle.DropDown)
            {
                this.m_comboBox.KeyDown += new KeyEventHandler(this.ComboBox_KeyDown);
                this.m_comboBox.SelectedItemChanged += new EventHandler(this.baseItem_Click);
                this.m_comboBox.SelectedValueChanged += new EventHandler(this.m_comboBox_SelectedValueChanged);
                this.m_comboBox.TextChanged += new EventHandler(this.m_comboBox_TextChanged);
            }
            else
            {
                this.ComboBox.SelectedItemChanged += new EventHandler(this.baseItem_Click);
                this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(this.m_comboBox_DroppingDown);
                this.m_comboBox.Closed += new EventHandler(this.m_comboBox_Closed);
            }
            this.m_comboBox.Click += new EventHandler(this.m_comboBox_Click);
            this.m_comboBoxItemCollection = new _ComboBoxItemCollection(this);
            // Height follows the ribbon font (see MeasureHeight) and is recomputed when the
            // control moves or its enabled state changes.
            m_comboBox.Height = MeasureHeight();
            // Copies each defined item, including its Data, into the wrapper collection in
            // definition order.
            for (int i = 0; i < m_xmlRibbonCommand.Items.Count; i++)
            {
                _ComboBoxItem item = new _ComboBoxItem(this.Items as _ComboBoxItemCollection);
                item.Text = m_xmlRibbonCommand.Items[i].Text;
                item.Image = m_xmlRibbonCommand.Items[i].Image;
                item.Name = this.m_xmlRibbonCommand.Items[i].Name;
                //以下是为了加载XML菜单项时，将数据传人item
                item.Data = m_xmlRibbonCommand.Items[i].Data;
                this.Items.Add(item);
                this.Items[this.Items.Count - 1].Name = m_xmlRibbonCommand.Items[i].Name;
            }
            //判断是否已经指定宽度，没有则设置默认值
            if (m_xmlRibbonCommand.Width > 0)
            {
                this.ControlWidth = this.m_xmlRibbonCommand.Width;
            }
            else
            {
                this.m_xmlRibbonCommand.Width = this.ControlWidth;
            }
            //custom property
            CustomProperty = m_xmlRibbonCommand.CustomProperty;
            // CtrlAction reads through to the definition, so whatever BuildCtrlAction stores in
            // the definition's CtrlAction becomes this box's action.
            this.m_xmlRibbonCommand.BuildCtrlAction(this);
            _Button.SetScreenTip(this, m_xmlRibbonCommand);
        }
        /// <summary>
        /// Used by FromXml. It has no ribbon definition, so CustomProperty, CtrlAction and Index are
        /// kept on the box itself.
        /// </summary>
        private _ComboBox(ComboStyle comboStyle, string id)
        {
            this.m_comboBox = new MyComboBox();
            this.ID = id;
            this.m_comboBox.Width = 48;
            this.Control = this.m_comboBox;
            this.m_textType = TextType.StringType;

            this.ComboBox.ComboStyle = comboStyle;
            this.m_comboBox.AutoSize = false;
            this.m_comboBox.DropDown += new EventHandler(ComboBox_DropDown);
            this.m_comboBox.Click += new EventHandler(this.m_comboBox_Click);
            this.m_comboBox.GotFocus += new EventHandler(m_comboBox_GotFocus);
            this.m_comboBox.LostFocus += new EventHandler(m_comboBox_LostFocus);
            this.m_comboBox.EnabledChanged += new EventHandler(m_comboBox_EnabledChanged);
            this.m_comboBox.LocationChanged += new EventHandler(m_comboBox_LocationChanged);
            // Unlike the other constructor, this one wires SelectedItemChanged once for both
            // styles and does not attach ComboBox_Click.
            this.m_comboBox.SelectedItemChanged += new EventHandler(this.baseItem_Click);

            if (comboStyle == ComboStyle.DropDown)
            {
                this.m_comboBox.KeyDown += new KeyEventHandler(this.ComboBox_KeyDown);
                this.m_comboBox.SelectedValueChanged += new EventHandler(this.m_comboBox_SelectedValueChanged);
                this.m_comboBox.TextChanged += new EventHandler(this.m_comboBox_TextChanged);
            }
            else
            {
                this.m_comboBox.DroppingDown += new System.ComponentModel.CancelEventHandler(this.m_comboBox_DroppingDown);
                this.m_comboBox.Closed += new EventHandler(this.m_comboBox_Closed);
            }
            this.m_comboBoxItemCollection = new _ComboBoxItemCollection(this);
            this.m_comboBox.Height = MeasureHeight();
        }

        /// <summary>
        /// Releases the command's own image and the super tip image, and clears both references
        /// before the base disposal so neither bitmap is disposed a second time from here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        /// <summary>
        /// Reads dropDownStyle case-insensitively: only "dropdown" in any case gives an editable
        /// box, and any other value, including a missing attribute, gives DropDownList. Non-element
        /// children and children whose visible attribute is exactly "false" are skipped. A width
        /// that does not convert, such as an empty attribute, leaves the default width. Any other
        /// failure is logged; the result is null if it happened before construction and the partly
        /// built box otherwise.
        /// </summary>
        internal static _ComboBox FromXml(XmlElement itemNode)
        {
            _ComboBox comboBox = null;
            try
            {
                ComboStyle comboStyle = ComboStyle.DropDown;
                string dropDownStyle = itemNode.GetAttribute("dropDownStyle").ToLower();
                if (dropDownStyle.Equals("dropDown".ToLower()))
                {
                    comboStyle = ComboStyle.DropDown;
                }
                else
                {
                    comboStyle = ComboStyle.DropDownList;
                }

                comboBox = new _ComboBox(comboStyle, itemNode.GetAttribute("id"));
                comboBox.Index = UI.CommonToolkit.ConvertStringToInt(itemNode.GetAttribute("index"));

                for (int i = 0; i < itemNode.ChildNodes.Count; i++)
                {
                    XmlElement subItemXml = itemNode.ChildNodes[i] as XmlElement;

                    if (subItemXml == null || subItemXml.GetAttribute("visible") == "false")
                    {
                        continue;
                    }
                    _ComboBox.AddComboBoxSubItem(comboBox, subItemXml);
                }
                try
                {
                    string strWidth = itemNode.GetAttribute("width");
                    int width = Convert.ToInt32(strWidth);
                    comboBox.ControlWidth = width;
                }
                catch
                {
                }
                _Button.SetScreenTip(comboBox, itemNode);
                //自定义属性
                comboBox.CustomProperty = itemNode.GetAttribute("customProperty");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return comboBox;
        }
        /// <summary>
        /// This handler and the EnabledChanged one re-apply MeasureHeight, keeping the height tied
        /// to the ribbon font after layout or state changes.
        /// </summary>
        void m_comboBox_LocationChanged(object sender, EventArgs e)
        {
            this.m_comboBox.Height = this.MeasureHeight();
        }

        void m_comboBox_EnabledChanged(object sender, EventArgs e)
        {
            this.m_comboBox.Height = this.MeasureHeight();
        }
        /// <summary>
        /// On focus, a DoubleType box shows the unrounded DoubleValue for editing (for example
        /// 3.14159 instead of the displayed 3.14) and marks the focus so LostFocus commits.
        /// </summary>
        void m_comboBox_GotFocus(object sender, EventArgs e)
        {
            if (this.TextType == Desktop.TextType.DoubleType)
            {
                this.m_comboBox.Text = this.DoubleValue.ToString();
                this.m_isFocus = true;
            }
        }
        /// <summary>
        /// Commits a DoubleType edit: parses the text, stores it, shows it rounded and runs the
        /// action unless text is being set from code. With DecimalPlaces 2, typing 2.71828 stores
        /// 2.71828 and shows 2.72. Text that does not parse is replaced by the last accepted text,
        /// nothing runs, and m_isFocus then stays set.
        /// </summary>
        void m_comboBox_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.TextType == Desktop.TextType.DoubleType && this.m_isFocus)
                {
                    this.DoubleValue = double.Parse(this.m_comboBox.Text);
                    this.m_comboBox.Text = (Math.Round(this.DoubleValue, GlobalParameters.DecimalPlaces)).ToString();
                    this.m_isFocus = false;

                    if (this.CtrlAction != null && !m_isSetText)
                    {
                        // A list-style box runs the action only when an item is selected, while an
                        // editable box runs it for any text.
                        if (m_comboBox.ComboStyle == ComboStyle.DropDown || this.SelectedItem != null)
                        {
                            this.CtrlAction.Run();
                            if (CtrlActionRun != null)
                            {
                                CtrlActionRun(this, e);
                            }
                        }
                    }
                }
            }
            catch
            {
                this.m_comboBox.Text = this.m_beforeText;
            }
        }
        /// <summary>
        /// Validates free typed text only, that is, when no list item is selected. DoubleType text
        /// that parses updates DoubleValue unless Toolkit.IsZero judges the difference from it
        /// negligible, and IntegerType text is only checked to convert to Int32. Invalid text, for
        /// example "12a" in an IntegerType box, is replaced by m_beforeText and the public
        /// TextChanged event is not raised. StringType text and empty text always pass.
        /// </summary>
        void m_comboBox_TextChanged(object sender, EventArgs e)
        {
            bool isCommit = true;
            if (this.SelectedIndex == -1)
            {
                if (this.TextType == Desktop.TextType.DoubleType)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(m_comboBox.Text))
                        {
                            double value = Convert.ToDouble(m_comboBox.Text);
                            if (!SuperMap.Data.Toolkit.IsZero((value - this.DoubleValue)))
                            {
                                this.DoubleValue = value;
                            }
                        }
                    }
                    catch
                    {
                        m_comboBox.Text = m_beforeText;
                        isCommit = false;
                    }
                }
                else if (this.TextType == Desktop.TextType.IntegerType)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(m_comboBox.Text))
                        {
                            int value = Convert.ToInt32(m_comboBox.Text);
                        }
                    }
                    catch
                    {
                        m_comboBox.Text = m_beforeText;
                        isCommit = false;
                    }
                }
                if (isCommit)
                {
                    // Empty text is not remembered, so a later revert or an empty Return brings
                    // back the last non-empty value.
                    if (!string.IsNullOrEmpty(m_comboBox.Text))
                    {
                        this.m_beforeText = m_comboBox.Text;
                    }
                    if (this.TextChanged != null)
                    {
                        this.TextChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// After the list closes without a pick, puts back the selection saved by DroppingDown;
        /// m_isSetText stops the resulting SelectedItemChanged from running the action.
        /// </summary>
        void m_comboBox_Closed(object sender, EventArgs e)
        {
            if (this.m_comboBox.SelectedItem == null)
            {
                this.m_isSetText = true;
                this.m_comboBox.SelectedItem = this.m_item;
                this.m_isSetText = false;
            }
        }
        /// <summary>
        /// Saves and clears the selection as the list opens, so picking any item, even the one that
        /// was selected before, changes the selection and reaches baseItem_Click. Clearing also
        /// raises SelectedItemChanged, but baseItem_Click skips a list box with no selection.
        /// </summary>
        void m_comboBox_DroppingDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.m_item = this.m_comboBox.SelectedItem;

            this.m_comboBox.SelectedItem = null;
        }
        /// <summary>
        /// Runs the action only for value changes made while the control lacks focus and text is
        /// not being set from code. While it has focus, edits are committed by Return instead, or
        /// by losing focus for DoubleType.
        /// </summary>
        void m_comboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!this.m_comboBox.Focused && !m_isSetText)
            {
                baseItem_Click(sender, e);
            }
        }
        /// <summary>
        /// A click on a closed box raises the public DropDown event. In the definition's design
        /// mode, the click also runs the CtrlAction directly.
        /// </summary>
        void m_comboBox_Click(object sender, EventArgs e)
        {
            if (!m_comboBox.DropList)
            {
                this.ComboBox_DropDown(sender, (EventArgs)e);
            }

            // 设计模式下执行定义的 CtrlAction
            if (this.m_xmlRibbonCommand != null && this.m_xmlRibbonCommand.IsDesigning)
            {
                this.CtrlAction.Run();
            }
        }

        void ComboBox_Click(object sender, EventArgs e)
        {
        }

        //如果用户输入有效的属性，则属性生效并修改ribbon的文本属性
        void ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Return commits the text: empty text is replaced by the last accepted text, and
                // other text becomes the new last accepted text. The action then runs even when
                // nothing is selected and regardless of m_isSetText.
                if (e.KeyCode == Keys.Return)
                {
                    if (string.IsNullOrEmpty(this.m_comboBox.Text))
                    {
                        this.m_comboBox.Text = this.m_beforeText;

                    }
                    else
                    {
                        this.m_beforeText = this.m_comboBox.Text;
                    }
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

        /// <summary>
        /// Forwards the control's drop-down to subscribers of the public DropDown event, with the
        /// control as sender.
        /// </summary>
        void ComboBox_DropDown(object sender, EventArgs e)
        {
            if (this.DropDown != null)
            {
                this.DropDown(sender, e);
            }
        }

        /// <summary>
        /// Common path for running the action after a selection or value change. It is skipped
        /// while text is set from code, and for a DropDownList box also when no item is selected.
        /// CtrlActionRun is raised only after Run returns; an exception from either is logged and
        /// swallowed.
        /// </summary>
        void baseItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CtrlAction != null && !m_isSetText)
                {
                    if (m_comboBox.ComboStyle == ComboStyle.DropDown || this.SelectedItem != null)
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

        /// <summary>
        /// Height is the ribbon theme font height plus 6 pixels, for example 18 for a 12-pixel
        /// font. If the application, main form or theme cannot be reached, the current height is
        /// kept.
        /// </summary>
        private int MeasureHeight()
        {
            int height = this.m_comboBox.Height;
            try
            {
                height = Application.ActiveApplication.MainForm.ThemeStyle.RibbonStyle.Font.Height + 6;
            }
            catch
            {
            }
            return height;
        }

        /// <summary>
        /// 当前类通过 XML去构建
        /// </summary>
        /// <param name="comboBox"></param>
        /// <param name="subItmeXml"></param>
        private static void AddComboBoxSubItem(_ComboBox comboBox, XmlElement subItmeXml)
        {
            try
            {
                string label = subItmeXml.GetAttribute("label");
                Bitmap image = UI.CommonToolkit.ImageWrap.GetBitmapFromPath(subItmeXml.GetAttribute("image"));
                _ComboBoxItem item = new _ComboBoxItem(comboBox.Items as _ComboBoxItemCollection);
                item.Text = label;
                item.Image = image;
                comboBox.Items.Add(item);
                comboBox.Items[comboBox.Items.Count - 1].Name = subItmeXml.GetAttribute("name");
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        //以下三个事件作为 _ComboBox 的公有事件对外提供
        //1》组合框内文本改变事件
        public event EventHandler TextChanged;
        //2》组合框中对应子项的公有事件，主要对文本框、数值型文本框组合框
        public event EventHandler CtrlActionRun;
        //3》组合框下拉事件
        public event EventHandler DropDown;

        void IChangeItemByXml.Remove()
        {
        }

        /// <summary>
        /// Null for boxes made by FromXml.
        /// </summary>
        public XMLCommandBase XMLElements
        {
            get { return m_xmlRibbonCommand; }
        }

        /// <summary>
        /// Re-applies key, visibility, width and style from the ribbon definition. The style is set
        /// on the control directly, without the handler swap done by the DropDownStyle setter. On a
        /// FromXml box there is no definition, so the first access throws and is only logged.
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                if (this.Key != this.m_xmlRibbonCommand.Key)
                {
                    this.Key = this.m_xmlRibbonCommand.Key;
                }
                if (this.Visible != this.m_xmlRibbonCommand.Visible)
                {
                    this.Visible = this.m_xmlRibbonCommand.Visible;
                }
                //判断是否已经指定宽度，没有则设置默认值
                if (this.ControlWidth != this.m_xmlRibbonCommand.Width && this.m_xmlRibbonCommand.Width > 0)
                {
                    this.ControlWidth = this.m_xmlRibbonCommand.Width;
                }
                else
                {
                    this.m_xmlRibbonCommand.Width = this.ControlWidth;
                }

                if (m_xmlRibbonCommand.DropDownStyle == ComboBoxDropDownStyle.DropDownList)
                {
                    this.ComboBox.ComboStyle = ComboStyle.DropDownList;
                }
                else
                {
                    this.ComboBox.ComboStyle = ComboStyle.DropDown;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Registers SuperTipSettings on the inner control with the ribbon's super tip component; a
        /// null ribbon does nothing.
        /// </summary>
        public void RegisterScreenTip(Janus.Windows.Ribbon.Ribbon ribbon)
        {
            if (ribbon != null)
            {
                ribbon.SuperTipComponent.SetSuperTip(this.ComboBox, this.SuperTipSettings);
            }
        }

        #region IBaseItem 成员

        /// <summary>
        /// The explicit IBaseItem members forward to the command's own Visible and Text.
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
    }
}
