/*
 * Models a ribbon gallery of the XML interface configuration. It holds two ordered child lists,
 * ribbon commands in Items and gallery item groups in ItemGroups, plus layout settings for the
 * items: width, maximum columns, text alignment and image position. Initialize parses the settings
 * and both lists from the node and ToXML writes them back, while Merge, Clone, SaveToPluginInfo,
 * ChangePluginInfo, ClearResources, ContainsAction, GetCommandsCount and IsDesigning walk both
 * lists. The loader and AddSubItem keep each list sorted by the children's Index, and
 * InsertSubItem places a child after a given sibling and renumbers the ones that follow. The
 * XMLCreator is built lazily and decides which element types CreateElement can produce.
 */
namespace SuperMap.Desktop
{
    using System;
    using System.Windows.Forms;
    using System.Xml;

    /// <summary>
    /// 带有多个子节点或者是下拉图集的控件，如果有多个子节点的话，那么这些子节点就是显示在图间内。
    /// </summary>
    internal class XMLRibbonGallery : XMLRibbonCommand
    {
        /// <summary>
        /// 子项
        /// </summary>
        private XMLRibbonCommandCollection m_subItems = new XMLRibbonCommandCollection();
        /// <summary>
        /// Gallery item groups, loaded from gallery-items elements. Merge matches them by Key, so
        /// groups without a key are dropped at load time.
        /// </summary>
        private XMLRibbonGalleryItemGroupCollection m_itemGroups = new XMLRibbonGalleryItemGroupCollection();
        /// <summary>
        /// 图标对齐方式
        /// </summary>
        private System.Drawing.ContentAlignment m_contentImageAlignmentt = System.Drawing.ContentAlignment.MiddleCenter;
        /// <summary>
        /// 文本对齐方式
        /// </summary>
        private System.Drawing.ContentAlignment m_contentTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        /// <summary>
        /// 子项的图标和文本在子项中的相对位置。
        /// </summary>
        private TextImageRelation m_itemsTextImageRelation = TextImageRelation.ImageAboveText;
        /// <summary>
        /// 子控件宽度
        /// </summary>
        private int m_width = 64; //默认宽度设为64
        /// <summary>
        /// 最大的列数
        /// </summary>
        private int m_maxGalleryColumns = 3;

