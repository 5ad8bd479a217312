/*
 * Models one ribbon tab in the designer: its label, key, index, visibility, associated form class
 * and an ordered collection of groups. Initialize reads a tab element and builds one group per
 * child element, while ToXML writes the same attributes back, so the two must stay in step. Design
 * state, plugin-info changes, resource clearing, action lookup and command counting are each
 * forwarded to every group. MergeTab, Clone and SaveToPluginInfo rebuild or combine tabs group by
 * group, and AddSubItem and InsertSubItem keep the groups ordered by Index.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 命令条上标签页命令项实现类。
    /// </summary>
    internal class XMLRibbonTab : XMLCommandBase, IComparable<XMLRibbonTab>, IComparer<XMLRibbonTab>
    {
        /// <summary>
        /// The owning ribbon, also passed to the base constructor as the parent.
        /// </summary>
        private XMLRibbon m_xmlRibbon;
        /// <summary>
        /// Groups are the tab's only children; every recursive operation below walks this
        /// collection.
        /// </summary>
        private XMLRibbonGroupCollection m_groups;
        private string m_label;
        private string m_formClassName;
        /// <summary>
        /// Set only from inside the assembly, and passed along as the same reference by Clone and
        /// SaveToPluginInfo.
        /// </summary>
        private IForm m_formClass;
        private IXMLCreator m_xmlCreator;

        /// <summary>
        /// 获取或设置一个值，该值表示是否处于设计模式。
        /// </summary>
        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                base.IsDesigning = value;
                // The flag is pushed to every current group so the subtree shares one design
                // state; groups made later through CreateElement take the tab's value at that
                // time.
                foreach (XMLRibbonGroup child in this.m_groups)
                {
                    child.IsDesigning = value;
                }
            }
        }

        /// <summary>
        /// 获取命令条类
        /// </summary>
        public XMLRibbon Ribbon
        {
            get
            {
                return m_xmlRibbon;
            }
        }

        /// <summary>
        /// 获取面板集合
        /// </summary>
        public XMLRibbonGroupCollection Items
        {
            get
            {
                return m_groups;
            }
        }

        /// <summary>
        ///  获取或设置标签页的本地化标题文本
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
        /// Tabs are visible unless the XML sets the visible attribute to the false value.
        /// </summary>
        private bool m_visible = true;

        /// <summary>
        ///   获取或设置一个值，该值指示选项卡是否可见。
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
        /// 获取或设置标签页的打开窗体类
        /// </summary>
        public string FormClassName
        {
            get
            {
                return m_formClassName;
            }
            set
            {
                m_formClassName = value;
            }
        }

        /// <summary>
        /// 获取或设置标签页关联的自定义窗口。
        /// </summary>
        public IForm AssociatedForm
        {
            get
            {
                return m_formClass;
            }
            internal set
            {
                m_formClass = value;
            }
        }

        internal override IXMLCreator XMLCreator
        {
            get
            {
                // The creator is built on first use and cached, and its default-value creator is
                // tied to this tab, so new groups get their defaults from it.
                if (this.m_xmlCreator == null)
                {
                    this.m_xmlCreator = new XMLRibbonTabItemsCreator(this);
                    this.m_xmlCreator.DefaultValueCreator = new RibbonCommandDefaultValueCreator(this);
                }
                return this.m_xmlCreator;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="pluginInfo">插件信息类</param>
        /// <param name="xmlRibbon">命令条类</param>
        public XMLRibbonTab(PluginInfo pluginInfo, XMLRibbon xmlRibbon)
            : base(xmlRibbon)
        {
            this.m_commandType = XMLCommandType.RibbonTab;
            this.m_xmlRibbon = xmlRibbon;
            this.FormClassName = string.Empty;
            
            this.m_groups = new XMLRibbonGroupCollection();
            // This constructor attaches a plugin info, which Initialize needs because each parsed
            // group takes PluginInfoList[0]. The other constructor attaches none, so callers such
            // as Clone add plugin infos afterwards.
            this.AddPluginInfo(pluginInfo);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlRibbon">命令条类</param>
        public XMLRibbonTab(XMLRibbon xmlRibbon)
            : base(xmlRibbon)
        {
            this.m_commandType = XMLCommandType.RibbonTab;
            this.m_xmlRibbon = xmlRibbon;
            this.m_formClassName = string.Empty;

            this.m_groups = new XMLRibbonGroupCollection();
        }

        /// <summary>
        ///  初始化命令读取xml配置文件
        /// </summary>
        internal override bool Initialize(XmlElement xmlNodeTab)
        {
            base.Initialize(xmlNodeTab);
            try
            {
                // A missing attribute gives an empty string rather than an exception, so an absent
                // label leaves Label empty.
                this.Label = xmlNodeTab.GetAttribute("label");
            }
            catch
            { }

            try
            {
                // The comparison ignores case, so any value other than the false value, including
                // an absent attribute, keeps the tab visible.
                this.Visible = !xmlNodeTab.GetAttribute(XMLCommandBase.g_AttributionVisible).Equals(XMLCommandBase.g_ValueFalse, StringComparison.CurrentCultureIgnoreCase);
            }
            catch
            { }

            try
            {
                this.Key = xmlNodeTab.GetAttribute(XMLCommandBase.g_AttributionID);
            }
            catch
            { }

            try
            {
                // If the conversion throws, the exception is swallowed and Index keeps its
                // previous value.
                this.Index = CommonToolkit.RibbonWrap.ConvertStringToInt(xmlNodeTab.GetAttribute("index"));
            }
            catch
            { }

            try
            {
                this.FormClassName = xmlNodeTab.GetAttribute(XMLCommandBase.g_AttributionFormClass);
            }
            catch
            { }

            // Every element child becomes a group whatever its tag name, while comments and text
            // nodes are skipped.
            foreach (XmlNode child in xmlNodeTab.ChildNodes)
            {
                if (child is XmlElement)
                {
                    // Takes the first plugin info, so the tab must have been built with the
                    // plugin-info constructor before Initialize is called.
                    XMLRibbonGroup group = new XMLRibbonGroup(this.PluginInfoList[0], this);
                    group.Initialize((XmlElement)child);
                    this.m_groups.Add(group);
                }
            }//循环结束
            // A tab without group elements reports failure, although its attributes are already
            // set.
            return (this.m_groups.Count > 0);
        }

        /// <summary>
        ///  供 RibbonDesigner 的插件信息使用 合并选项卡 
        /// </summary>
        public bool MergeTab(XMLRibbonTab otherTab)
        {
            // The other tab's plugin infos are added first, then groups are matched by Key. A
            // group with an existing key is merged into the matching group, and a group with a new
            // key is copied under this tab.
            this.AddPluginInfos(otherTab.PluginInfoList);
            foreach (XMLRibbonGroup otherGroup in otherTab.m_groups)
            {
                if (this.m_groups.Contains(otherGroup.Key))
                {
                    XMLRibbonGroup thisGroup = this.Items[otherGroup.Key];
                    thisGroup.MergeGroup(otherGroup);
                }
                else
                {
                    otherGroup.CopyTo(this);
                }
            }

            return true;
        }

        #region Interface IComparable<RibbonTabCommand>

        /// <summary>
        /// 汇报对象和一个被指定对象间的顺序关系
        ///<paramref name="other"></paramref>
        ///<returns>返回一个表示此实例与 other 在排序顺序中的相对位置的有符号数值。小于 0 — 此实例位于 other 之前。0 — 此实例与 other 在排序顺序中的位置相同。大于 0 — 此实例位于 other 之后。</returns>
        /// </summary>
        public int CompareTo(XMLRibbonTab other)
        {
            // Tabs sort ascending by Index; e.g. this tab at Index 3 against one at 5 gives -2, so
            // this tab comes first. Compare below applies the same rule to two tabs.
            return this.Index - other.Index;
        }
        #endregion

        #region Interface IComparer<RibbonTabCommand>

        /// <summary>
        /// 比较两个对象并返回一个值，指示一个对象是小于、等于还是大于另一个对象。
        /// </summary>
        public int Compare(XMLRibbonTab x, XMLRibbonTab y)
        {
            return x.Index - y.Index;
        }
        #endregion

        #region Implementation
        /// <summary>
        ///  克隆
        /// </summary>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            // The clone's ribbon is the given parent cast to XMLRibbon, which is null when the
            // parent is any other type.
            XMLRibbonTab tab = new XMLRibbonTab(parent as XMLRibbon);
            // Design state comes from the new parent, not from this tab. It is set while the clone
            // has no groups yet, so only the tab itself receives it here.
            tab.IsDesigning = parent.IsDesigning;
            tab.AddPluginInfos(this.PluginInfoList);
            tab.Label = this.Label;
            tab.Visible = this.Visible;
            tab.Key = this.Key;
            tab.Index = this.Index;
            tab.FormClassName = this.FormClassName;
            tab.AssociatedForm = this.AssociatedForm;

            for (int i = 0; i < this.Items.Count; i++)
            {
                // Groups are brought over through each group's CopyTo with the clone as the
                // target.
                this.Items[i].CopyTo(tab);
            }
            return tab;
        }

        /// <summary>
        /// 创建相关命令
        /// </summary>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            // The new element takes this tab's design state and is placed by AddSubItem according
            // to its Index.
            XMLCommandBase xmlCommandBase = this.XMLCreator.CreateElement(commandType);
            xmlCommandBase.IsDesigning = this.IsDesigning;
            this.AddSubItem(xmlCommandBase);
            return xmlCommandBase;
        }

        /// <summary>
        ///  删除子类
        /// </summary>
        protected override bool DoRemove()
        {
            bool success = false;
            try
            {
                // Removal goes through the parent ribbon's tab list, then through the tab
                // collection registered for the tab's form class, and the returned flag is the
                // second removal's result. If no collection is registered for that form class, the
                // lookup throws, the trace is logged and the first removal's result is returned.
                XMLRibbon ribbon = this.Parent as XMLRibbon;
                string formClassName = XMLRibbon.GetRealFormClass(this.FormClassName);
                success = ribbon.Tabs.Remove(this);
                XMLRibbonTabCollection formTabCollection = ribbon.FormClassDictionary[formClassName];
                success = formTabCollection.Remove(this);
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return success;
        }

        /// <summary>
        /// 判断是否可移除插件项信息
        /// </summary>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool retValue = true;
            try
            {
                // A plugin info cannot be removed when it is the tab's only one. Otherwise every
                // group must also allow its removal, and the first group that refuses makes the
                // answer false.
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {
                    retValue = false;
                }
                else
                {
                    for (int i = 0; i < this.m_groups.Count; i++)
                    {
                        XMLRibbonGroup ribbonItem = this.m_groups[i];
                        if (!ribbonItem.CanRemovePluginInfo(pluginInfo))
                        {
                            retValue = false;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return retValue;
        }

        /// <summary>
        /// 插件配置到XmComandBase.xml文件
        /// </summary>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonTab resultTab = null;
            try
            {
                // Only a tab that lists this plugin info produces a copy, and null is returned
                // otherwise. The copy keeps only the groups whose own SaveToPluginInfo returns a
                // group.
                if (this.PluginInfoList.Contains(pluginInfo))
                {
                    resultTab = new XMLRibbonTab(pluginInfo, parent as XMLRibbon);
                    resultTab.Label = this.Label;
                    resultTab.Visible = this.Visible;
                    resultTab.Key = this.Key;
                    resultTab.Index = this.Index;
                    resultTab.FormClassName = this.FormClassName;
                    resultTab.AssociatedForm = this.AssociatedForm;

                    for (int i = 0; i < this.m_groups.Count; i++)
                    {
                        XMLRibbonGroup childRibbonItem = this.m_groups[i].SaveToPluginInfo(pluginInfo, resultTab) as XMLRibbonGroup;
                        if (childRibbonItem != null)
                        {
                            resultTab.Items.Add(childRibbonItem);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return resultTab;
        }

        /// <summary>
        /// 修改插件信息对象的
        /// </summary>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base applies the change to the tab first, then to each group in order; an
            // exception from one group stops the rest and is only logged.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < this.m_groups.Count; i++)
                {
                    this.m_groups[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 删除选项卡包含的所有相关属性包括图片资源，鼠标图片资源等
        /// </summary>
        internal override void ClearResources()
        {
            try
            {
                // The tab's own resources are cleared before each group's; a failure stops the
                // remaining groups and is logged.
                base.ClearResources();
                for (int i = 0; i < this.m_groups.Count; i++)
                {
                    this.m_groups[i].ClearResources();
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加子菜单
        /// </summary>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            XMLRibbonGroup subGroup = subItem as XMLRibbonGroup;
            try
            {
                // Walks back from the end to the slot after the last group whose Index is not
                // greater than the new one, so equal indexes keep insertion order. E.g. indexes
                // 1,3,5 with a new group at 4 give insertIndex 2, and the result is 1,3,4,5.
                int insertIndex = this.Items.Count;//添加项默认到最后
                for (int i = this.Items.Count - 1; i >= 0; i--)
                {
                    if (this.Items[i].Index <= subGroup.Index)
                    {
                        break;
                    }
                    insertIndex--;
                }
                // insertIndex cannot fall below zero in the loop; a group with the smallest Index
                // ends at 0 and is inserted first, and a value equal to Count appends.
                if (insertIndex < 0 || insertIndex == this.Items.Count)
                {
                    this.Items.Add(subGroup);
                }
                else
                {
                    this.Items.Insert(insertIndex, subGroup);
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 插入新命令子类
        /// </summary>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            try
            {
                XMLRibbonGroup preGroup = preItem as XMLRibbonGroup;
                XMLRibbonGroup insertGroup = insertItem as XMLRibbonGroup;
                if (insertGroup != null)
                {
                    // Without a preceding group the new group goes first with Index 0; with one,
                    // it goes right after it with that group's Index plus one.
                    int index = 0;//要插入的新对象项的位置，默认为 0 插到最前面
                    insertGroup.Index = 0;//要插入的新对象项的位置，默认为 0 插到最前面
                    if (preGroup != null)
                    {
                        // preGroup must belong to this tab; otherwise the thrown exception is
                        // caught and logged and nothing is inserted.
                        if (!this.m_groups.Contains(preGroup))
                        {
                            throw new Exception("Error.");
                        }
                        index = this.m_groups.IndexOf(preGroup) + 1;
                        insertGroup.Index = preGroup.Index + 1;
                    }

                    this.m_groups.Insert(index, insertGroup);
                    // When the new Index reaches the next group's, every later group is renumbered
                    // consecutively from it. E.g. A0,B1,C2 with an insertion after A becomes
                    // A0,N1,B2,C3.
                    if (index + 1 < this.m_groups.Count && insertGroup.Index >= this.m_groups[index + 1].Index)
                    {
                        for (int i = index + 1; i < this.m_groups.Count; i++)
                        {
                            this.m_groups[i].Index = i - index + insertGroup.Index;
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
        ///  将对象相关属性值转换为对应的XMlement 
        /// </summary>
        internal override XmlElement ToXML(XmlDocument document)
        {
            XmlElement element = null;
            try
            {
                if (document != null)
                {
                    // Writes the attributes that Initialize reads, with visibility lower-cased to
                    // "true" or "false", then one child element per group in list order.
                    element = document.CreateElement("tab");
                    element.SetAttribute("index", this.Index.ToString());
                    element.SetAttribute(g_AttributionID, this.Key);
                    element.SetAttribute("label", this.Label);
                    element.SetAttribute(g_AttributionFormClass, this.FormClassName);
                    element.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());

                    for (int i = 0; i < this.m_groups.Count; i++)
                    {
                        XmlElement groupElement = this.m_groups[i].ToXML(document);
                        element.AppendChild(groupElement);
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }
            return element;
        }

        /// <summary>
        /// 判断操作是否包含指定类
        /// </summary>
        internal override bool ContainsAction(Type ctrlActionType)
        {
            bool isContains = false;
            try
            {
                // Stops at the first group that contains the action type.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    isContains = this.Items[i].ContainsAction(ctrlActionType);
                    if (isContains)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Application.ActiveApplication.Output.Output(ex.StackTrace, InfoType.Exception);
            }

            return isContains;
        }

        internal override int GetCommandsCount()
        {
            // The tab contributes no commands itself; the count is the sum of its groups' counts.
            int result = 0;
            for (int i = 0; i < this.m_groups.Count; i++)
            {
                result += this.m_groups[i].GetCommandsCount();
            }
            return result;
        }
        #endregion
    }
}
