/*
 * Models one ribbon group read from XML. Initialize reads the group's attributes and builds each
 * child element through BuildCommand, which maps element names to command classes. Children are
 * kept in Items ordered by their Index, while a dialog box launcher child is held apart in its own
 * field. Clone, SaveToPluginInfo and ToXML rebuild or write out the group, then recurse into the
 * launcher and then the items. The methods that pass down designing state, plugin changes,
 * resource cleanup, action lookup and command counts follow the same launcher-then-items order.
 * Most methods catch exceptions and write the stack trace to the application output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// Groups compare by Index both through IComparable and as an IComparer, so a list of groups
    /// can be sorted with or without passing a group as the comparer.
    /// </summary>
    internal class XMLRibbonGroup: XMLCommandBase, IComparable<XMLRibbonGroup>, IComparer<XMLRibbonGroup>
    {
        private string m_label = string.Empty;
        private string m_imageFile = string.Empty;
        private bool m_visible = true;
        private XMLRibbonTab m_tab;
        private XMLRibbonCommandCollection m_commands;
        private XMLRibbonGroupDialogBoxLauncher m_xmlDialogBoxLauncher;

        /// <summary>
        /// Bitmap loaded from m_imageFile by LoadImage; it is disposed when ImageFile is set or
        /// when ClearResources runs.
        /// </summary>
        private Bitmap m_bitmap;

        private string m_customProperty;

        /// <summary>
        /// Created on first use of XMLCreator and then reused.
        /// </summary>
        private IXMLCreator m_xmlCreator;

        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                // The flag is passed down to the launcher and to every item, so the whole group
                // switches designing state together.
                base.IsDesigning = value;
                if (m_xmlDialogBoxLauncher != null)
                {
                    m_xmlDialogBoxLauncher.IsDesigning = value;
                }
                foreach (XMLRibbonCommand item in m_commands)
                {
                    item.IsDesigning = value;
                }
            }
        }
        
        public XMLRibbonTab Tab
        {
            get
            {
                return m_tab;
            }
        }

        public XMLRibbonCommandCollection Items
        {
            get
            {
                return m_commands;
            }
        }

        public XMLRibbonGroupDialogBoxLauncher DialogBoxLauncher
        {
            get
            {
                return m_xmlDialogBoxLauncher;
            }
            set
            {
                // Null clears the launcher. Any other value is kept only when its Parent is this
                // group, and is otherwise ignored without an error. The same rule applies when
                // AddSubItem and SaveToPluginInfo go through this setter.
                if (value == null)
                {
                    m_xmlDialogBoxLauncher = null;
                    return;
                }
                else
                {
                    if (value.Parent == this)
                    {
                        m_xmlDialogBoxLauncher = value;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置Label属性值
        /// </summary>
        public string Label
        {
            get
            {
                return m_label;
            }
            set
            {
                m_label = value;
            }
        }

        /// <summary>
        /// 获取或设置Image属性值
        /// </summary>
        public Bitmap Image
        {
            get
            {
                return m_bitmap;
            }
            set
            {
                m_bitmap = value;
            }
        }
        
        /// <summary>
        /// 获取或设置ImageFile属性值
        /// </summary>
        public string ImageFile
        {
            get
            {
                return m_imageFile;
            }
            set
            {
                // Disposing the cached bitmap keeps Image from showing the old file's picture;
                // LoadImage must be called to load the new one. The Image setter does no such
                // disposal.
                if (m_bitmap != null)
                {
                    m_bitmap.Dispose();
                    m_bitmap = null;
                }
                m_imageFile = value;
            }
        }

        /// <summary>
        /// 获取或设置Visible属性值
        /// </summary>
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }

        /// <summary>
        /// 获取或设置CustomProperty属性值
        /// </summary>
        public string CustomProperty
        {
            get
            {
                return m_customProperty;
            }
            set
            {
                m_customProperty = value;
            }
        }

        internal override IXMLCreator XMLCreator
        {
            get
            {
                if (m_xmlCreator == null)
                {
                    // Both creator objects are built around this group once and reused by every
                    // later CreateElement call.
                    m_xmlCreator = new XMLRibbonCommandCreator(this);
                    m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return m_xmlCreator;
            }
        }

        /// <param name="pluginInfo">有效的插件信息</param>
        /// <param name="tab">父级元素</param>
        public XMLRibbonGroup(PluginInfo pluginInfo, XMLRibbonTab tab)
            : base(tab as XMLCommandBase)
        {
            m_commandType = XMLCommandType.Group;
            m_tab = tab;
            m_commands = new XMLRibbonCommandCollection();
            // Only this constructor records a plugin info; Initialize later builds children with
            // PluginInfoList[0].
            AddPluginInfo(pluginInfo);
        }

        /// <param name="tab">父级元素</param>
        public XMLRibbonGroup(XMLRibbonTab tab)
            : base(tab as XMLCommandBase)
        {
            m_commandType = XMLCommandType.Group;
            m_tab = tab;
            m_commands = new XMLRibbonCommandCollection();
        }

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="xmlNodeGroup">XmlElement</param>
        /// <returns>布尔值</returns>
        internal override bool Initialize(System.Xml.XmlElement xmlNodeGroup)
        {
            // Each attribute below is read in its own try, so a failure on one still lets the
            // others and the children load. XmlElement.GetAttribute returns an empty string for a
            // missing attribute.
            base.Initialize(xmlNodeGroup);
            try
            {
                Key = xmlNodeGroup.GetAttribute(g_AttributionID);
            }
            catch { }
            try
            {
                Label = xmlNodeGroup.GetAttribute("label");
            }
            catch { }
            try
            {
                ImageFile = xmlNodeGroup.GetAttribute("image");
            }
            catch { }
            try
            {
                // Visible is false only when the attribute equals g_ValueFalse, ignoring case; a
                // missing attribute gives an empty string and leaves the group visible.
                Visible = !xmlNodeGroup.GetAttribute(g_AttributionVisible).ToLower().Equals(g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
            }
            catch { }
            try
            {
                Index = CommonToolkit.RibbonWrap.ConvertStringToInt(xmlNodeGroup.GetAttribute("index"));
            }
            catch { }
            try
            {
                CustomProperty = xmlNodeGroup.GetAttribute(g_AttributionCustomProperty);
            }
            catch { }
            foreach (XmlNode node in xmlNodeGroup.ChildNodes)
            {
                if (node is XmlElement)
                {
                    XMLRibbonCommand item = null;
                    try
                    {
                        // Every child is built with this group's first plugin info. If building
                        // throws, the exception is swallowed and the child is skipped, as are
                        // elements whose name BuildCommand does not know.
                        item = XMLRibbonGroup.BuildCommand(this.PluginInfoList[0], this, (node as XmlElement));
                    }
                    catch { }
                    if (item != null)
                    {
                        if (item is XMLRibbonGroupDialogBoxLauncher)
                        {
                            // A launcher child is not put in Items; a second launcher element
                            // replaces the first.
                            m_xmlDialogBoxLauncher = item as XMLRibbonGroupDialogBoxLauncher;
                        }
                        else
                        {
                            // Finds the slot by walking back from the end past items with a larger
                            // Index. This keeps Items ordered by Index, with equal Indexes in
                            // arrival order. With Indexes [1, 3, 5] and a new Index of 4, pos
                            // drops from 3 to 2 at the 5 and stops at the 3. The item is inserted
                            // at 2, giving [1, 3, 4, 5].
                            int pos = this.Items.Count;
                            for (int i = this.Items.Count - 1; i >=0; i--)
                            {
                                if(this.Items[i].Index > item.Index)
                                {
                                    pos--;
                                }
                                else
                                {
                                    break;
                                }
                            }
                            if(pos < 0 || pos == this.Items.Count)
                            {
                                // pos equals Count when the list is empty or no item has a larger
                                // Index, so the item goes at the end.
                                this.Items.Add(item);
                            }
                            else
                            {
                                this.Items.Insert(pos, item);
                            }
                        }
                    }
                }
            }
            // True only if at least one non-launcher child was added; a group whose only child is
            // a launcher reports false.
            return (m_commands.Count > 0);
        }

        /// <param name="pluginInfo">有效的插件信息</param>
        /// <param name="parent">父级元素</param>
        /// <param name="xmlNodeCommand">XML节点</param>
        /// <returns>XMLRibbonCommand</returns>
        public static XMLRibbonCommand BuildCommand(PluginInfo pluginInfo, XMLCommandBase parent, XmlElement xmlNodeCommand)
        {
            // A parent that is not an XMLRibbonGroup reaches the command constructors as null.
            XMLRibbonGroup xmlGroup = parent as XMLRibbonGroup;
            XMLRibbonCommand xmlCommand = null;
            // Element names are matched case-sensitively against LocalName; an unknown name leaves
            // xmlCommand null, and null is returned without initializing anything.
            if (xmlNodeCommand.LocalName.Equals(g_ControlDialogBoxLauncher))
            {
                xmlCommand = new XMLRibbonGroupDialogBoxLauncher(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlButton))
            {
                xmlCommand = new XMLRibbonButton(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlButtonDropdown))
            {
                xmlCommand = new XMLRibbonButtonDropdown(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlComboBox))
            {
                xmlCommand = new XMLRibbonComboBox(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlEditBox))
            {
                xmlCommand = new XMLRibbonTextBox(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals("checkBox"))
            {
                xmlCommand = new XMLRibbonCheckBox(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals("label"))
            {
                xmlCommand = new XMLRibbonLabel(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlColorButton))
            {
                xmlCommand = new XMLRibbonColorButton(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlGallery))
            {
                xmlCommand = new XMLRibbonGallery(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlBoxItem))
            {
                xmlCommand = new XMLRibbonBox(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlSeparator))
            {
                xmlCommand = new XMLRibbonSeparator(pluginInfo, xmlGroup);
            }
            else if (xmlNodeCommand.LocalName.Equals(g_ControlIntegerUpDown))
            {
                xmlCommand = new XMLRibbonIntegerUpDown(pluginInfo, xmlGroup);
            }
            if (xmlCommand != null)
            {
                // The new command reads its own attributes and children from the element after
                // construction.
                xmlCommand.Initialize(xmlNodeCommand);
            }
            return xmlCommand;
        }

        /// <summary>
        /// 加载Image
        /// </summary>
        /// <returns>布尔值</returns>
        public bool LoadImage()
        {
            // Takes whatever bitmap is loaded for the current file name; returns false when none
            // comes back.
            m_bitmap = CommonToolkit.RibbonWrap.GetBitmap(m_imageFile);
            return (m_bitmap != null);
        }

        /// <param name="otherGroup">已经存在的组</param>
        /// <returns>布尔值</returns>
        public bool MergeGroup(XMLRibbonGroup otherGroup)
        {
            // The other group's plugin infos are added first, then each of its items is merged or
            // copied. Its dialog box launcher is not carried over, and the method returns true
            // when the loop completes.
            AddPluginInfos(otherGroup.PluginInfoList);

            foreach (XMLRibbonCommand commandd in otherGroup.Items)
            {
                //如果当前item是容器，且key不为空且与当前组中已存在的控件key重复，则合并子控件
                if (commandd.IsContainer && commandd.Key != string.Empty && Items.Contains(commandd.Key))
                {
                    XMLRibbonCommand dstItem = Items[commandd.Key];
                    dstItem.Merge(commandd);
                }
                else//否则直接把该控件作为同一组的下一个控件
                {
                    commandd.CopyTo(this);
                }
            }
            return true;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="parent">父级元素</param>
        /// <returns>克隆后的XMLRibbonGroup</returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonGroup xmlGoup = null;
            try
            {
                // A failure anywhere below is logged, and the partly built copy is returned, or
                // null if the constructor itself failed.
                xmlGoup = new XMLRibbonGroup(parent as XMLRibbonTab);
                // The designing flag is copied from the parent, not from this group, and is set
                // before any child exists.
                xmlGoup.IsDesigning = parent.IsDesigning;
                xmlGoup.AddPluginInfos(this.PluginInfoList);
                xmlGoup.Key = Key;
                xmlGoup.Label = Label;
                // Only the file name is copied; the copy has no bitmap until its LoadImage is
                // called.
                xmlGoup.ImageFile = ImageFile;
                xmlGoup.Visible = Visible;

                xmlGoup.Index = Index;

                xmlGoup.CustomProperty = CustomProperty;

                if (m_xmlDialogBoxLauncher != null)
                {
                    // Children are attached by calling CopyTo on each one with the new group as
                    // target, launcher first, then items in their current order.
                    m_xmlDialogBoxLauncher.CopyTo(xmlGoup);
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    Items[i].CopyTo(xmlGoup);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return xmlGoup;
        }

        public override void AddSubItem(XMLCommandBase subItem)
        {
            // A subItem that is not an XMLRibbonCommand becomes null here; the resulting exception
            // is caught and logged, and nothing is added.
            XMLRibbonCommand item = subItem as XMLRibbonCommand;
            try
            {
                // A launcher is taken only when the group has none yet, and the DialogBoxLauncher
                // setter also requires its Parent to be this group; otherwise it is dropped
                // silently.
                if (item.CommandType == XMLCommandType.DialogBoxLauncher)
                {
                    if (this.DialogBoxLauncher == null)
                    {
                        this.DialogBoxLauncher = item as XMLRibbonGroupDialogBoxLauncher;
                    }
                }
                else
                {
                    // Same ordered insertion as in Initialize, so items added at design time land
                    // among the existing items by their Index.
                    int pos = this.Items.Count;
                    for (int i = this.Items.Count - 1; i >= 0; i--)
                    {
                        if (this.Items[i].Index > item.Index)
                        {
                            pos--;
                        }
                        else
                        {
                            break;
                        }
                    }
                    if (pos < 0 || pos == this.Items.Count)
                    {
                        this.Items.Add(item);
                    }
                    else
                    {
                        this.Items.Insert(pos, item);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonCommand preCommand = preItem as XMLRibbonCommand;
                XMLRibbonCommand subCommand = insertItem as XMLRibbonCommand;
                if (subCommand != null)
                {
                    // Without a preceding command, the new item goes first with Index 0; otherwise
                    // it goes right after preItem with an Index one higher.
                    int insertPos = 0;
                    subCommand.Index = 0;
                    if (preCommand != null)
                    {
                        if (!m_commands.Contains(preCommand))
                        {
                            // A preItem that is not in this group aborts the insert; the exception
                            // is caught and logged below.
                            throw new Exception("Error.");
                        }
                        insertPos = m_commands.IndexOf(preCommand) + 1;
                        subCommand.Index = preCommand.Index + 1;
                    }
                    m_commands.Insert(insertPos, subCommand);
                    // If the next item's Index is not above the new one, every later item is
                    // renumbered consecutively. With Indexes [0, 1, 2] and preItem at Index 0, the
                    // new item gets Index 1 at position 1, and the old 1 and 2 become 2 and 3.
                    if (insertPos + 1 < m_commands.Count)
                    {
                        if (subCommand.Index >= m_commands[insertPos + 1].Index)
                        {
                            for (int i = insertPos + 1; i < m_commands.Count; i++)
                            {
                                m_commands[i].Index = i - insertPos + subCommand.Index;
                            }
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
        /// 执行移除功能区组
        /// </summary>
        protected override bool DoRemove()
        {
            bool bRemove = false;
            try
            {
                // Removal goes through the parent tab's Items. If Parent is not an XMLRibbonTab,
                // the exception is logged and false is returned.
                XMLRibbonTab tab = this.Parent as XMLRibbonTab;
                bRemove = tab.Items.Remove(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bRemove;
        }

        /// <summary>
        /// 在功能区组池中创建命令，并将该命令添加到功能区组。
        /// </summary>
        /// <param name="commandType">命令的类型</param>
        /// <returns>XMLCommandBase</returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // The command takes this group's designing flag and is then placed by AddSubItem
            // according to its Index. A launcher is not attached when the group already has one,
            // but it is still returned.
            XMLCommandBase command = XMLCreator.CreateElement(commandType);
            command.IsDesigning = IsDesigning;
            this.AddSubItem(command);
            return command;
        }

        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool bCan = true;
            try
            {
                // A group whose only plugin info is the one being removed refuses. Otherwise the
                // launcher and then each item are asked, and the first refusal decides. On an
                // exception, the value reached so far is returned.
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {
                    bCan = false;
                }
                else
                {
                    if (m_xmlDialogBoxLauncher != null)
                    {
                        bCan = m_xmlDialogBoxLauncher.CanRemovePluginInfo(pluginInfo);
                    }
                    if (bCan)
                    {
                        for (int i = 0; i < m_commands.Count; i++)
                        {
                            XMLRibbonCommand command = m_commands[i];
                            if (!command.CanRemovePluginInfo(pluginInfo))
                            {
                                bCan = false;
                                break;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bCan;
        }

        /// <param name="pluginInfo">有效的插件信息</param>
        /// <param name="parent">父节点</param>
        /// <returns>保存的XMLCommandBase</returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonGroup newGroup = null;
            try
            {
                // Only a group that holds this plugin info is saved; otherwise null is returned.
                if (PluginInfoList.Contains(pluginInfo))
                {
                    // The saved group gets only the given plugin info; children whose own save
                    // returns null are left out.
                    newGroup = new XMLRibbonGroup(pluginInfo, parent as XMLRibbonTab);
                    newGroup.Key = Key;
                    newGroup.Label = Label;
                    newGroup.ImageFile = ImageFile;
                    newGroup.Visible = this.Visible;
                    newGroup.Index = this.Index;
                    newGroup.CustomProperty = this.CustomProperty;

                    if (m_xmlDialogBoxLauncher != null)
                    {
                        XMLRibbonGroupDialogBoxLauncher subCommand = m_xmlDialogBoxLauncher.SaveToPluginInfo(pluginInfo, newGroup) as XMLRibbonGroupDialogBoxLauncher;
                        // Goes through the DialogBoxLauncher setter, which keeps the saved
                        // launcher only if its Parent is newGroup.
                        newGroup.DialogBoxLauncher = subCommand;
                    }
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XMLRibbonCommand subCommand = m_commands[i].SaveToPluginInfo(pluginInfo, newGroup) as XMLRibbonCommand;
                        if (subCommand != null)
                        {
                            // Items are appended with Add in their current order rather than
                            // placed by Index.
                            newGroup.Items.Add(subCommand);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return newGroup;
        }

        /// <summary>
        /// 切换插件后，替换存储的插件信息所对应的WinForms控件。
        /// </summary>
        /// <param name="pluginInfo">新的插件信息</param>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // base.ChangePluginInfo runs first, then the launcher and each item are switched to
            // the same plugin info.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                if (m_xmlDialogBoxLauncher != null)
                {
                    m_xmlDialogBoxLauncher.ChangePluginInfo(pluginInfo);
                }

                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清理资源
        /// </summary>
        internal override void ClearResources()
        {
            try
            {
                base.ClearResources();
                // Disposes the group's bitmap, then clears resources in the launcher and in every
                // item.
                if (m_bitmap != null)
                {
                    m_bitmap.Dispose();
                    m_bitmap = null;
                }
                if (m_xmlDialogBoxLauncher != null)
                {
                    m_xmlDialogBoxLauncher.ClearResources();
                }
                for (int i = 0; i < m_commands.Count; i++)
                {
                    m_commands[i].ClearResources();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                // With a null document nothing is written and null is returned.
                if (document != null)
                {
                    // Writes the same attribute names that Initialize reads, so the element can be
                    // loaded back; Visible is written in lower case as true or false.
                    element = document.CreateElement("group");
                    element.SetAttribute("index", this.Index.ToString());
                    element.SetAttribute(XMLCommandBase.g_AttributionID, this.Key);
                    element.SetAttribute("label", this.Label);
                    element.SetAttribute("image", this.ImageFile);
                    element.SetAttribute(XMLCommandBase.g_AttributionVisible, this.Visible.ToString().ToLower());
                    element.SetAttribute(XMLCommandBase.g_AttributionCustomProperty, this.CustomProperty);

                    if (m_xmlDialogBoxLauncher != null)
                    {
                        // The launcher element comes before the item elements, and items are
                        // written in list order.
                        XmlElement xmlElem = m_xmlDialogBoxLauncher.ToXML(document);
                        element.AppendChild(xmlElem);
                    }

                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        XmlElement xmlElem = m_commands[i].ToXML(document);
                        element.AppendChild(xmlElem);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }

        internal override bool ContainsAction(Type ctrlActionType)
        {
            bool bContain = false;
            try
            {
                // Stops at the first child, launcher first, whose ContainsAction returns true.
                if (m_xmlDialogBoxLauncher != null)
                {
                    bContain = m_xmlDialogBoxLauncher.ContainsAction(ctrlActionType);
                }
                if (!bContain)
                {
                    for (int i = 0; i < m_commands.Count; i++)
                    {
                        bContain = m_commands[i].ContainsAction(ctrlActionType);
                        if (bContain)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return bContain;
        }

        internal override int GetCommandsCount()
        {
            // The group itself is not counted. A launcher adds one, and each item adds whatever
            // its own GetCommandsCount returns. A launcher plus two items counting 1 and 3 gives
            // 5.
            int count = 0;
            if (m_xmlDialogBoxLauncher != null)
            {
                count++;
            }
            for (int i = 0; i < m_commands.Count; i++)
            {
                count += m_commands[i].GetCommandsCount();
            }
            return count;
        }

        #region IComparable<XMLRibbonGroup> 成员

        public int CompareTo(XMLRibbonGroup other)
        {
            // Negative when this group's Index is lower, so sorting puts lower Indexes first;
            // Index 2 against 5 gives -3.
            return this.Index - other.Index;
        }

        #endregion

        #region IComparer<XMLRibbonGroup> 成员

        public int Compare(XMLRibbonGroup x, XMLRibbonGroup y)
        {
            // Same Index difference as CompareTo, for use as a comparer object.
            return x.Index - y.Index;
        }
        #endregion
    }
}