        /// <summary>
        /// 带插件信息的构造函数
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <param name="parent">父元素</param>
        public XMLRibbonGallery(PluginInfo pluginInfo, XMLCommandBase parent)
            : base(pluginInfo, parent)
        {
            this.m_commandType = XMLCommandType.Gallery;
            // Only this constructor registers the plugin info. The parent-only constructor leaves
            // PluginInfoList as the base constructor sets it, while loading children indexes
            // PluginInfoList[0].
            this.AddPluginInfo(pluginInfo);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent">父元素</param>
        public XMLRibbonGallery(XMLCommandBase parent)
            : base(parent)
        {
            this.m_commandType = XMLCommandType.Gallery;
        }

        /// <summary>
        /// 信息项目
        /// </summary>
        public XMLRibbonCommandCollection Items
        {
            get
            {
                return this.m_subItems;
            }
        }
        /// <summary>
        /// RibbonGallery内的Group
        /// </summary>
        public XMLRibbonGalleryItemGroupCollection ItemGroups
        {
            get
            {
                return this.m_itemGroups;
            }
        }

        /// <summary>
        /// 获取或设置图标的对齐方式
        /// </summary>
        public System.Drawing.ContentAlignment ItemsImageAlignment
        {
            get
            {
                return this.m_contentImageAlignmentt;
            }
            set
            {
                this.m_contentImageAlignmentt = value;
            }
        }

        /// <summary>
        /// 获取或设置文本的对齐方式
        /// </summary>
        public System.Drawing.ContentAlignment ItemsTextAlignment
        {
            get
            {
                return this.m_contentTextAlignment;
            }
            set
            {
                this.m_contentTextAlignment = value;
            }
        }

        /// <summary>
        /// 子项的图标和文本在子项中的相对位置。
        /// </summary>
        public TextImageRelation ItemsTextImageRelation
        {
            get
            {
                return this.m_itemsTextImageRelation;
            }
            set
            {
                this.m_itemsTextImageRelation = value;
            }
        }

        /// <summary>
        /// 子控件宽度
        /// </summary>
        public int ItemsWidth
        {
            get
            {
                return this.m_width;
            }
            set
            {
                this.m_width = value;
            }
        }

        /// <summary>
        /// 最大的列数
        /// </summary>
        public int MaxGalleryColumns
        {
            get
            {
                return this.m_maxGalleryColumns;
            }
            set
            {
                this.m_maxGalleryColumns = value;
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="xmlNodeCommand">命令的XML节点</param>
        /// <returns>是否成功</returns>
        internal override bool Initialize(XmlElement xmlNodeCommand)
        {
            base.Initialize(xmlNodeCommand);
            try
            {
                // The key is read again from the ID attribute after the base initialization. Any
                // error is ignored and the existing key kept.
                this.Key = xmlNodeCommand.GetAttribute(g_AttributionID);
            }
            catch
            {
            }

            string strValue = xmlNodeCommand.GetAttribute(g_AttributionItemsTextAlignment);
            // Only the left and right constants change the alignment, and anything else, including
            // a missing attribute, gives MiddleCenter. ToXML writes MiddleCenter as an empty
            // string, which comes back here as MiddleCenter again.
            switch (strValue)
            {
                case g_ValueLeft:
                    this.ItemsTextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
                    break;
                case g_ValueRight:
                    this.ItemsTextAlignment = System.Drawing.ContentAlignment.MiddleRight;
                    break;
                default:
                    this.ItemsTextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
                    break;
            }
            string imagePosition = xmlNodeCommand.GetAttribute(g_AttributionImagePosition);
            // Top, left, bottom and right map to the four TextImageRelation values, and anything
            // else gives ImageAboveText. ToXML writes ImageAboveText as an empty string, which
            // reads back through the default branch to the same value.
            switch (imagePosition)
            {
                case g_ValueTop:
                    this.ItemsTextImageRelation = TextImageRelation.ImageAboveText;
                    break;
                case g_ValueLeft:
                    this.ItemsTextImageRelation = TextImageRelation.ImageBeforeText;
                    break;
                case g_ValueBottom:
                    this.ItemsTextImageRelation = TextImageRelation.TextAboveImage;
                    break;
                case g_ValueRight:
                    this.ItemsTextImageRelation = TextImageRelation.TextBeforeImage;
                    break;
                default:
                    this.ItemsTextImageRelation = TextImageRelation.ImageAboveText;
                    break;
            }

            string strSize = xmlNodeCommand.GetAttribute(g_AttributionGalleryItemWidth);
            try
            {
                // A missing attribute is an empty string, which Convert.ToInt32 rejects with an
                // exception, so the width stays at its current value. For example, "80" sets 80,
                // while "wide" leaves 64. Negative numbers are accepted as they are.
                this.m_width = Convert.ToInt32(strSize);
            }
            catch
            {
            }

            strSize = xmlNodeCommand.GetAttribute(g_AttributionGalleryMaxColumns);
            try
            {
                // Same rule as the width: an empty or non-numeric value keeps the previous column
                // count.
                this.MaxGalleryColumns = Convert.ToInt32(strSize);
            }
            catch
            {
            }

            foreach (XmlNode xmlNode in xmlNodeCommand.ChildNodes)
            {
                if (xmlNode is System.Xml.XmlElement)
                {
                    // Every element under the sub-items node is built into a command through
                    // XMLRibbonGroup.BuildCommand with this gallery's first plugin info. A command
                    // that fails to build is skipped.
                    if (xmlNode.LocalName.Equals(g_NodeSubItems))
                    {
                        for (int i = 0; i < xmlNode.ChildNodes.Count; i++)
                        {
                            if (xmlNode.ChildNodes[i] is XmlElement)
                            {

                                XmlElement xItem = xmlNode.ChildNodes[i] as XmlElement;
                                XMLRibbonCommand childItem = null;
                                try
                                {
                                    childItem = XMLRibbonGroup.BuildCommand(this.PluginInfoList[0], this, xItem);
                                }
                                catch
                                {
                                }
                                if (childItem != null)
                                {
                                    // Sorted insertion that walks back from the end while existing
                                    // indices are above the new one. Example: indices [1,3,5] and
                                    // a new Index 4. At j=2, 5>4 moves preIndex to 2; at j=1, 3<=4
                                    // stops the walk, so the child is inserted at 2, giving
                                    // [1,3,4,5]. A new child with an equal Index goes after the
                                    // existing ones, and one below all of them goes to position 0.
                                    int preIndex = this.Items.Count;
                                    for (int j = this.Items.Count - 1; j >= 0; j--)
                                    {
                                        if (this.Items[j].Index <= childItem.Index)
                                        {
                                            break;
                                        }
                                        preIndex--;
                                    }
                                    if (preIndex < 0 || preIndex == this.Items.Count)
                                    {
                                        this.Items.Add(childItem);
                                    }
                                    else
                                    {
                                        this.Items.Insert(preIndex, childItem);
                                    }
                                }
                            }
                        }
                    }
                    else if (xmlNode.Name.Equals(g_NodeGalleryItems))
                    {
                        XmlElement child = xmlNode as XmlElement;
                        //创建子节点，并调用子节点的初始化方法
                        try
                        {
                            XMLRibbonGalleryItemGroup subGroup = new XMLRibbonGalleryItemGroup(this.PluginInfoList[0], this);
                            subGroup.Initialize(child);
                            if (!string.IsNullOrEmpty(subGroup.Key))
                            {
                                this.m_itemGroups.Add(subGroup);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            // Returns true whatever was found in the XML.
            return true;
        }

        /// <summary>
        /// 预加载加载项。
        /// </summary>
        public override void PreLoadCommand()
        {
            // Only commands in Items are considered, not ItemGroups. A command's action is built
            // once, when it is marked PreLoad and has none yet.
            foreach (XMLRibbonCommand command in this.Items)
            {
                if (command.PreLoad && command.CtrlAction == null)
                {
                    command.BuildCtrlAction(null, null);
                }
            }
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="otherCommand">其它项</param>
        public override void Merge(XMLCommand otherCommand)
        {
            // otherCommand must be an XMLRibbonGallery. Otherwise otherControl is null and the
            // loop below throws, after the plugin infos have already been added.
            XMLRibbonGallery otherControl = otherCommand as XMLRibbonGallery;
            this.AddPluginInfos(otherCommand.PluginInfoList);
            foreach (XMLRibbonGalleryItemGroup otherItemGroup in otherControl.ItemGroups)
            {
                // A group with the same non-empty key is merged into the existing one, and any
                // other group is copied in. For example, groups "A" and "B" merged into a gallery
                // holding "A" merge into "A" and add "B".
                if (!string.IsNullOrEmpty(otherItemGroup.Key) && this.ItemGroups.Contains(otherItemGroup.Key))
                {
                    XMLRibbonGalleryItemGroup itemGroup = this.ItemGroups[otherItemGroup.Key];
                    itemGroup.MergeGroup(otherItemGroup);
                }
                else
                {
                    otherItemGroup.CopyTo(this);
                }
            }

            foreach (XMLRibbonCommand otherSubIrem in otherControl.Items)
            {
                // Only container commands with a matching non-empty key are merged. Every other
                // command, including a non-container whose key already exists here, is copied in
                // as another item.
                if (otherSubIrem.IsContainer && otherSubIrem.Key != string.Empty && this.Items.Contains(otherSubIrem.Key))
                {
                    XMLRibbonCommand subItem = this.Items[otherSubIrem.Key];
                    subItem.Merge(otherSubIrem);
                }
                else
                {
                    otherSubIrem.CopyTo(this);
                }
            }
        }

        /// <summary> 
        /// 克隆项
        /// </summary>
        /// <param name="parent">父类</param>
        /// <returns>克隆后的新功能项</returns>
        public override XMLCommandBase Clone(XMLCommandBase parent)
        {
            XMLRibbonGallery command = null;
            // Unlike the other overrides there is no try/catch here, so base.Clone must return an
            // XMLRibbonGallery. Items are copied to the clone first, then ItemGroups.
            command = base.Clone(parent) as XMLRibbonGallery;
            command.ItemsWidth = this.ItemsWidth;
            command.MaxGalleryColumns = this.MaxGalleryColumns;
            command.ItemsImageAlignment = this.ItemsImageAlignment;
            command.ItemsTextAlignment = this.ItemsTextAlignment;
            command.ItemsTextImageRelation = this.ItemsTextImageRelation;
            for (int i = 0; i < this.Items.Count; i++)
            {
                this.Items[i].CopyTo(command);
            }
            for (int i = 0; i < this.ItemGroups.Count; i++)
            {
                this.ItemGroups[i].CopyTo(command);
            }
            return command;
        }

        /// <summary>
        /// 创建一个XML命令项
        /// </summary>
        /// <param name="commandType">XML命令项类型</param>
        /// <returns>XML命令项</returns>
        internal override XMLCommandBase CreateElement(XMLCommandType commandType)
        {
            XMLCommandBase command = this.XMLCreator.CreateElement(commandType);
            // Group types go to the group list and all other types to the command list, both
            // through AddSubItem, so the element is placed by its Index. An element of an
            // unexpected class is still returned but not added.
            if (commandType != XMLCommandType.GalleryItemGroup)
            {
                XMLRibbonCommand newCommand = command as XMLRibbonCommand;
                if (newCommand != null)
                {
                    // New children take the gallery's current design mode, since the IsDesigning
                    // setter only reaches children that already exist.
                    newCommand.IsDesigning = this.IsDesigning;
                    this.AddSubItem(newCommand);
                }
            }
            else
            {
                XMLRibbonGalleryItemGroup itemGroup = command as XMLRibbonGalleryItemGroup;
                if (itemGroup != null)
                {
                    itemGroup.IsDesigning = this.IsDesigning;
                    this.AddSubItem(itemGroup);
                }
            }
            return command;
        }

        /// <summary>
        /// 是否可以删除插件信息
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <returns>true表示可删除</returns>
        internal override bool CanRemovePluginInfo(PluginInfo pluginInfo)
        {
            bool can = true;
            try
            {
                // Removal is refused when the given plugin is the only plugin info, or when any
                // command and then any item group refuses. The group loop runs only if every
                // command allowed it.
                if (this.PluginInfoList.Count == 1 && this.PluginInfoList[0] == pluginInfo)
                {
                    can = false;
                }
                else
                {
                    for (int i = 0; i < this.m_subItems.Count; i++)
                    {
                        XMLRibbonCommand subItem = this.m_subItems[i];
                        if (!subItem.CanRemovePluginInfo(pluginInfo))
                        {
                            can = false;
                            break;
                        }
                    }
                    if (can)
                    {
                        for (int i = 0; i < this.m_itemGroups.Count; i++)
                        {
                            XMLRibbonGalleryItemGroup itemGroup = this.m_itemGroups[i];
                            if (!itemGroup.CanRemovePluginInfo(pluginInfo))
                            {
                                can = false;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return can;
        }

        /// <summary>
        /// 根据插件信息，将命令项只保存和插件信息有关的那部分，其它部分不保存。
        /// </summary>
        /// <param name="pluginInfo">插件信息</param>
        /// <param name="parent">父命令项</param>
        /// <returns>新的XML命令项</returns>
        internal override XMLCommandBase SaveToPluginInfo(PluginInfo pluginInfo, XMLCommandBase parent)
        {
            XMLRibbonGallery newCommand = null;
            try
            {
                // The base call decides whether the gallery belongs to the plugin. The layout
                // settings are copied, and only the commands and groups that themselves return
                // non-null are kept, giving a pruned copy.
                newCommand = base.SaveToPluginInfo(pluginInfo, parent) as XMLRibbonGallery;
                if (newCommand != null)
                {
                    newCommand.ItemsWidth = this.ItemsWidth;
                    newCommand.MaxGalleryColumns = this.MaxGalleryColumns;
                    newCommand.ItemsImageAlignment = this.ItemsImageAlignment;
                    newCommand.ItemsTextAlignment = this.ItemsTextAlignment;
                    newCommand.ItemsTextImageRelation = this.ItemsTextImageRelation;
                    for (int i = 0; i < this.Items.Count; i++)
                    {
                        XMLRibbonCommand subControl = this.Items[i].SaveToPluginInfo(pluginInfo, newCommand) as XMLRibbonCommand;
                        if (subControl != null)
                        {
                            newCommand.Items.Add(subControl);
                        }
                    }
                    for (int i = 0; i < this.ItemGroups.Count; i++)
                    {
                        XMLRibbonGalleryItemGroup subGroup = this.ItemGroups[i].SaveToPluginInfo(pluginInfo, newCommand) as XMLRibbonGalleryItemGroup;
                        if (subGroup != null)
                        {
                            newCommand.ItemGroups.Add(subGroup);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
            return newCommand;
        }

        /// <summary>
        /// 修改插件信息
        /// </summary>
        /// <param name="pluginInfo">新的插件信息，是已经GetInstance()实例化了的插件信息</param>
        internal override void ChangePluginInfo(PluginInfo pluginInfo)
        {
            // The base updates the gallery itself, then both child lists are updated recursively.
            base.ChangePluginInfo(pluginInfo);
            try
            {
                for (int i = 0; i < this.Items.Count; i++)
                {
                    this.Items[i].ChangePluginInfo(pluginInfo);
                }
                for (int i = 0; i < this.ItemGroups.Count; i++)
                {
                    this.ItemGroups[i].ChangePluginInfo(pluginInfo);
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 清除资源
        /// </summary>
        internal override void ClearResources()
        {
            try
            {
                // An exception from the base or from any child ends the loop early. It is logged
                // and the remaining children are left uncleared.
                base.ClearResources();
                for (int i = 0; i < this.m_subItems.Count; i++)
                {
                    this.m_subItems[i].ClearResources();
                }
                for (int i = 0; i < this.m_itemGroups.Count; i++)
                {
                    this.m_itemGroups[i].ClearResources();
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 添加子项
        /// </summary>
        /// <param name="subItem">子项</param>
        public override void AddSubItem(XMLCommandBase subItem)
        {
            try
            {
                // The command type picks the target list. Both branches use the same backward walk
                // as the loader, so children stay ordered by Index. Example: groups with indices
                // [0,2] and a new Index 1 end up as [0,1,2], and a new Index 2 goes after the
                // existing 2.
                if (subItem.CommandType == XMLCommandType.GalleryItemGroup)
                {
                    XMLRibbonGalleryItemGroup galleryItemGroup = subItem as XMLRibbonGalleryItemGroup;
                    int preIndex = this.ItemGroups.Count;
                    for (int i = this.ItemGroups.Count - 1; i >= 0; i--)
                    {
                        if (this.ItemGroups[i].Index <= galleryItemGroup.Index)
                        {
                            break;
                        }
                        preIndex--;
                    }
                    if (preIndex < 0 || preIndex == this.ItemGroups.Count)
                    {
                        this.ItemGroups.Add(galleryItemGroup);
                    }
                    else
                    {
                        this.ItemGroups.Insert(preIndex, galleryItemGroup);
                    }
                }
                else
                {
                    XMLRibbonCommand newSubItem = subItem as XMLRibbonCommand;
                    int preIndex = this.Items.Count;
                    for (int i = this.Items.Count - 1; i >= 0; i--)
                    {
                        if (this.Items[i].Index <= newSubItem.Index)
                        {
                            break;
                        }
                        preIndex--;
                    }
                    if (preIndex < 0 || preIndex == this.Items.Count)
                    {
                        this.Items.Add(newSubItem);
                    }
                    else
                    {
                        this.Items.Insert(preIndex, newSubItem);
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 插入一个新的下级命令项
        /// </summary>
        /// <param name="preItem">之前的命令项</param>
        /// <param name="insertItem">要插入的命令项</param>
        public override void InsertSubItem(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            // Groups and commands live in separate lists, so the type decides which list receives
            // the insertion.
            if (insertItem.CommandType == XMLCommandType.GalleryItemGroup)
            {
                this.InsertGalleryItemGroup(preItem, insertItem);
                return;
            }
            this.InsertRibbonCommand(preItem, insertItem);
        }

        /// <summary>
        /// 插入图集的分组
        /// </summary>
        /// <param name="preItem">之前的命令项</param>
        /// <param name="insertItem">要插入的命令项</param>
        private void InsertGalleryItemGroup(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            // Same rule as InsertRibbonCommand, applied to ItemGroups. A null preItem puts the
            // group first with Index 0. Otherwise it goes after preItem with preItem.Index+1, and
            // the following groups are renumbered consecutively only when the next one's Index is
            // not above the new one.
            try
            {
                XMLRibbonGalleryItemGroup itemGroupPreItem = preItem as XMLRibbonGalleryItemGroup;
                XMLRibbonGalleryItemGroup itemGroupInsertItem = insertItem as XMLRibbonGalleryItemGroup;
                if (itemGroupInsertItem != null)
                {
                    int startIndex = 0;
                    itemGroupInsertItem.Index = 0;
                    if (itemGroupPreItem != null)
                    {
                        if (!this.m_itemGroups.Contains(itemGroupPreItem))
                        {
                            // A preItem that is not in the list is reported through the catch
                            // below, and the list is left unchanged.
                            throw new Exception("命令项插入时发生错误！");
                        }
                        startIndex = this.m_itemGroups.IndexOf(itemGroupPreItem) + 1;
                        itemGroupInsertItem.Index = itemGroupPreItem.Index + 1;
                    }
                    this.m_itemGroups.Insert(startIndex, itemGroupInsertItem);
                    if (startIndex + 1 < this.m_itemGroups.Count)
                    {
                        if (itemGroupInsertItem.Index >= this.m_itemGroups[startIndex + 1].Index)
                        {
                            for (int i = startIndex + 1; i < this.m_itemGroups.Count; i++)
                            {
                                this.m_itemGroups[i].Index = i - startIndex + itemGroupInsertItem.Index;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 插入Ribbon的命令项
        /// </summary>
        /// <param name="preItem">之前的命令项</param>
        /// <param name="insertItem">要插入的命令项</param>
        private void InsertRibbonCommand(XMLCommandBase preItem, XMLCommandBase insertItem)
        {
            // Example: commands with indices [0,1] and an insert after the first one give
            // startIndex 1 and new Index 1, so the list becomes [0,1,1]. The next Index 1 is not
            // above 1, so the last command becomes 2-1+1 = 2, giving [0,1,2].
            try
            {
                XMLRibbonCommand itemRribbonCommandPreItem = preItem as XMLRibbonCommand;
                XMLRibbonCommand itemRribbonCommandInsertItem = insertItem as XMLRibbonCommand;
                if (itemRribbonCommandInsertItem != null)
                {
                    int startIndex = 0;
                    itemRribbonCommandInsertItem.Index = 0;
                    if (itemRribbonCommandPreItem != null)
                    {
                        if (!this.m_subItems.Contains(itemRribbonCommandPreItem))
                        {
                            // A preItem that is not in the list is reported through the catch
                            // below, and the list is left unchanged.
                            throw new Exception("命令项插入时发生错误！");
                        }
                        startIndex = this.m_subItems.IndexOf(itemRribbonCommandPreItem) + 1;
                        itemRribbonCommandInsertItem.Index = itemRribbonCommandPreItem.Index + 1;
                    }
                    this.m_subItems.Insert(startIndex, itemRribbonCommandInsertItem);
                    if (startIndex + 1 < this.m_subItems.Count)
                    {
                        if (itemRribbonCommandInsertItem.Index >= this.m_subItems[startIndex + 1].Index)
                        {
                            for (int i = startIndex + 1; i < this.m_subItems.Count; i++)
                            {
                                this.m_subItems[i].Index = i - startIndex + itemRribbonCommandInsertItem.Index;
                            }
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// Writes the attributes that Initialize reads, then one element per item group and a
        /// single sub-items element holding the commands. That element is written only when there
        /// is at least one command, and Initialize reads both child kinds back. For a null
        /// document, null is returned.
        /// </summary>
        override internal XmlElement ToXML(XmlDocument document)
        {
            XmlElement node = null;
            try
            {
                if (document != null)
                {
                    node = document.CreateElement(g_ControlGallery);
                    // These two attribute names are written as string literals rather than through
                    // the shared constants.
                    node.SetAttribute("index", this.Index.ToString());

                    node.SetAttribute(g_AttributionID, this.Key);
                    node.SetAttribute("label", this.Label);
                    node.SetAttribute(g_AttributionVisible, this.Visible.ToString().ToLower());
                    node.SetAttribute(g_AttributionStyle, this.Style.ToString());

                    node.SetAttribute(g_AttributionGalleryItemWidth, this.ItemsWidth.ToString());
                    node.SetAttribute(g_AttributionGalleryMaxColumns, this.MaxGalleryColumns.ToString());

                    string alignment = string.Empty;
                    // MiddleCenter and every other alignment fall to the default branch and are
                    // written as an empty string.
                    switch (this.ItemsTextAlignment)
                    {
                        case System.Drawing.ContentAlignment.MiddleLeft:
                            alignment = g_ValueLeft;
                            break;
                        case System.Drawing.ContentAlignment.MiddleRight:
                            alignment = g_ValueRight;
                            break;
                        default:
                            break;
                    }
                    node.SetAttribute(g_AttributionItemsTextAlignment, alignment);

                    string strImagePosition = string.Empty;
                    // ImageAboveText falls to the default branch and is written as an empty
                    // string.
                    switch (this.ItemsTextImageRelation)
                    {
                        case TextImageRelation.ImageBeforeText:
                            strImagePosition = g_ValueLeft;
                            break;
                        case TextImageRelation.TextAboveImage:
                            strImagePosition = g_ValueBottom;
                            break;
                        case TextImageRelation.TextBeforeImage:
                            strImagePosition = g_ValueRight;
                            break;
                        default:
                            break;
                    }
                    node.SetAttribute(g_AttributionImagePosition, strImagePosition);

                    node.SetAttribute(g_AttributionScreenTip, this.Tooltip);
                    node.SetAttribute(g_AttributionScreenTipImage, this.TooltipImageFile);
                    node.SetAttribute(g_AttributionHelpURL, this.HelpURL);
                    node.SetAttribute(g_AttributionCustomProperty, this.CustomProperty);

                    int i = 0;
                    XmlElement childItem;
                    // Item groups are appended before the sub-items element, in list order.
                    for (i = 0; i < this.m_itemGroups.Count; i++)
                    {
                        childItem = this.m_itemGroups[i].ToXML(document);
                        node.AppendChild(childItem);
                    }

                    if (this.m_subItems.Count > 0)
                    {
                        XmlElement subItemsElement = document.CreateElement(g_NodeSubItems);
                        for (int j = 0; j < this.m_subItems.Count; j++)
                        {
                            XmlElement subControl = this.m_subItems[j].ToXML(document);
                            subItemsElement.AppendChild(subControl);
                        }
                        node.AppendChild(subItemsElement);
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return (node);
        }

        /// <summary>
        /// 获取图集子项的实际Key值
        /// </summary>
        /// <param name="commandType">图集子项的类型</param>
        /// <param name="key">图集子项在XML中设置的Key值</param>
        /// <returns>图集子项的实际Key值</returns>
        internal string GetEnabledKey(XMLCommandType commandType, string key)
        {
            // The XMLCreator getter installs a RibbonGalleryItemsDefaultValueCreator, and that
            // creator works out the key for the given command type and XML key.
            return (this.XMLCreator.DefaultValueCreator as RibbonGalleryItemsDefaultValueCreator).GetDefaultKey(commandType, key);
        }

        /// <summary>
        /// 是否包含指定的处理类
        /// </summary>
        /// <param name="ctrlActionType">具体处理命令的类型</param>
        /// <returns>true表示包含</returns>
        internal override bool ContainsAction(Type ctrlActionType)
        {
            bool contains = false;

            try
            {
                // Item groups are searched before commands, and the search stops at the first
                // child that contains the action type.
                for (int i = 0; i < this.m_itemGroups.Count; i++)
                {
                    contains = this.m_itemGroups[i].ContainsAction(ctrlActionType);
                    if (contains)
                    {
                        break;
                    }
                }

                if (!contains)
                {
                    for (int i = 0; i < this.m_subItems.Count; i++)
                    {
                        contains = this.m_subItems[i].ContainsAction(ctrlActionType);
                        if (contains)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                Application.ActiveApplication.Output.Output(exception.StackTrace, InfoType.Exception);
            }

            return contains;
        }

        /// <summary>
        /// 得到控件数量
        /// </summary>
        /// <returns>控件数量</returns>
        internal override int GetCommandsCount()
        {
            // The gallery itself adds nothing to the count. The result is the sum of its
            // children's counts, so an empty gallery gives 0.
            int count = 0;
            for (int i = 0; i < this.m_subItems.Count; i++)
            {
                count += this.m_subItems[i].GetCommandsCount();
            }
            for (int i = 0; i < this.m_itemGroups.Count; i++)
            {
                count += this.m_itemGroups[i].GetCommandsCount();
            }
            return count;
        }
        #region IXMLObject 成员
        /// <summary>
        /// XML的创建者
        /// </summary>
        private IXMLCreator m_xmlCreator;
        /// <summary>
        /// XML的创建者
        /// </summary>
        internal override IXMLCreator XMLCreator
        {
            get
            {
                // The creator and its default-value creator are built on first access.
                // GetEnabledKey relies on this default-value creator type.
                if (this.m_xmlCreator == null)
                {
                    this.m_xmlCreator = new XMLRibbonGalleryItemsCreator(this);
                    this.m_xmlCreator.DefaultValueCreator = new RibbonGalleryItemsDefaultValueCreator(this);
                }
                return this.m_xmlCreator;
            }
        }

        #endregion 
        /// <summary>
        /// 获取或设置是否处于设计模式
        /// </summary>
        public override bool IsDesigning
        {
            get
            {
                return base.IsDesigning;
            }
            internal set
            {
                // The mode is set on the gallery and pushed to every command and item group it
                // currently holds.
                base.IsDesigning = value;
                foreach (XMLRibbonCommand subItem in this.m_subItems)
                {
                    subItem.IsDesigning = value;
                }
                foreach (XMLRibbonGalleryItemGroup itemGroup in this.m_itemGroups)
                {
                    itemGroup.IsDesigning = value;
                }
            }
        }
    }
}
