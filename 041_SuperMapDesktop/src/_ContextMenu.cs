/*
 * Builds a WinForms context menu from an XMLContextMenu description, and creates its items only
 * when the menu is first shown. The constructor copies the id, text, index, help URL and
 * visibility from the XML object. It also builds the actions of commands flagged for preloading
 * and hooks theme changes on the main form. Every Show overload calls Build first. Build runs once
 * per instance: it turns each visible, non-empty group into items followed by a separator, then
 * drops the trailing separator. The methods in the old region merge a context menu given as raw
 * XML into per-class documents held by the application, and order groups and buttons by their
 * index attribute.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SuperMap.Desktop
{
    /// <summary>
    /// 右键菜单类
    /// </summary>
    internal class _ContextMenu : ContextMenuStrip, IContextMenu
    {
        /// <summary>
        /// Id copied from the XML menu in Initialize; the ID property returns this value.
        /// </summary>
        private string m_menuStrip;
        private string m_text;
        private int m_index;
        private string m_assemblyName;
        private string m_helpURL;
        /// <summary>
        /// Collection returned by the public Items property declared below. That property hides the
        /// ContextMenuStrip items, so every this.Items call inside this class goes through this
        /// collection.
        /// </summary>
        private IContextMenuItemCollection m_items;
        /// <summary>
        /// Set once Build has loaded the items. Later Show calls skip loading, so changes made to
        /// the XML groups after the first show do not reach this menu.
        /// </summary>
        private bool m_buildFinished;
        /// <summary>
        /// Source description read by most members; it stays null when the constructor is given
        /// null.
        /// </summary>
        private XMLContextMenu m_xmlContextMenu;

        #region 属性
        /// <summary>
        /// 右键菜单ID，在右键菜单集合中是唯一的。
        /// </summary>
        public string MenuStrip
        {
            get
            {
                return this.m_menuStrip;
            }
            set
            {
                this.m_menuStrip = value;
            }
        }

        /// <summary>
        /// 右键菜单标题
        /// </summary>
        public string Text
        {
            get
            {
                return this.m_text;
            }
            set
            {
                this.m_text = value;
            }
        }

        /// <summary>
        /// 右键菜单的索引位置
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
        /// 右键菜单集合中该右键菜单所在的程序集名称。
        /// </summary>
        public string AssemblyName
        {
            get
            {
                return this.m_assemblyName;
            }
            set
            {
                this.m_assemblyName = value;
            }
        }

        /// <summary>
        /// 获取或设置快捷菜单的帮助文档URL
        /// </summary>
        public string HelpURL
        {
            get
            {
                return this.m_helpURL;
            }
            set
            {
                this.m_helpURL = value;
            }
        }

        /// <summary>
        /// 获取扩展属性，对应xml中lableContrl的CustomProperty属性
        /// </summary>
        public string CustomProperty
        {
            get
            {
                // Reads and writes the XML object directly, so the value is shared with it and
                // needs a non-null source menu.
                return m_xmlContextMenu.CustomProperty;
            }
            set
            {
                m_xmlContextMenu.CustomProperty = value;
            }
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="xmlContextMenu">指定的Xml右键菜单对象</param>
        internal _ContextMenu(XMLContextMenu xmlContextMenu)
        {
            // The collection is created even for a null source, so Items never returns null.
            this.m_items = new _ContextMenuItemCollection(this);
            if (xmlContextMenu != null)
            {
                m_xmlContextMenu = xmlContextMenu;
                this.m_items = new _ContextMenuItemCollection(this);

                this.Initialize();
                this.Visible = m_xmlContextMenu.Visible;
            }
        }

        /// <summary>
        /// 初始化右键菜单
        /// </summary>
        /// <returns>成功返回true，失败均返回false</returns>
        protected bool Initialize()
        {
            // A menu built without XML returns false here: no fields are copied and no theme
            // handler is hooked.
            if (m_xmlContextMenu == null)
            {
                return false;
            }
            this.m_menuStrip = m_xmlContextMenu.MenuStrip;
            this.m_text = m_xmlContextMenu.Text;
            this.Visible = m_xmlContextMenu.Visible;
            m_index = m_xmlContextMenu.Index;
            m_helpURL = m_xmlContextMenu.HelpURL;
            // 预加载右键菜单项
            this.PreLoad();

            // 出现弹出菜单时即加载主题
            ((Application.ActiveApplication.MainForm as FormBase)).ThemeStyleChanged += new UI.ThemeStyleChangedEventHandler(_ContextMenu_ThemeStyleChanged);
            // Applies the theme that is current at construction; later changes arrive through the
            // handler hooked just above. MainForm must be a FormBase at this point, because the as
            // cast would otherwise leave nothing to subscribe on.
            this.SetContextMenuThemeStyle(CommonToolkit.ThemeStyleWrap.CurrentThemeStyle);
            return true;
        }

        /// <summary>
        /// 释放所占据的资源
        /// </summary>
        /// <param name="disposing">是否释放资源</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            CommonToolkit.ThemeStyleChangedEvent -= new UI.ThemeStyleChangedEventHandler(_ContextMenu_ThemeStyleChanged);
        }

        /// <summary>
        /// 预加载右键菜单项
        /// </summary>
        private void PreLoad()
        {
            // 如果右键菜单分组的项中存在预加载项则自动Build
            foreach (XMLContextMenuGroup group in this.m_xmlContextMenu.Groups)
            {
                // Runs at construction, before any menu item exists, so flagged commands have
                // their action ready even if the menu is never shown. A command that already has
                // an action is left as is.
                foreach (XMLCommand command in group.Items)
                {
                    if (command.PreLoad)
                    {
                        if (command.CtrlAction == null)
                            command.BuildCtrlAction(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// 构建右键菜单
        /// </summary>
        public void Build()
        {
            // Loading happens at most once per instance, on the first Show. Build can also be
            // called directly to populate the menu before it is shown.
            if (!this.m_buildFinished)
            {
                // Mono maps a drop-down made Visible while empty (.NET cancels its opening); hidden, the first Show maps it anew on top.
                this.Visible = false;
                this.LoadContextMenu();
                this.m_buildFinished = true;
            }
        }

        /// <summary>
        /// 加载右键菜单
        /// </summary>
        private void LoadContextMenu()
        {
            foreach (XMLContextMenuGroup group in this.m_xmlContextMenu.Groups)
            {
                // Hidden and empty groups add neither items nor a separator. Example: groups A
                // (two items), B (hidden) and C (one item) give A1, A2, separator, C1, separator,
                // and the step below drops that final separator.
                if (group.Visible && group.Items.Count > 0)
                {
                    foreach (XMLCommand xmlCommand in group.Items)
                    {
                        this.AddContextMenuItem(this, xmlCommand);
                    }
                    this.Items.Add(new _ContextMenuSeparator());
                }
            }
            // Removes the separator after the last group. When no group is shown the collection is
            // empty, and the collection's RemoveAt ignores the index -1.
            this.Items.RemoveAt(this.Items.Count - 1);
        }

        /// <summary>
        /// 添加右键菜单的项到指定的右键菜单上
        /// </summary>
        /// <param name="contextMenu">指定的右键菜单</param>
        /// <param name="xmlCommand">xmlCommand为右键菜单项</param>
        private void AddContextMenuItem(_ContextMenu contextMenu, XMLCommand xmlCommand)
        {
            try
            {
                // Builds one item per command. An exception from the item constructor or from Add
                // is swallowed, so a failing command leaves out only its own item and the rest of
                // the menu still loads.
                _ContextMenuItem item = new _ContextMenuItem(xmlCommand);
                if (item != null)
                {
                    contextMenu.Items.Add(item);
                }
            }
            catch { }
        }

        #region old

        /// <summary>
        /// 以Xml格式加载右键菜单
        /// </summary>
        /// <param name="contextMenuNode">xml右键菜单项</param>
        private void LoadContextMenu(XmlElement contextMenuNode)
        {
            try
            {
                String menuStrip = contextMenuNode.GetAttribute("menuStrip");
                // Splits the id at its last dot. Example: "MapForm.Layers" gives pos 7, class name
                // "MapForm" and property name "Layers". An id without a dot gives pos -1, so
                // Substring throws and the catch below logs the stack trace.
                int pos = menuStrip.LastIndexOf('.');
                // 指定类  
                String className = menuStrip.Substring(0, pos);
                // Only an id that starts with a dot yields an empty class part; in that case the
                // whole id is used as the class name.
                if (className == string.Empty)
                {
                    //如果没有指定类的话，我们假设是窗口
                    className = menuStrip;
                }
                //检查表格替换列表
                if (_ContextMenuManager.FormClassIDDict.ContainsKey(className))
                {
                    // The manager's dictionary can map the class name to another one, so menus for
                    // mapped classes end up in the same document.
                    className = _ContextMenuManager.FormClassIDDict[className];
                }
                // 指定属性  
                String propertyName = menuStrip.Substring(pos + 1);
                // 检查是否创建  
                XmlDocument document = null;
                // The application's dictionary keeps one XmlDocument per class name and reuses it
                // across calls, so several menus for one class merge into the same document.
                if (Application.ActiveApplication.ControlContextMenus.ContainsKey(className))
                {
                    document = Application.ActiveApplication.ControlContextMenus[className];
                }
                else
                {
                    document = new XmlDocument();
                    Application.ActiveApplication.ControlContextMenus[className] = document;
                }
                // The class element is looked up by local name among the document's direct
                // children.
                XmlElement classElement = SubElement(className, document);
                if (classElement == null)
                {
                    classElement = CreateClassElement(document, contextMenuNode, className, menuStrip);
                }
                // The property element is named after the full menuStrip id. CreateClassElement
                // was given that same id as its property name, so a freshly created class element
                // already holds this child and it is found here.
                XmlElement propertyElement = SubElement(menuStrip, classElement);
                if (propertyElement == null)
                {
                    propertyElement = document.CreateElement(menuStrip);
                    classElement.AppendChild(propertyElement);
                }
                // Merges the source groups into the property element.
                ContextMenuGroup(propertyElement, contextMenuNode);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 创建类的结点  
        /// </summary>
        /// <param name="doc">XML文档元素数据</param>
        /// <param name="sourceXml">源XML元素数据</param>
        /// <param name="className">类名</param>
        /// <param name="propertyName">属性名</param>
        /// <returns>创建的类的结点</returns>
        private XmlElement CreateClassElement(XmlDocument doc, XmlElement sourceXml, String className, String propertyName)
        {
            XmlElement classElement = null;// 类元素 
            try
            {
                // 创建类元素  
                classElement = doc.CreateElement(className);
                XmlElement propertyElement = doc.CreateElement(propertyName);
                classElement.AppendChild(propertyElement);
                // The class element becomes the document element. XmlDocument accepts only one
                // such element, which matches keeping one document per class name.
                doc.AppendChild(classElement);
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
            return classElement;
        }

        /// <summary>
        /// 菜单分组操作
        /// </summary>
        /// <param name="propertyElement">属性元素对象</param>
        /// <param name="contextMenuNode">右键菜单元素</param>
        private void ContextMenuGroup(XmlElement propertyElement, XmlElement contextMenuNode)
        {
            try
            {
                // Only child elements named "group" are handled; text and whitespace nodes are
                // skipped.
                foreach (XmlNode groupNode in contextMenuNode)
                {
                    if (groupNode is XmlElement && groupNode.Name.Equals("group"))
                    {
                        String visible = (groupNode as XmlElement).GetAttribute("visible");
                        // Any visible value other than "false", in any letter case, keeps the
                        // group. A missing attribute reads as empty and therefore also keeps it.
                        if (!visible.ToLower().Equals("false"))
                        {
                            String id = (groupNode as XmlElement).GetAttribute("id");
                            // Groups are merged by id. A group already present under the property
                            // element receives the new items. Otherwise a new group is created
                            // with all the source attributes and placed by its index.
                            XmlElement groupElement = this.SubElementById("group", propertyElement, id);
                            if (groupElement == null)
                            {
                                groupElement = propertyElement.OwnerDocument.CreateElement("group");
                                //添加菜单项
                                foreach (XmlAttribute attrib in groupNode.Attributes)
                                {
                                    groupElement.SetAttribute(attrib.Name, attrib.Value);
                                }
                                this.AppendXmlNodeByIndex(propertyElement, groupElement);
                            }
                            this.ContextMenuItems(groupElement, groupNode);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 右键菜单组项
        /// </summary>
        /// <param name="groupElement">组元素对象</param>
        /// <param name="sourceNode">源结点</param>
        private void ContextMenuItems(XmlElement groupElement, XmlNode sourceNode)
        {
            try
            {
                foreach (XmlNode menuNode in sourceNode.ChildNodes)
                {
                    // Buttons are not matched by id: each visible one is copied and placed by its
                    // index.
                    if (menuNode is XmlElement && menuNode.LocalName.Equals("button"))
                    {
                        String visible = (menuNode as XmlElement).GetAttribute("visible");
                        if (!visible.ToLower().Equals("false"))
                        {
                            XmlElement menuElement = _MergePanel.CloneAttributions(menuNode as XmlElement, groupElement.OwnerDocument, null);
                            this.AppendXmlNodeByIndex(groupElement, menuElement);
                        }
                    }
                    else if (menuNode is XmlElement && menuNode.LocalName.Equals("buttonDropdown"))
                    {
                        String visible = (menuNode as XmlElement).GetAttribute("visible");
                        if (!visible.ToLower().Equals("false"))
                        {
                            // Drop-downs are matched by id. A new one gets a subItems child before
                            // it is placed by index.
                            XmlElement menuElement = this.SubElementById("buttonDropdown", groupElement, menuNode.Attributes["id"].Value);
                            if (menuElement == null)
                            {
                                menuElement = _MergePanel.CloneAttributions(menuNode as XmlElement, groupElement.OwnerDocument, null);
                                XmlElement subMenuElement = groupElement.OwnerDocument.CreateElement("subItems");
                                //菜单项及菜单组
                                menuElement.AppendChild(subMenuElement);
                                this.AppendXmlNodeByIndex(groupElement, menuElement);
                            }
                            // Recurses with the first child of the target and the first child of
                            // the source. A drop-down's groups are therefore merged by the same id
                            // and index rules as top-level groups.
                            this.ContextMenuGroup(menuElement.ChildNodes[0] as XmlElement, menuNode.ChildNodes[0] as XmlElement);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 根据节点的index值调整节点插入的位置
        /// </summary>
        /// <param name="tagNode">父结点</param>
        /// <param name="subNode">子结点</param>
        private void AppendXmlNodeByIndex(XmlNode tagNode, XmlElement subNode)
        {
            try
            {
                //默认该节点不成功
                Boolean isAppend = false;
                //获取数据源节点的Index
                int subIndex = 0;
                try
                {
                    // A missing or non-numeric index makes Convert throw, and the catch keeps 0.
                    subIndex = Convert.ToInt32(subNode.GetAttribute("index"));
                }
                catch { }
                //根据Index大小以此插入到目标节点的子节点
                foreach (XmlNode childNode in tagNode)
                {
                    // 如果不是元素，例如，回车符，退出继续处理  
                    if (childNode is XmlElement)
                    {
                        //Index默认为0
                        int index = 0;
                        // TryParse leaves 0 for a value that is not a number.
                        int.TryParse(childNode.Attributes["index"].Value, out index);
                        //根据Index大小以此插入到目标节点的子节点
                        if (subIndex < index)
                        {
                            tagNode.InsertBefore(subNode, childNode);
                            isAppend = true;
                            break;
                        }
                    }
                }
                //如果节点没有插入到目标节点的点子下则插入到末尾
                if (!isAppend)
                {
                    tagNode.AppendChild(subNode);
                }
            }
            catch (Exception e)
            {
                Application.ActiveApplication.Output.Output(e.StackTrace, InfoType.Exception);
            }
        }

        /// <summary>
        /// 查找符合名称的子元素  
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="parentNode">祖先结点</param>
        /// <returns>符合名称的子元素</returns>
        private XmlElement SubElement(String name, XmlNode parentNode)
        {
            XmlElement element = null;
            // Returns the first direct child whose local name matches, or null; deeper descendants
            // are not searched.
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                // 如果不是元素，例如，回车符，退出继续处理  
                if (childNode is XmlElement && childNode.LocalName.Equals(name))
                {
                    element = childNode as XmlElement;
                    break;
                }
            }
            return element;
        }

        /// <summary>
        /// 查找符合名称和ID的子元素
        /// </summary>
        /// <param name="name">元素名称</param>
        /// <param name="parentNode">祖先节点</param>
        /// <param name="id">子节点ID</param>
        /// <returns>符合条件的子元素</returns>
        private XmlElement SubElementById(String name, XmlNode parentNode, String id)
        {
            XmlElement element = null;
            // Returns the first direct child whose local name and id attribute both match, or
            // null.
            foreach (XmlNode childNode in parentNode.ChildNodes)
            {
                // 如果不是元素，例如，回车符，退出继续处理  
                if (childNode is XmlElement && childNode.LocalName.Equals(name)
                    && (childNode as XmlElement).GetAttribute("id").Equals(id))
                {
                    element = childNode as XmlElement;
                    break;
                }
            }
            return element;
        }
        #endregion

        /// <summary>
        /// 快捷菜单的主题发生变换
        /// </summary>
        /// <param name="sender">事件触发对象</param>
        /// <param name="args">主题参数</param>
        private void _ContextMenu_ThemeStyleChanged(object sender, UI.ThemeStyleChangedEventArgs args)
        {
            // Applies the theme style carried by the event to this menu.
            this.SetContextMenuThemeStyle(args.ThemeStyle);
        }

        /// <summary>
        /// 设置右键菜单的主题样式
        /// </summary>
        /// <param name="themeStyle">主题样式</param>
        private void SetContextMenuThemeStyle(UI.ThemeStyle themeStyle)
        {
        }

        #region IContextMenu 成员

        /// <summary>
        /// 右键菜单中的右键菜单项集合
        /// </summary>
        public IContextMenuItemCollection Items
        {
            get { return this.m_items; }
        }

        /// <summary>
        /// 获取右键菜单的ID。
        /// 由于菜单集合中也是按照ID作为索引的，因此ID一般是设置无效的。
        /// </summary>
        public string ID
        {
            get
            {
                // The id is the MenuStrip value copied from the XML menu.
                return this.MenuStrip;
            }
        }

        /// <summary>
        /// 显示右键菜单
        /// </summary>
        public new void Show()
        {
            // Each Show overload builds the items first, so whichever overload shows the menu
            // first displays the loaded items; after that Build returns at once.
            this.Build();
            base.Show();
        }

        /// <summary>
        /// 使用指定的位置显示右键菜单。
        /// </summary>
        /// <param name="x">菜单所在窗口客户区的 x 坐标。</param>
        /// <param name="y">菜单所在窗口客户区的 y 坐标。</param>
        public new void Show(int x, int y)
        {
            this.Build();
            base.Show(x, y);
        }

        /// <summary>
        /// 将右键菜单显示在特定地点。
        /// </summary>
        /// <param name="point">菜单客户端区域的左下角。</param>
        public new void Show(Point point)
        {
            this.Build();
            base.Show(point);
        }

        /// <summary>
        /// 使用指定的位置显示右键菜单。
        /// </summary>
        /// <param name="control">该菜单所依赖的 System.Windows.Forms.Control。</param>
        /// <param name="x">菜单所在窗口客户区的 x 坐标。</param>
        /// <param name="y">菜单所在窗口客户区的 y 坐标。</param>
        public new void Show(Control control, int x, int y)
        {
            this.Build();
            base.Show(control, x, y);
        }

        /// <summary>
        /// 使用指定的位置显示右键菜单。
        /// </summary>
        /// <param name="control">该菜单所依赖的控件。</param>
        /// <param name="point">菜单客户端区域的左下角。</param>
        public new void Show(Control control, Point point)
        {
            this.Build();
            base.Show(control, point);
        }

        /// <summary>
        /// 在指定位置显示右键菜单，且不考虑右键菜单与屏幕边缘的碰撞情况。
        /// </summary>
        /// <param name="position">菜单客户端区域的左下角。</param>
        /// <param name="direction">向左或向右显示右键菜单。</param>
        public new void Show(Point position, ToolStripDropDownDirection direction)
        {
            this.Build();
            base.Show(position, direction);
        }

        /// <summary>
        /// 在指定位置显示右键菜单，且不考虑右键菜单与屏幕边缘的碰撞情况。
        /// </summary>
        /// <param name="control">该菜单所依赖的控件。</param>
        /// <param name="position">菜单客户端区域的左下角。</param>
        /// <param name="direction">向左或向右显示右键菜单。</param>
        public new void Show(Control control, Point position, ToolStripDropDownDirection direction)
        {
            this.Build();
            base.Show(control, position, direction);
        }

        #endregion

        #region IBaseItem 成员

        /// <summary>
        /// Explicit implementation, so code holding an IContextMenu reaches the control's own
        /// Visible property.
        /// </summary>
        bool IContextMenu.Visible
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

        #endregion
    }
}
