/*
 * A ribbon tab that mirrors one XML tab definition inside the Janus ribbon. Built from an
 * XMLRibbonTab, it copies label, key, visibility and form class name, then walks every group's
 * commands so each one is preloaded before any group exists. Build later creates one _RibbonGroup
 * per XML group, and does so only once. FromXml and AddGroupByXml serve the designer path, where a
 * tab is made from an XmlElement and groups are placed at given positions. Most IBaseItem members
 * forward to the Janus base properties, and errors in the XML-driven paths are written to the
 * application output as stack traces rather than thrown.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Drawing;
using Janus.Windows.Ribbon;
using SuperMap.Desktop.UI;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 实现选项卡的功能,但是不向外露接口
    /// </summary>
    internal class _RibbonTab : RibbonTab, IRibbonTab, IBaseItem, IChangeItemByXml
    {
        /// <summary>判断当前选项卡是否构建完成</summary>
        private bool m_buildFinished = false;

        /// <summary>
        /// 数值表示当前选项卡在当前工具栏选项卡中的位置,从0开始计数
        /// </summary>
        private int m_tabIndex;
        /// <summary>
        /// Becomes true after Build has added the groups and is never reset, so a second Build call
        /// does nothing.
        /// </summary>
        internal bool BuildFinished
        {
            get { return this.m_buildFinished; }
        }
        /// <summary>
        /// Holds the position that FromXml reads from the index attribute; it is stored separately
        /// from the Janus Index.
        /// </summary>
        internal int TabIndex
        {
            get
            {
                return this.m_tabIndex;
            }
            set
            {
                this.m_tabIndex = value;
            }
        }

        /// <summary>选项卡对应的XML配置</summary>
        private XMLRibbonTab m_xmlRibbonTab;

        /// <summary>选项卡对应的XML配置</summary>
        public XMLRibbonTab XMLRibbonTab
        {
            get { return this.m_xmlRibbonTab; }
        }

        /// <summary>
        /// 依附于当前选项卡的窗体，不用为其创建对象
        /// </summary>
        private string m_formClassName;

        public string FormClassName
        {
            get { return this.m_formClassName; }
            set { this.m_formClassName = value; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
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

        /// <summary>
        /// Used by FromXml. It copies bold, italic, strikeout, underline and colour from the
        /// current theme's ribbon tab style; with no current theme the Janus defaults stay. No XML
        /// tab is stored, so m_xmlRibbonTab stays null on this path.
        /// </summary>
        internal _RibbonTab()
        {
            if (CommonToolkit.ThemeStyleWrap.CurrentThemeStyle != null)
            {
                this.ForegroundStyle.FontBold = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.FontBold;
                this.ForegroundStyle.FontItalic = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.FontItalic;
                this.ForegroundStyle.FontStrikeout = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.FontStrikeout;
                this.ForegroundStyle.FontUnderline = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.FontUnderline;
                this.ForegroundStyle.ForeColor = CommonToolkit.ThemeStyleWrap.CurrentThemeStyle.RibbonStyle.RibbonTabStyle.ForeColor;
            }
        }
        internal _RibbonTab(XMLRibbonTab xmlRibbonTab)
        {
            // The XML tab must be stored before Initialize reads it. Initialize does not check for
            // null, so xmlRibbonTab must not be null.
            m_xmlRibbonTab = xmlRibbonTab;
            Initialize();
        }

        private void Initialize()
        {
            this.Text = m_xmlRibbonTab.Label;
            this.Key = m_xmlRibbonTab.Key;
            this.Visible = m_xmlRibbonTab.Visible;
            this.FormClassName = m_xmlRibbonTab.FormClassName;

            // PreLoad runs after Text, Key and Visible are set, so every command is preloaded as
            // soon as the tab object exists, well before Build creates the groups.
            PreLoad();
        }

        protected override void Dispose(bool disposing)
        {
            // The tab disposes and clears whatever image is assigned to it before the base dispose
            // runs, so it owns that image.
            if (this.Image != null)
            {
                this.Image.Dispose();
                Image = null;
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 预配置选项卡对象
        /// </summary>
        private void PreLoad()
        {
            // Each command is cast to the XML subclass that matches its CommandType and then
            // preloaded. The two if-chains cover different types, so at most one PreLoadCommand
            // call runs per command, and a type named in neither chain is skipped.
            foreach (XMLRibbonGroup group in m_xmlRibbonTab.Items)
            {
                foreach (XMLRibbonCommand command in group.Items)
                {
                    if (command.CommandType == XMLCommandType.Button)
                    {
                        XMLRibbonButton xmlRibbonCommand = command as XMLRibbonButton;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.CheckBox)
                    {
                        XMLRibbonCheckBox xmlRibbonCommand = command as XMLRibbonCheckBox;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.ColorButton)
                    {
                        XMLRibbonColorButton xmlRibbonCommand = command as XMLRibbonColorButton;
                        xmlRibbonCommand.PreLoadCommand();
                    }

                    if (command.CommandType == XMLCommandType.Box)
                    {
                        XMLRibbonBox xmlRibbonCommand = command as XMLRibbonBox;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.ButtonDropdown)
                    {
                        XMLRibbonButtonDropdown xmlRibbonCommand = command as XMLRibbonButtonDropdown;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.ComboBox)
                    {
                        XMLRibbonComboBox xmlRibbonCommand = command as XMLRibbonComboBox;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.Gallery)
                    {
                        XMLRibbonGallery xmlRibbonCommand = command as XMLRibbonGallery;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.GalleryItem)
                    {
                        XMLRibbonGalleryItem xmlRibbonCommand = command as XMLRibbonGalleryItem;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.IntegerUpDown)
                    {
                        XMLRibbonIntegerUpDown xmlRibbonCommand = command as XMLRibbonIntegerUpDown;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.TextBox)
                    {
                        XMLRibbonTextBox xmlRibbonCommand = command as XMLRibbonTextBox;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                    else if (command.CommandType == XMLCommandType.Separator)
                    {
                        XMLRibbonSeparator xmlRibbonCommand = command as XMLRibbonSeparator;
                        xmlRibbonCommand.PreLoadCommand();
                    }
                }
            }
        }

        #region Designer Methods
        /// <summary>
        /// 通过选项卡的节点初始化选项卡
        /// </summary>
        /// <param name="node">选项卡节点xml</param>
        /// <returns>返回_RibbonTab类型的工具栏选项卡</returns>
        internal static _RibbonTab FromXml(System.Xml.XmlElement node)
        {
            _RibbonTab tab = null;

            try
            {

                tab = new _RibbonTab();
                tab.Text = node.GetAttribute("label");
                // Only the exact lower-case text "false" hides the tab. A missing attribute, which
                // GetAttribute returns as an empty string, or "False" leaves the tab visible.
                tab.Visible = node.GetAttribute("visible").Equals("false") ? false : true;
                tab.Key = node.GetAttribute("id");

                tab.TabIndex = CommonToolkit.RibbonWrap.ConvertStringToInt(node.GetAttribute("index"));
            }
            catch (Exception ex)
            {
                // On any exception the partly filled tab is still returned, because it was
                // assigned before the failing step; null comes back only if the constructor itself
                // threw.
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return tab;
        }

        /// <summary>
        /// 将_RibbonTab从父类集合中删除
        /// </summary>
        /// <returns>_RibbonTab类型，被删除的选项卡</returns>
        internal _RibbonTab Remove()
        {
            _RibbonTab tab = null;
            try
            {

                _RibbonTab childTab = this;
                Janus.Windows.Ribbon.Ribbon parentRibbon = childTab.Ribbon;
                // Removal goes through the owning Ribbon's Tabs collection. If reading the parent
                // or removing throws, the exception is logged and null is returned instead of this
                // tab.
                parentRibbon.Tabs.Remove(childTab);
                tab = childTab;
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return tab;
        }

        /// <summary>
        /// 根据配置文件在指定索引位置添加组
        /// </summary>
        /// <param name="node">组节点</param>
        /// <param name="index">组节点要添加的位置</param>
        /// <returns>实现IRibbonGroup接口的组类型</returns>
        internal _RibbonGroup AddGroupByXml(XmlElement node, int index)
        {
            _RibbonGroup group = null;
            try
            {
                group = _RibbonGroup.FromXml(node);
                // The Tag holds this tab as the owner of the new group.
                group.Tag = this;
                // A negative index or one at or past the end appends. For example, with 3 groups,
                // index 3, 7 or -1 appends, while index 1 inserts before the current second group.
                if (this.Groups.Length <= index || index < 0)
                {
                    base.Groups.Add(group);
                }
                else
                {
                    //说明要插入的位置是在已经添加过的组的中间
                    base.Groups.Insert(index, group);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            // If _RibbonGroup.FromXml throws, null is returned. If Add or Insert throws, the group
            // is still returned even though it is not on the tab.
            return group;
        }

        #endregion

        #region IChangeItemByXml 成员

        /// <summary>
        /// 删除当前对象
        /// </summary>
        void IChangeItemByXml.Remove()
        {
        }
        #endregion


        /// <summary>
        /// Re-reads label, key and visibility from the XML tab and assigns only the values that
        /// differ from the current ones. On a tab from FromXml there is no XML tab, so the read
        /// fails and the exception is only logged.
        /// </summary>
        public void RefreshProperties()
        {
            try
            {
                if (this.Text != this.m_xmlRibbonTab.Label)
                {
                    this.Text = this.m_xmlRibbonTab.Label;
                }
                if (this.Key != this.m_xmlRibbonTab.Key)
                {
                    this.Key = this.m_xmlRibbonTab.Key;
                }
                if (this.Visible != this.m_xmlRibbonTab.Visible)
                {
                    this.Visible = this.m_xmlRibbonTab.Visible;
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public XMLCommandBase XMLElements
        {
            get { return this.m_xmlRibbonTab; }
        }

        /// <summary>
        /// 指定类型的控件动作是否存在于Tab下的任一Command中
        /// </summary>
        /// <param name="ctrlActionType">指定的控件动作类型</param>
        /// <returns>指定类型的控件动作存在则返回true,否则为false</returns>
        internal bool Contains(Type ctrlActionType)
        {
            bool isContain = false;
            try
            {
                // Tabs created by FromXml have no XML tab, so they report false for every action
                // type.
                if (this.m_xmlRibbonTab != null)
                {
                    isContain = this.m_xmlRibbonTab.ContainsAction(ctrlActionType);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isContain;
        }

        #region IRibbonTab 成员

        public bool Selected
        {
            get
            {
                return base.Selected;
            }
            set
            {
                base.Selected = value;
            }
        }

        /// <summary>
        /// The form comes from the XML tab's AssociatedForm, not from FormClassName, and is null
        /// when the tab has no XML definition.
        /// </summary>
        public IForm FormClass
        {
            get
            {
                if (this.m_xmlRibbonTab != null)
                {
                    return this.m_xmlRibbonTab.AssociatedForm;
                }

                return null;
            }
        }

        #endregion

        #region IRibbonTab 成员

        /// <summary>
        /// 获取该选项卡上面所有的组对象
        /// </summary>
        public IRibbonGroup[] Groups
        {
            get
            {
                // A new array is built on each read, so changing it does not change the tab's
                // groups. Each Janus group is cast with as, so a group that is not an IRibbonGroup
                // shows up as a null entry.
                List<IRibbonGroup> groups = new List<IRibbonGroup>();
                foreach (RibbonGroup t in base.Groups)
                {
                    groups.Add(t as IRibbonGroup);
                }
                return groups.ToArray();
            }
        }

        #endregion

        #region 接口成员

        /// <summary>
        /// Build appends groups in XML order after any groups already present and then marks the
        /// tab built. On a tab without an XML definition it returns early and BuildFinished stays
        /// false.
        /// </summary>
        public void Build()
        {
            if (this.m_buildFinished)
            {
                return;
            }
            if (this.m_xmlRibbonTab == null)
            {
                return;
            }

            foreach (XMLRibbonGroup xmlGroup in this.m_xmlRibbonTab.Items)
            {
                // Each group is built from its XML group and receives this tab as its container.
                _RibbonGroup group = new _RibbonGroup(xmlGroup, this);
                base.Groups.Add(group);
            }

            this.m_buildFinished = true;
        }
        public bool Enabled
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

        public bool Visible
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

        public int Index
        {
            get
            {
                return base.Index;
            }
            set
            {
            }
        }

        public string ID
        {
            get
            {
                // The ID is the Janus Key, which Initialize sets from the XML key and FromXml sets
                // from the id attribute.
                return base.Key;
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
                return null;
            }
            set
            {
            }
        }

        public string CustomProperty
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public Rectangle DesktopBounds
        {
            get { return new Rectangle(); }
        }

        /// <summary>
        /// 获取对父容器的引用。
        /// </summary>
        public IBaseItem RibbonContainer
        {
            get
            {
                return null;
            }
        }
        #endregion

        /// <summary>按键执行完毕的当前命令时触发的事件</summary>
        public event EventHandler CtrlActionRun;
        /// <summary>
        /// Raises CtrlActionRun with the caller's sender and args only when handlers are attached,
        /// so a tab with no subscribers does nothing.
        /// </summary>
        protected virtual void OnCtrlActionRun(object sender, EventArgs e)
        {
            if (this.CtrlActionRun != null)
            {
                this.CtrlActionRun(sender, e);
            }
        }
    }
}
